/*
 * A back button that steps one scene back along the menu chain: CharacterScene to
 * MissionSelectScene, MissionSelectScene to ChaptersScene, and ChaptersScene to MainScene.
 */
using UnityEngine;

public class SquareBackButton : MonoBehaviour {

	/// <summary>
	/// Static flag set true only when leaving ChaptersScene for MainScene; nothing in this class
	/// resets it.
	/// </summary>
	public static bool isBackButton = false;
	private tk2dUIItem uiButtonItem;
	private GameObject loadingScreenObj;
	
	void Awake() {
		uiButtonItem = gameObject.GetComponent<tk2dUIItem>();
		loadingScreenObj = GameObject.Find("/Main Camera/HUDCamera/LoadingScreen");
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable() {
		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}
	
	void ButtonDown() {
	}
	
	void Clicked (tk2dUIItem clickedUIItem)
	{
		LoadingScreen loading = loadingScreenObj.GetComponent<LoadingScreen>();
		if(Application.loadedLevelName.Equals("CharacterScene")) {
			loading.LoadNoScreen("MissionSelectScene");
		}
		else if(Application.loadedLevelName.Equals("MissionSelectScene")) {
			loading.LoadNoScreen("ChaptersScene");
		}
		else if(Application.loadedLevelName.Equals("ChaptersScene")) {
			isBackButton = true;
			loading.LoadNoScreen("MainScene");
		}

		// The sound plays after the load request, and also in scenes not listed above, where no
		// load is made.
		tk2dUISoundItem buttonSound = gameObject.GetComponent<tk2dUISoundItem>();
		buttonSound.playSoundUp();
	}
	
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}
}
