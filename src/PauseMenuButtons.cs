/*
 * Routes pause-menu clicks by the object's name. "buttons_menu" loads mission selection, restarts
 * the menu music and swaps the rectangle ad for a banner. "buttons_restart" reloads the current
 * level through the loading screen. Both branches restore time scale and unpause audio.
 */
using UnityEngine;

public class PauseMenuButtons : MonoBehaviour {

	private tk2dUIItem uiButtonItem;
	private GameObject loadingScreenObj;
	private MenuMusicScript menuMusic;
	
	void Awake() {	
		uiButtonItem = this.gameObject.GetComponent<tk2dUIItem>();
		loadingScreenObj = GameObject.Find("/HUDCamera/LoadingScreen");
		menuMusic = GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>();

	}
	void Start () {
	
	}

	void Update () {
	
	}
	void OnEnable() {
		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}

	void ButtonDown() {
	}
	
	void Clicked( tk2dUIItem clickedUIItem ) {
		if(this.name.Equals("buttons_menu")){
			LoadingScreen loadingScreenScript = loadingScreenObj.GetComponent<LoadingScreen>();
			loadingScreenScript.LoadNoScreen("MissionSelectScene");

			Time.timeScale = 1;
			AudioListener.pause = false;

			if(!menuMusic.isPlaying){
				menuMusic.playMenuMusic();
			}

			GoogleAdmobAds.HideRectangleAd();
			GoogleAdmobAds.ShowBannerAd();
			
		}else if(this.name.Equals("buttons_restart")){
			LoadingScreen loadingScreenScript = loadingScreenObj.GetComponent<LoadingScreen>();
			// Uses Load rather than LoadNoScreen; passing Application.loadedLevelName restarts
			// whichever level is active.
			loadingScreenScript.Load(Application.loadedLevelName);
			
			Time.timeScale = 1;
			AudioListener.pause = false;

			GoogleAdmobAds.HideRectangleAd();


		}
	}
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}
}
