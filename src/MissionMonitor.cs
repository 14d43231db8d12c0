using UnityEngine;

/// <summary>
/// Sits beside a mission's rules: starts the mission's counts from zero and, once the player is
/// extracted, records the clear, pays the time bonus and shows the result.
/// </summary>
public class MissionMonitor : MonoBehaviour {
	public static bool showChapterCompleteDialog = false;
	public static int playerBombPlanted = 0;
	public static int playerEMPHits = 0;
	public static int playerMeleeSleepHits = 0;

	public GameObject extractionPoint;
	public GameObject resultDialog; // "/HUDCamera/RESULTDialog"

	// Set by the mission's rules in their Start.
	[HideInInspector] public string missionDescriptionString;
	[HideInInspector] public string missionStatString;
	[HideInInspector] public float timeSecBonusLimit;
	[HideInInspector] public int timeBonusTP;
	[HideInInspector] public int numOfEnemies;
	[HideInInspector] public int numOfExtraEnemies;

	private bool isMissionCleared = false;

	void Awake () {
		showChapterCompleteDialog = false;
		playerBombPlanted = 0;
		playerEMPHits = 0;
		playerMeleeSleepHits = 0;

		LifeScript.enemyDeadCount = 0;
		LifeScript.enemySleepingCount = 0;
		LifeScript.monsterDeadCount = 0;
		LifeScript.civilianSleepingCount = 0;
		LifeScript.civilianDeadCount = 0;
		LifeScript.dogSleepingCount = 0;
		LifeScript.dogDeadCount = 0;
		LifeScript.empHitCount = 0;

		AgentNavMeshScript.playerSeenCount = 0;
		TZombieAgentScript.playerSeenCount = 0;
		ExtractionPointScript.isExtracted = false;
	}

	// Update is called once per frame
	void Update () {
		if (ExtractionPointScript.isExtracted && !isMissionCleared) {
			isMissionCleared = true;
			missionCleared();
		}
	}

	void missionCleared() {
		float clearTime = Time.timeSinceLevelLoad;
		GameDataScript.setMissionClearTime(clearTime);
		if (clearTime <= timeSecBonusLimit) {
			GameDataScript.creditTechPoints(timeBonusTP);
		}

		// The rules beside this script unlock the next mission.
		this.gameObject.SendMessage("MsgUnlockNextStage", 1);

		GameObject.Find("MainPlayer").GetComponent<GunSelectionScript>().saveUnusedAmmo();
		GameDataScript.addNumOfBombsPlanted(playerBombPlanted);
		GameDataScript.addNumOfEMPHits(playerEMPHits);
		GameDataScript.addNumOfMeleeStuns(playerMeleeSleepHits);

		// The chapter-complete dialog comes once, the first time mission 20 is cleared.
		string chapterString = GameDataScript.selectedChapterString;
		if (GameDataScript.IsLastMissionCompleted(chapterString, 20) && !GameDataScript.getChapterCompleted(chapterString)) {
			showChapterCompleteDialog = true;
			GameDataScript.setChapterCompleted(chapterString);
		}

		resultDialog.SetActive(true);
	}

	public void enableExtractionPoint() {
		extractionPoint.SetActive(true);
	}

	public void disableExtractionPoint() {
		extractionPoint.SetActive(false);
	}
}
