/*
 * Handles a click on a results-screen button. If the chapter-complete flag is set, it swaps the
 * result dialog for the chapter-complete dialog. Otherwise it loads the mission selection scene
 * and restores game time, audio and menu music. Awake looks up its references by scene path,
 * OnEnable hooks the click handlers and OnDisable unhooks them, so the tk2dUIItem must be on the
 * same object before the script is enabled.
 */
using UnityEngine;

public class NextMissionButton : MonoBehaviour {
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
		// Only the object named "NextButton" reacts; any other object carrying this script ignores
		// clicks.
		if(this.name.Equals("NextButton")){

			if(MissionMonitor.showChapterCompleteDialog){
				GameObject resultDialogObj = GameObject.Find("/HUDCamera/RESULTDialog");
				resultDialogObj.SetActive(false);
				GameObject ChapterCompleteDialogObj = GameObject.Find("ChapterCompleteDialog");

				GameObject theHUDCamera = GameObject.Find("/HUDCamera");
				ChapterCompleteDialogObj.transform.parent = theHUDCamera.transform;
				ChapterCompleteDialogObj.transform.localPosition = Vector3.zero;

				ChapterCompleteDialog chapterCompleteDialogScript = ChapterCompleteDialogObj.GetComponent<ChapterCompleteDialog>();
				chapterCompleteDialogScript.UpdateInfo();



				// Clearing the static flag sends later clicks to the scene-loading branch.
				MissionMonitor.showChapterCompleteDialog = false;

			}else{
				LoadingScreen loadingScreenScript = loadingScreenObj.GetComponent<LoadingScreen>();
				loadingScreenScript.LoadNoScreen("MissionSelectScene");
				
				// Time scale goes back to 1 and the listener is unpaused so the loaded scene runs
				// at normal speed with sound.
				Time.timeScale = 1;
				AudioListener.pause = false;
				
				if(!menuMusic.isPlaying){
					menuMusic.playMenuMusic();
				}
			 }
		}
	}
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}
}
