/*
 * Animates the mission select screen in and out with iTween. Start puts the white main panel, the
 * two side panels and the buttons into their hidden states, then starts staggered coroutines that
 * zoom, slide and grow them into view. ActionPressEffect, called by the next button, runs the same
 * moves back toward those hidden states and sweeps the circle plane past the camera. Every tween
 * sets islocal and ignoretimescale, so all coordinates are relative to each object's parent.
 */
using UnityEngine;
using System.Collections;

public class MisionSelectEffects : MonoBehaviour {
	public GameObject mainPanel;
	public GameObject selectPanel;
	public GameObject descriptionPanel;
	public GameObject nextButton;
	public GameObject backButton;
	public GameObject descriptionText;
	public GameObject circlePlane;

	// Use this for initialization
	void Start () {
		// Set start position and scale
		iTween.FadeTo(mainPanel, iTween.Hash("a", 0, "time", 0, "islocal", true, "ignoretimescale", true));

		// white panel
		mainPanel.transform.localScale = new Vector3(5.0f, 5.0f, 1.0f);
		
		// left panel
		selectPanel.transform.localPosition = new Vector3(-7.0f, 0.01f, 1.79f);

		// right panel
		descriptionPanel.transform.localPosition = new Vector3(6.0f, 1.67f, 0.4f);
	
		// buttons
		nextButton.SetActive(false);
		backButton.SetActive(false);

		// Timeline from scene start: the main panel zooms at 0 s, both side panels slide in at 0.3
		// s, the description text pops in at 1.4 s, the back button grows at 1.8 s and the next
		// button at 2.2 s.
		StartCoroutine(ZoomInMainPanel(0.0f));
		StartCoroutine(MoveSelectPanel(0.3f, -2.37f));
		StartCoroutine(MoveDescriptionPanel(0.3f, -0.65f));
		StartCoroutine(EffectButton(1.8f, backButton, 1.0f));
		StartCoroutine(EffectButton(2.2f, nextButton, 1.0f));	

		// description text zoom in/out
		descriptionText.transform.localPosition = new  Vector3(0.24f, -0.16f, -9.0f);
		// The text waits at z -9 until ScaleDescription brings it to z 0 at 1.4 s.
		StartCoroutine(ScaleDescription(1.4f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shrinks the main panel from its start scale of 5 back to 1 while alpha rises from 0 to 1, so
	/// it seems to fly in from in front of the camera.
	/// </summary>
	IEnumerator ZoomInMainPanel(float sec) {
		yield return new WaitForSeconds(sec);
		iTween.ScaleTo(mainPanel, iTween.Hash("x", 1, "y", 1, "easetype", "easeOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
		iTween.FadeTo(mainPanel, iTween.Hash("a", 1, "time", 0.18f, "islocal", true, "ignoretimescale", true));
	}

	/// <summary>
	/// Reverse of ZoomInMainPanel: the panel scales back up to 5 while fading to transparent.
	/// </summary>
	IEnumerator ZoomOutMainPanel(float sec) {
		yield return new WaitForSeconds(sec);
		iTween.ScaleTo(mainPanel, iTween.Hash("x", 5, "y", 5, "easetype", "easeInOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
		iTween.FadeTo(mainPanel, iTween.Hash("a", 0, "time", 0.5f, "islocal", true, "ignoretimescale", true));
	}

	/// <summary>
	/// Moves only the local x. ActionPressEffect passes -7, the start x set in Start, to slide the
	/// panel back off.
	/// </summary>
	IEnumerator MoveSelectPanel(float sec, float xMoveTo) {
		yield return new WaitForSeconds(sec);
		iTween.MoveTo(selectPanel, iTween.Hash("x", xMoveTo, "easetype", "easeInOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
	}

	IEnumerator MoveDescriptionPanel(float sec, float xMoveTo) {
		yield return new WaitForSeconds(sec);
		iTween.MoveTo(descriptionPanel, iTween.Hash("x", xMoveTo, "easetype", "easeInOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
	}

	/// <summary>
	/// A zoomTo of exactly 1 grows the object from scale 0; any other value starts it at scale 1
	/// and shrinks it toward zoomTo, so 0 hides it. The object is activated in both cases, which is
	/// what lets the buttons hidden in Start appear.
	/// </summary>
	IEnumerator EffectButton(float delay, GameObject obj, float zoomTo) {
		yield return new WaitForSeconds(delay);
		obj.SetActive(true);

		if(zoomTo == 1.0f) {
			obj.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
		}
		else {
			obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}

		iTween.ScaleTo(obj, iTween.Hash("x", zoomTo, "y", zoomTo, "easetype", "easeOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
	}

	IEnumerator ScaleDescription(float sec) {
		yield return new WaitForSeconds(sec);
		
		// Snaps the text from z -9 into place, then grows it from half size to full in 0.3 s.
		descriptionText.transform.localPosition = new  Vector3(0.24f, -0.16f, 0.0f);
		descriptionText.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
		iTween.ScaleTo(descriptionText, iTween.Hash("x", 1, "y", 1, "easetype", "easeOutExpo", "time", 0.3f, "islocal", true, "ignoretimescale", true));
	}

	/// <summary>
	/// The delays here are short (0 to 0.1 s), so the exit starts almost at once. The circle
	/// plane's 0.8 s move is the longest tween, and MissionNextButton waits 1 s before it loads the
	/// next scene.
	/// </summary>
	public void ActionPressEffect() {
		StartCoroutine(ZoomOutMainPanel(0.03f));
		StartCoroutine(MoveSelectPanel(0.02f, -7.0f));
		StartCoroutine(MoveDescriptionPanel(0.0f, 6.0f));
		StartCoroutine(EffectButton(0.1f, backButton, 0.0f));
		StartCoroutine(EffectButton(0.1f, nextButton, 0.0f));

		// Circle Plane goes through the camera.
		iTween.MoveTo(circlePlane, iTween.Hash("z", -20, "easetype", "easeInExpo", "time", 0.8f, "islocal", true, "ignoretimescale", true));
	}
}
