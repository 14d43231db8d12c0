/*
 * Toggles pause from a UI button. Pausing hides the HUD, the gear panel and the _GAME_STATE
 * object, slides in the pause panel, freezes time and audio and shows an ad; play reverses each
 * step. Handlers are attached in OnEnable and detached in OnDisable.
 */
using UnityEngine;

public class GamePausePlayButton : MonoBehaviour {
	
	public tk2dUIItem  uiButtonItem;
	public GameObject topHud;
	public GameObject pausePanel, gearsPanel;
	private GameObject controlFreak;
	
	
	
	void Awake () 
	{
		// Cached here because GameObject.Find cannot locate the object once pausing has
		// deactivated it.
		controlFreak = GameObject.Find("_GAME_STATE");
	}
	
		
	void Start () 
	{
		
	}
	
	void  Update () 
	{
	}
	
	
	
	void OnEnable()
	{
		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}
	
	void ButtonDown()
	{
	}
	
	void  Clicked(tk2dUIItem clickedUIItem)
	{
		// The pause branch tests this object's name, while the play branch tests the button item's
		// name.
		if(name.Equals("buttons_pause"))
		{
			topHud.gameObject.SetActive(false);
			gearsPanel.gameObject.SetActive(false);
			controlFreak.gameObject.SetActive(false);
			
			pausePanel.gameObject.SetActive(true);
			// ignoretimescale lets the tween run while gamePause holds timeScale at 0.
			iTween.MoveTo(pausePanel.gameObject, iTween.Hash("x" , 3.8, "islocal", true, "ignoretimescale", true)); 		
			
			GameDataScript.gamePause();
			AudioListener.pause = true;
			
			GoogleAdmobAds.ShowRectangleAd();
		}else
		if(uiButtonItem.name.Equals("buttons_play"))
		{
			GameDataScript.gamePlay();
			
			topHud.gameObject.SetActive(true);
			gearsPanel.gameObject.SetActive(true);
			controlFreak.gameObject.SetActive(true);

			gearsPanel.transform.localPosition = new Vector3(1.0f,0.0f,0.5f);
			iTween.MoveTo(pausePanel.gameObject, iTween.Hash("x" , 5, "islocal", true, "ignoretimescale", true)); 		
			iTween.MoveTo(gearsPanel.gameObject, iTween.Hash("x" , 0, "islocal", true, "ignoretimescale", true)); 		
			
			AudioListener.pause = false;
			
			
			GoogleAdmobAds.HideRectangleAd();
		}
	}
	
	
	
	void OnDisable()
	{
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
		
	}
}
