/*
 * A tk2d button that moves on from the mission list to the chosen mission. Each frame it turns
 * gray and disables its collider while the shared description text shows the no-selection
 * placeholder. On click, training missions 1 to 3 stop the menu music and load at once. Any other
 * mission plays the screen exit effect and loads the character scene one second later.
 */
using UnityEngine;
using System.Collections;

public class MissionNextButton : MonoBehaviour {
	public tk2dTextMesh descriptionsText;
	
	private tk2dUIItem uiButtonItem;
	private GameObject loadingScreenObj;
	private MisionSelectEffects missionSceneEffects;
	
	/// <summary>
	/// Awake caches the tk2dUIItem because OnEnable, which runs right after it, subscribes to that
	/// item's events.
	/// </summary>
	void Awake() {
		uiButtonItem = gameObject.GetComponent<tk2dUIItem>();
		loadingScreenObj = GameObject.Find("/Main Camera/HUDCamera/LoadingScreen");


		missionSceneEffects = GameObject.Find("/Main Camera/HUDCamera").GetComponent<MisionSelectEffects>();

	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Disable button for no mission selected
		if(descriptionsText.text.Contains("- No Mission Selected -")) {
			enableButton(false);
		}
		else {
			enableButton(true);
		}
	}

	void OnEnable() {

		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}
	
	void ButtonDown() {
	}

	void Clicked (tk2dUIItem clickedUIItem)
	{
		// Clicks are handled only when this GameObject is named NextButton.
		if(name.Equals("NextButton")) {
			tk2dUISoundItem buttonSound = gameObject.GetComponent<tk2dUISoundItem>();
			buttonSound.playSoundUp();


			// If it's training mission, quit the menu immediately
			if(GameDataScript.selectedMissionString=="Training_1" || GameDataScript.selectedMissionString=="Training_2" || GameDataScript.selectedMissionString=="Training_3") {
				MenuMusicScript menuMusic = GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>();
				if(menuMusic.isPlaying) {
					menuMusic.stopMenuMusic();
				}
				
				LoadingScreen loading = loadingScreenObj.GetComponent<LoadingScreen>();
				loading.LoadSelectedMission();
				
			}
			else {
				missionSceneEffects.ActionPressEffect();
				// The 1 s delay covers the exit tweens started by ActionPressEffect, the longest
				// of which takes 0.8 s.
				StartCoroutine(ActionStart(1.0f));
			}
		}
	}

	/// <summary>
	/// Removes the same handlers that OnEnable added, so each enable and disable cycle stays
	/// balanced.
	/// </summary>
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}

	IEnumerator ActionStart(float delay) {
		yield return new WaitForSeconds(delay);
		LoadingScreen loading = loadingScreenObj.GetComponent<LoadingScreen>();
		loading.LoadNoScreen("CharacterScene");
	}

	void enableButton(bool enable) {
		if(enable) {
			gameObject.renderer.material.color = Color.white;
			gameObject.collider.enabled = true;
		}
		else {
			gameObject.renderer.material.color = Color.gray;
			gameObject.collider.enabled = false;
		}
	}
}
