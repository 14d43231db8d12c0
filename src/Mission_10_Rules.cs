/*
 * Rules for Chapter1 Mission_10: static text for the mission list, plus a component that sets up
 * the MissionMonitor on the same GameObject and drives the music. On Awake it records itself as
 * the selected mission, and Start enables the extraction point. Each frame it switches to chase
 * music while any agent has seen the player, then back to normal music once six enemies are dead
 * or asleep.
 */
using UnityEngine;
using System.Collections;

public class Mission_10_Rules : MonoBehaviour {
	public static string panelString = "Mission 10\nTWELVE";
	public static string descriptionStringMain ="Mission 10 - TWELVE\n\n     An underground base codenamed “TWELVE”, its a Research and Development base of some sort. \n\nInfiltrate all underground levels and find out what it’s for.\n\n";
	public static string descriptionString = descriptionStringMain + "Difficulty: * * * \n";

	private MissionMonitor missionMonitor;
	private MusicScript gameMusic;
	private int numOfMonsters;
	private int numOfExtraEnemies;
	private string chapterString = "Chapter1";
	private string missionString = "Mission_10";
	private string statusString3 = "Civilians have died, mission failed.";

	// Set criteria
	private float timeSecBonusLimit = 200f;
	private int timeBonusTP = 1000;
	/// <summary>
	/// The enemy threshold, compared in Update against dead plus sleeping enemies and also passed
	/// to MissionMonitor.
	/// </summary>
	private int numOfEnemies = 6;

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
		
		missionMonitor.enableExtractionPoint();
		missionMonitor.missionDescriptionString = descriptionStringMain;
		missionMonitor.timeSecBonusLimit = timeSecBonusLimit;
		missionMonitor.timeBonusTP = timeBonusTP;
		missionMonitor.numOfEnemies = numOfEnemies;
		missionMonitor.numOfExtraEnemies = numOfExtraEnemies;
	}
	
	// Update is called once per frame
	void Update () {
		// Both playerSeenCount counters are static and shared by all agents of each type.
		if(AgentNavMeshScript.playerSeenCount >= 1) {
			gameMusic.setChaseMusic();
		}

		if(TZombieAgentScript.playerSeenCount >= 1) {
			gameMusic.setChaseMusic();
		}

		// Resetting AgentNavMeshScript.playerSeenCount keeps the first check from picking chase
		// music again on later frames.
		if(LifeScript.enemyDeadCount+LifeScript.enemySleepingCount >= numOfEnemies) {
			gameMusic.setGameMusic(gameMusic.gameNormal);
			AgentNavMeshScript.playerSeenCount = 0;
		}
	}

	/// <summary>
	/// After the delay, blanks the monitor's status text with two spaces.
	/// </summary>
	IEnumerator DisableMissionStat(float delay) {
		yield return new WaitForSeconds(delay);
		missionMonitor.missionStatString = "  ";
	}

	/// <summary>
	/// The value argument is ignored; this always unlocks Mission_11 in Chapter1.
	/// </summary>
	public void MsgUnlockNextStage(int value) {
		GameDataScript.setUnlockMission(chapterString, "Mission_11");
	}
}
