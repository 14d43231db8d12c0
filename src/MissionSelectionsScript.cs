/*
 * Builds the scrolling list of mission panels for the chapter stored in
 * GameDataScript.selectedChapterString. Start shows an interstitial ad and then calls
 * createMissionPanel once per mission. Each call instantiates a panel under the Content object,
 * reads its lock state and best clear time from GameDataScript, sets its text and color, and
 * schedules a slide-in. The panels share a running yPos that drops by 0.7 per panel and a running
 * panelSlideTime that staggers their entry. Once all panels exist, the content length is set from
 * the final yPos, and one second later the list scrolls to the last selected panel.
 */
using UnityEngine;
using System.Collections;

public class MissionSelectionsScript : MonoBehaviour {
	public GameObject missionPanelPrefab;
	public tk2dUIScrollableArea scrollArea;

	/// <summary>
	/// The Content transform that every panel is parented to; Awake finds it by its full scene
	/// path.
	/// </summary>
	private GameObject contentObj;
	/// <summary>
	/// Local y of the panel matching the last selected mission, captured in createMissionPanel and
	/// read by SetScrollView. It stays 0 if no panel matches.
	/// </summary>
	private float scrollYPos;
	private float xPos = 1.28f;
	/// <summary>
	/// Local y for the next panel. It starts at -0.25 and drops by yPanelSpacing after each
	/// createMissionPanel call.
	/// </summary>
	private float yPos = -0.25f;
	private float yPanelSpacing = 0.7f;
	/// <summary>
	/// Delay before the next panel slides in. It starts at 1.0 s and grows by 0.1 s per panel, so
	/// the 20th panel starts at 2.9 s.
	/// </summary>
	private float panelSlideTime = 1.0f;
	
	// Use this for initialization
	void Awake () {
		contentObj = GameObject.Find("/Main Camera/HUDCamera/ScrollingList/ScrollableArea/Content");
		// Sets the shared bubble path before any panel is created, so the first setSelected call
		// can find the bubble in its starting place under Content.
		missionPanelButton.selectionBubbleLocation = "/Main Camera/HUDCamera/ScrollingList/ScrollableArea/Content/selectionBubble";
	}
	
