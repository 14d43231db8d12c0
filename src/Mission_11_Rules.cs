/*
 * Rules for Chapter1 Mission_11, laid out like Mission_10 but with the extraction point disabled,
 * a 230 s bonus limit worth 1100 TP, and seven enemies. Instead of the player reaching an
 * extraction point, Update marks the mission as extracted once seven enemies are dead or asleep.
 * Unlike Mission_10, it does not switch the music back to normal.
 */
using UnityEngine;
using System.Collections;

public class Mission_11_Rules : MonoBehaviour {
	public static string panelString = "Mission 11\nUnderground Raid";
	public static string descriptionStringMain ="Mission 11 - Underground Raid\n\n     This is it, the Research Base responsible for the human mutations. Disable all enemies and take control of the whole base. Mutagen containers are fragile, proceed with caution.\n\n";
	public static string descriptionString = descriptionStringMain + "Difficulty: * * * \n";
	
	private MissionMonitor missionMonitor;
	private MusicScript gameMusic;
	private int numOfMonsters;
	private int numOfExtraEnemies;
	private string chapterString = "Chapter1";
	private string missionString = "Mission_11";
	private string statusString3 = "Civilians have died, \nMission failed.";
	
	// Set criteria
	private float timeSecBonusLimit = 230f;
	private int timeBonusTP = 1100;
	private int numOfEnemies = 7;
	
	void Awake () {
		GameDataScript.selectedChapterString = chapterString;
		GameDataScript.selectedMissionString = missionString;
		if(GameDataScript.getMissionClearTime(chapterString, missionString) > 0.0f) {
		}
	}
	
	// Use this for initialization
	void Start () {
		missionMonitor = gameObject.GetComponent<MissionMonitor>();
		gameMusic = GameObject.Find("GameMusic").GetComponent<MusicScript>();
		
		// Extraction is off because completion is signaled directly through
		// ExtractionPointScript.isExtracted in Update.
		missionMonitor.disableExtractionPoint();
		missionMonitor.missionDescriptionString = descriptionStringMain;
		missionMonitor.timeSecBonusLimit = timeSecBonusLimit;
		missionMonitor.timeBonusTP = timeBonusTP;
		missionMonitor.numOfEnemies = numOfEnemies;
		missionMonitor.numOfExtraEnemies = numOfExtraEnemies;
	}
	
	// Update is called once per frame
	void Update () {
		if(AgentNavMeshScript.playerSeenCount >= 1) {
			gameMusic.setChaseMusic();
		}
		
		if(TZombieAgentScript.playerSeenCount >= 1) {
			gameMusic.setChaseMusic();
		}
		
		// While the count holds, this sets the static isExtracted flag every frame and clears
		// AgentNavMeshScript.playerSeenCount, so the first chase check stops firing from that
		// counter.
		if(LifeScript.enemyDeadCount+LifeScript.enemySleepingCount >= numOfEnemies) {
			AgentNavMeshScript.playerSeenCount = 0;
			ExtractionPointScript.isExtracted = true;
		}
	}
	
	/// <summary>
	/// After the delay, replaces the monitor's status text with two spaces.
	/// </summary>
	IEnumerator DisableMissionStat(float delay) {
		yield return new WaitForSeconds(delay);
		missionMonitor.missionStatString = "  ";
	}
	
	/// <summary>
	/// Ignores value and unlocks Mission_12 in Chapter1.
	/// </summary>
	public void MsgUnlockNextStage(int value) {
		GameDataScript.setUnlockMission(chapterString, "Mission_12");
	}
}
