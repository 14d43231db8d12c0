/*
 * One mission panel in the list, filled in by MissionSelectionsScript through setLock, setChecked,
 * setTitle and setDescription. All panels share a single selection bubble. setSelected finds it
 * through the static selectionBubbleLocation path, moves it under this panel's circle, shows the
 * stored description in the shared text mesh and records the panel's chapter and mission in
 * GameDataScript. Clicking an unlocked panel selects it with an animated description, while
 * clicking a locked one plays only the error sound.
 */
using UnityEngine;
using System.Collections;

public class missionPanelButton : MonoBehaviour {
	public GameObject lockImage;
	public GameObject circleImage;
	public GameObject checkImage;
	public tk2dTextMesh titleText;
	/// <summary>
	/// Scene path of the bubble. It must be updated after every reparent, because Find looks the
	/// bubble up by its full hierarchy path.
	/// </summary>
	public static string selectionBubbleLocation;


	private GameObject selectionBubble;
	private tk2dUIItem uiButtonItem;
	private bool isLocked;
	private tk2dTextMesh descriptionText;
	/// <summary>
	/// Held until the panel is selected; setDescription does not change the visible text.
	/// </summary>
	private string descriptionString;
	
	void Awake() {
		uiButtonItem = gameObject.GetComponent<tk2dUIItem>();
		descriptionText = GameObject.Find("/Main Camera/HUDCamera/DesBackground/desText").GetComponent<tk2dTextMesh>();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Clicked (tk2dUIItem clickedUIItem)
	{
		tk2dUISoundItem buttonSound = gameObject.GetComponent<tk2dUISoundItem>();
		
		
		if(isLocked) {
			buttonSound.playSoundError();
		}
		else {
			setSelected(false);

			buttonSound.playSoundUp();
		

			// Remember missionPanel number 
			GameDataScript.selectedChapterString = name.Split('-')[1];
			GameDataScript.selectedMissionString = name.Split('-')[2];		
			GameDataScript.setLastSelectedMission(GameDataScript.selectedChapterString, GameDataScript.selectedMissionString);
		}
	}


	void OnEnable() {
		uiButtonItem.OnDown += ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}
	
	void ButtonDown() {
	}
	
	void OnDisable() {
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}

	public void setTitle(string title) {
		titleText.text = title;
	}

	public void setDescription(string description) {
		descriptionString = description;
	}

	/// <summary>
	/// A locked panel has its collider turned off, so it takes no clicks, and is tinted gray behind
	/// the lock icon.
	/// </summary>
	public void setLock(bool slock) {
		isLocked = slock;

		if(slock) {
			collider.enabled = false;
			lockImage.SetActive(true);
			renderer.material.color = Color.gray;
		}
		else {
			collider.enabled = true;
			lockImage.SetActive(false);
			renderer.material.color = Color.white;
		}
	}

	public void setChecked(bool check, Color color) {
		if(check) {
			checkImage.SetActive(true);
		}
		else {
			checkImage.SetActive(false);
		}
		checkImage.renderer.material.color = color;
	}

	/// <summary>
	/// isInitial true, used while the list is built, sets the text at once. false, used on click,
	/// swaps the text after 0.1 s with a pop-in.
	/// </summary>
	public void setSelected(bool isInitial) {
		// selection bubble effect

		selectionBubble = GameObject.Find(selectionBubbleLocation);
		selectionBubble.transform.position = circleImage.transform.position;
		selectionBubble.transform.parent = circleImage.transform;
		// Scale 3 is local, relative to the circle the bubble was just parented to.
		selectionBubble.transform.localScale = new Vector3(3f, 3f, 3f);

		// Set description string
		if(isInitial) {
			descriptionText.text = descriptionString;
		}
		else {
			StartCoroutine(ScaleDescription(0.1f));
		}

		GameDataScript.selectedChapterString = name.Split('-')[1];
		GameDataScript.selectedMissionString = name.Split('-')[2];
		GameDataScript.setLastSelectedMission(GameDataScript.selectedChapterString, GameDataScript.selectedMissionString);
		
		// Points at the bubble's new place, for example
		// .../Content/panel-Chapter1-Mission_3/Circle/selectionBubble, which holds only if the
		// circle child is named Circle.
		selectionBubbleLocation = "/Main Camera/HUDCamera/ScrollingList/ScrollableArea/Content/"+name+"/Circle/selectionBubble";
	}

	/// <summary>
	/// Swaps in this panel's description, shrinks the text to half size and eases it back to full
	/// in 0.3 s.
	/// </summary>
	IEnumerator ScaleDescription(float sec) {
		yield return new WaitForSeconds(sec);
		
		descriptionText.text = descriptionString;
		descriptionText.transform.localPosition = new  Vector3(0.24f, -0.16f, 0.0f);
		descriptionText.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
		iTween.ScaleTo(descriptionText.gameObject, iTween.Hash("x", 1, "y", 1, "easetype", "easeOutExpo", "time", 0.3f, "islocal", true, "ignoretimescale", true));
	}
}