	// Use this for initialization
	void Start () {

		// Create missions
		GoogleAdmobAds.ShowInterstitialAd();

		// Panel names take the form panel-Chapter-Mission. Both createMissionPanel and
		// missionPanelButton split them on '-' and read parts 1 and 2, so the chapter and mission
		// must stay in those positions. Training 1 to 6 are yellow and 7 to 20 are cyan.
		if(GameDataScript.selectedChapterString.Equals("Training")) {
			createMissionPanel("panel-Training-Training_1",	Training_1_Rules.panelString, Training_1_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_2",	Training_2_Rules.panelString, Training_2_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_3",	Training_3_Rules.panelString, Training_3_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_4",	Training_4_Rules.panelString, Training_4_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_5",	Training_5_Rules.panelString, Training_5_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_6",	Training_6_Rules.panelString, Training_6_Rules.descriptionString, Color.yellow);
			createMissionPanel("panel-Training-Training_7",	Training_7_Rules.panelString, Training_7_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_8",	Training_8_Rules.panelString, Training_8_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_9",	Training_9_Rules.panelString, Training_9_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_10",Training_10_Rules.panelString, Training_10_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_11",Training_11_Rules.panelString, Training_11_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_12",Training_12_Rules.panelString, Training_12_Rules.descriptionString, Color.cyan);
			
			createMissionPanel("panel-Training-Training_13",Training_13_Rules.panelString, Training_13_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_14",Training_14_Rules.panelString, Training_14_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_15",Training_15_Rules.panelString, Training_15_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_16",Training_16_Rules.panelString, Training_16_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_17",Training_17_Rules.panelString, Training_17_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_18",Training_18_Rules.panelString, Training_18_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_19",Training_19_Rules.panelString, Training_19_Rules.descriptionString, Color.cyan);
			createMissionPanel("panel-Training-Training_20",Training_20_Rules.panelString, Training_20_Rules.descriptionString, Color.cyan);
		}
		else if(GameDataScript.selectedChapterString.Equals("Chapter1")) {
			// Chapter1 lists 20 missions: the first 19 are green and the last is red.
			createMissionPanel("panel-Chapter1-Mission_1",	Mission_1_Rules.panelString, Mission_1_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_2",	Mission_2_Rules.panelString, Mission_2_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_3",	Mission_3_Rules.panelString, Mission_3_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_4",	Mission_4_Rules.panelString, Mission_4_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_5",	Mission_5_Rules.panelString, Mission_5_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_6",	Mission_6_Rules.panelString, Mission_6_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_7",	Mission_7_Rules.panelString, Mission_7_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_8",	Mission_8_Rules.panelString, Mission_8_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_9",	Mission_9_Rules.panelString, Mission_9_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_10",	Mission_10_Rules.panelString, Mission_10_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_11", Mission_11_Rules.panelString, Mission_11_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_12", Mission_12_Rules.panelString, Mission_12_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_13", Mission_13_Rules.panelString, Mission_13_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_14", Mission_14_Rules.panelString, Mission_14_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_15", Mission_15_Rules.panelString, Mission_15_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_16", Mission_16_Rules.panelString, Mission_16_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_17", Mission_17_Rules.panelString, Mission_17_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_18", Mission_18_Rules.panelString, Mission_18_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_19", Mission_19_Rules.panelString, Mission_19_Rules.descriptionString, Color.green);
			createMissionPanel("panel-Chapter1-Mission_20", Mission_20_Rules.panelString, Mission_20_Rules.descriptionString, Color.red);
			
		}
		else if(GameDataScript.selectedChapterString.Equals("Chapter2")) {

		}
		else if(GameDataScript.selectedChapterString.Equals("Chapter3")) {
			
		}
		else if(GameDataScript.selectedChapterString.Equals("Chapter4")) {
			
		}
		else if(GameDataScript.selectedChapterString.Equals("Chapter5")) {
			
		}

		// yPos has been lowered once after the last panel, and subtracting yPanelSpacing takes
		// that step back out. With 20 panels, yPos is -0.25 - 20*0.7 = -14.25, so the length is
		// 14.25 + 0.32 - 0.7 = 13.87.
		float totalScrollLen = yPos*-1+0.32f-yPanelSpacing;
		scrollArea.ContentLength = totalScrollLen;
		StartCoroutine(SetScrollView(1, totalScrollLen));
	}
	
	IEnumerator SetScrollView(float sec, float scrollLen) {
		yield return new WaitForSeconds(sec);
		// Turns the selected panel's y into a scroll fraction. For the third panel scrollYPos is
		// -1.65, so with 20 panels the value is (1.815 - 0.38) / 13.87, about 0.10.
		float valuePerc = ((Mathf.Abs(scrollYPos*1.1f)-0.38f) / (scrollLen));
		scrollArea.Value = valuePerc;
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Creates and sets up one panel. Calls must come in list order, because each call advances the
	/// shared yPos and panelSlideTime counters.
	/// </summary>
	void createMissionPanel(string bName, string title, string description, Color panelColor) {
		// Create panel
		GameObject panel = Instantiate(missionPanelPrefab, new Vector3(), Quaternion.identity) as GameObject;
		panel.name = bName;
		panel.transform.parent = contentObj.transform;
		// The panel starts 5 units below its slot, and MovePanelEffect later moves it up to yPos.
		panel.transform.localPosition = new Vector3(xPos, yPos-5.0f, 0.0f);

		// Set chapter string and mission string
		string chapterString = bName.Split('-')[1];
		string missionString = bName.Split('-')[2];

		// Get GameData
		bool isLocked=false;
		// The default mission is never locked and skips the lookup.
		if(missionString != GameDataScript.defaultMissionString) {
			isLocked = GameDataScript.getLockedMission(chapterString, missionString);
		}

		// Hides the panel at once, leaving its children unfaded, until MovePanelEffect fades it
		// in.
		iTween.FadeTo(panel, iTween.Hash("a", 0, "time", 0, "islocal", true, "ignoretimescale", true, "includechildren", false));
		// yPos is passed by value, so the coroutine keeps this panel's slot even though yPos
		// changes afterwards.
		StartCoroutine(MovePanelEffect(panelSlideTime, panel, yPos));
		panelSlideTime += 0.1f;

		// set buttons
		// script can be different
		missionPanelButton panelScript = panel.GetComponent<missionPanelButton>();
		SpriteRenderer panelsp = panel.GetComponent<SpriteRenderer>();
		panelsp.color = panelColor;

		// setLock grays out the panel and turns off its collider when locked.
		panelScript.setLock(isLocked);

		// Show mission time clear if played    
		float prevTime = GameDataScript.getMissionClearTime(chapterString, missionString);
		string timeMinSecString = "--:--.-";
		// A clear time and green check are shown only when a positive time is stored and the
		// mission is unlocked; otherwise the placeholder --:--.- stays.
		if(prevTime > 0.0f && !isLocked) {
			panelScript.setChecked(true, Color.green);
			timeMinSecString = GameDataScript.getTimerString(prevTime);
		}
		panelScript.setTitle(title);
		// The time line goes after the rules text, for example after Mission_10's trailing
		// difficulty line.
		description = description + "Time Completed: ( " + timeMinSecString + " )";
		panelScript.setDescription(description);


		// set initail selection locaiton
		if(GameDataScript.getLastSelectedMission() == chapterString+missionString) {
			panelScript.setSelected(true);

			scrollYPos = yPos;
		}


		// Increment Y position


		yPos -= yPanelSpacing;
	}
	
	/// <summary>
	/// After the staggered delay, fades the panel in and eases it up to its slot over 0.5 s.
	/// </summary>
	IEnumerator MovePanelEffect(float sec, GameObject panelObj, float yPosition) {
		yield return new WaitForSeconds(sec);
		iTween.FadeTo(panelObj, iTween.Hash("a", 1, "time", 0.5f, "islocal", true, "ignoretimescale", true, "includechildren", false));
		iTween.MoveTo(panelObj, iTween.Hash("y", yPosition, "easetype", "easeOutExpo", "time", 0.5f, "islocal", true, "ignoretimescale", true));
	}
	
}
