/*
 * Sets the player's LifeScript from saved life and armor, then scales a HUD life bar by remaining
 * life over maximum life, easing it each frame. When life exceeds the maximum, an extension line
 * is moved right to show the overflow.
 */
using UnityEngine;

public class PlayerLifeGuageScript : MonoBehaviour {
	private Transform lifeBar;
	private Transform lifeBarRLimit;//For when life is greater than the max life
	
	private LifeScript playerLife;
	private float remainingLife;
	private int maxLife = 500;


	private float scaleLerpValue = 1;

	void Awake () {
		if(!Application.loadedLevelName.Equals("CharacterScene")){

			lifeBar = GameObject.Find("HUDCamera/topHUD/lifeLine").transform;
			lifeBarRLimit = GameObject.Find("HUDCamera/topHUD/lifePanelLine/lifePanelLineExt").transform;
		}
	}
	// Use this for initialization
	void Start () {
		maxLife = GameDataScript.getMaxLife();

		playerLife = this.GetComponent<LifeScript>();
		playerLife.setLife(GameDataScript.getRemainingLife(), GameDataScript.getTotalArmor(GameDataScript.selectedArmorIndex));		
		remainingLife = playerLife.life;

		// CharacterScene has no bars to scale.
		if(lifeBar == null){
			return;
		}

		float lifeScale = (remainingLife / maxLife);
		lifeBar.transform.localScale = new Vector3(lifeScale, 1,1);

		if(remainingLife > maxLife){
			// With life 600 and maxLife 500, lifeScale is 1.2 and the extension moves to x = 2.72
			// * 0.2, about 0.544.
			lifeBarRLimit.transform.localPosition = new Vector3(2.72f*(lifeScale-1), 0,0);
		}
	}
	
	// Update is called once per frame
	void Update () {	
		if(lifeBar == null){
			return;
		}
		float lifeScale = (playerLife.remainingLife / maxLife);
		// Life above 0 and up to 3 is shown as a 1% sliver so the bar does not look empty while
		// the player is alive.
		if(playerLife.remainingLife <= 3 && playerLife.remainingLife>0){
			lifeScale = 0.01f;
		}

		if(lifeScale <= 0){
			lifeScale = 0;
		}

		scaleLerpValue = Mathf.Lerp(scaleLerpValue, lifeScale, Time.deltaTime*4 );
		
		lifeBar.localScale = new Vector3(scaleLerpValue, 1,1);
	}
}
