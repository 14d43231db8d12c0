using UnityEngine;

/// <summary>
/// Bomb is placed by holding the button: press starts a countdown, release before it ends cancels.
/// </summary>
public class PlaceBombButtonScript : MonoBehaviour {
	public tk2dTextMesh numOfBombsText;
	public Transform bombPrefab;
	public float pacementDelaySec = 3f;
	private Transform playerGround;

	private tk2dUIItem uiButtonItem;
	private bool isPlacingBomb;
	private int placingBombCount;
	private GameObject mainPlayer;
	private bool isReset;
	
	void Awake() {	
		uiButtonItem = this.gameObject.GetComponent<tk2dUIItem>();
	}
	void Start () {
		playerGround = GameObject.Find("MainPlayer/groundShadow").transform;

		// The remaining count is reset from the total when each scene starts.
		GameDataScript.gearRemainingBomb = GameDataScript.getTotalBombs();
		numOfBombsText.text = GameDataScript.gearRemainingBomb+"";

		// With a 0.02 s fixed step (50 per second), 50 * 3 gives 150 FixedUpdates, i.e. 3 s.
		placingBombCount = (int)(50 * pacementDelaySec);

		mainPlayer = GameObject.Find("MainPlayer");
	}

	void FixedUpdate () {
		
		// With no bombs left, nothing counts down; only the placing of the last bomb, its count at
		// zero, still ends below.
		if(GameDataScript.gearRemainingBomb == 0 && placingBombCount > 0){
			return;
		}


		// When the count reaches zero, one bomb is dropped at the player's ground shadow and
		// placing stops.
		if(isPlacingBomb){
			if(placingBombCount==0){

				MissionMonitor.playerBombPlanted += 1;
				Instantiate(bombPrefab, playerGround.position, Quaternion.identity);
				GameDataScript.gearRemainingBomb--;
				numOfBombsText.text = GameDataScript.gearRemainingBomb+"";
				
				isPlacingBomb = false;
			}else{
				placingBombCount--;
			}
		}else{
			// Runs once after placing ends, re-arming the counter and ending the animation.
			if(!isReset){
				placingBombCount = (int)(50 * pacementDelaySec);

				mainPlayer.SendMessage("PlaceBombDoneAnim");
				isReset = true;
			}
		}
	}
	void OnEnable() {
		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}

	void ButtonDown() {
		if(GameDataScript.gearRemainingBomb == 0){
			return;
		}
		isReset = false;
		isPlacingBomb = true;
		Debug.Log("Bomb Button Down");
		
		mainPlayer.SendMessage("PlaceBombAnim");
	}
	
	void Clicked( tk2dUIItem clickedUIItem ) {
		if(GameDataScript.gearRemainingBomb == 0){
			return;
		}
		
		// Release (click) cancels a hold that has not finished.
		isPlacingBomb = false;

		placingBombCount = (int)(50 * pacementDelaySec); //NOTE: 50 is not just arbitrary, it is the number of update frames during Fixed update which is always hightened this number
		mainPlayer.SendMessage("PlaceBombCancelAnim");
		isReset = true;
	}
	
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}
}
