/*
 * Holds the game's shared state in static fields and saves settings, progress, currency, inventory
 * and statistics through Unity's PlayerPrefs, with each setter saving at once. Most values are a
 * get/set or get/add pair around one key, where add reads the stored value, adds to it and writes
 * it back. The selected chapter and mission strings drive scene loading, the clear-time records
 * and the armor loadout lookup. initGearSettings must create the gear settings before
 * setBaseWeapon applies a saved loadout to them. Pause and resume drive Time.timeScale, and
 * loadMission restores it along with audio.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;

public class GameDataScript
{
	public static bool isBuildForSlideMeStore = false;



	public static bool isSplashDone = false;

	/// <summary>
	/// Set by gamePause and cleared by gamePlay, together with Time.timeScale.
	/// </summary>
	public static bool isGamePaused = false;

	//////////current missions selected 
	public static string selectedChapterString = "Training";
	/// <summary>
	/// Together with selectedChapterString, this picks the scene in loadMission and forms the
	/// PlayerPrefs keys for clear times. It is expected in the form Prefix_Number, which
	/// getMissionString parses.
	/// </summary>
	public static string selectedMissionString = "Training_1";
	//////////////////////////////////////////////////
	public static string defaultMissionString = "Training_1";
	////////////////////////////
	public static int lastPlayableLevel = 5;
	/// <summary>
	/// Latches true once DisableHidingShadows has turned off the Shadows object, so later calls
	/// return early.
	/// </summary>
	public static bool isPlayerDiscovered = false;
	public static bool isEndGame = false;

	//////////////////////////////////
	//////////////////////////////////
	public static bool isControlFunctionsOff = false;



	///////////////////////////////
	/////////////////////////////
	public static int gearRemainingBomb = 0;

	///////////
	//////////
	//selectedArmorIndex= 0 ... Base Armor
	//selectedArmorIndex= 1 ... Heavy Armor
	//selectedArmorIndex= 2 ... Battle Armor
	//selectedArmorIndex= 3 ... Stealth Camo


	public static int selectedArmorIndex= 0;

	/// <summary>
	/// Sixteen slot entries, a leading zero marker followed by fifteen empty slots, the same layout
	/// as the default string in getArmorItems.
	/// </summary>
	public static List<string> selected_SlotItemsList = new List<string>(new string[] {"zero", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty", "empty"});//for missions

	/// <summary>
	/// These stay null until initGearSettings runs, and setBaseWeapon calls setState on them, so it
	/// needs them created first.
	/// </summary>
	public static GearSetting gunSetting;
	public static GearSetting	gun1bulletSetting;
	public static GearSetting	gun2bulletSetting;

	public static GearSetting	gun3bulletSetting;
	public static GearSetting armorSetting;
	public static GearSetting gearSetting;



	public static int selectedAvailableSlot;



	public static bool isSoundOn = true;
	public static bool isMusicOn = true;
    /// <summary>
    /// Updates the cached flag and saves it as 1 for on and 0 for off.
    /// </summary>
    public static void SetMusic(bool setting) {
        isMusicOn = setting;
        int storedValue = 0;
        if(setting)
        {
            storedValue = 1;
        }else
        {
            storedValue = 0;
        }
        PlayerPrefs.SetInt("MusicSet", storedValue);
        PlayerPrefs.Save();
    }

     public static bool GetMusic() {
        // The default of 1 means music is on when nothing was stored, and any stored value other
        // than 1 reads as off. The call also refreshes isMusicOn.
        int storedValue = PlayerPrefs.GetInt("MusicSet", 1);

        if(storedValue == 1){ isMusicOn = true; } else { isMusicOn = false; }
        return isMusicOn;
    }

    /// <summary>
    /// Same storage scheme as SetMusic, under its own key.
    /// </summary>
    public static void SetSound(bool setting){
        isSoundOn = setting;
        int storedValue = 0;
        if(setting)
        {
            storedValue = 1;
        }else
        {
            storedValue = 0;
        }
        PlayerPrefs.SetInt("SoundSet", storedValue);
        PlayerPrefs.Save();

    }

    public static bool GetSound(){
        // Defaults to on like GetMusic and refreshes isSoundOn.
        int storedValue = PlayerPrefs.GetInt("SoundSet", 1);

        if(storedValue == 1){ isSoundOn = true; } else { isSoundOn = false; }
        return isSoundOn;
    }
	////////////////////////

	public static bool getNoAdsFlag()
	{
		// Only a stored 1 counts as set; a missing key reads as 0, so ads stay enabled by default.
		int storedValue = PlayerPrefs.GetInt("AdsDisabled_", 0);

		if(storedValue == 1){ return true; }
		return false;
	}
	
	/// <summary>
	/// setNoAdsFlag and resetNoAdsFlag write the same key, 1 and 0 respectively.
	/// </summary>
	public static void setNoAdsFlag()
	{
		PlayerPrefs.SetInt("AdsDisabled_", 1);
		PlayerPrefs.Save();
	}
	
	public static void resetNoAdsFlag()
	{
		PlayerPrefs.SetInt("AdsDisabled_", 0);
		PlayerPrefs.Save();
	}
	
	
	public static bool getGplayAutoLoginOnceFlag()
	{
		// Only a stored 1 counts as set, so a missing key reads as not yet done.
		int storedValue = PlayerPrefs.GetInt("playAutoLoginOnce_", 0);
		
		if(storedValue == 1){ return true; }
		return false;
	}
	
	public static void setGplayAutoLoginOnceFlag()
	{
		PlayerPrefs.SetInt("playAutoLoginOnce_", 1);
		PlayerPrefs.Save();
	}
	
	public static void setRunSwipeDisplay()
	{
		// One-shot flag; getRunSwipeDisplay reports true only after this has stored 1.
		PlayerPrefs.SetInt("RunSwipeDisplay_", 1);
		PlayerPrefs.Save();
	}
	
	public static bool getRunSwipeDisplay()
	{
		int storedValue = PlayerPrefs.GetInt("RunSwipeDisplay_", 0);
		
		if(storedValue == 1){ return true; }
		return false;
	}





	//////////////////////////////////




	public static void initGearSettings()
	{
		// The guard checks gunSetting alone, so a second call keeps the existing objects and their
		// states.
		if(gunSetting != null)return;

		gunSetting = new GearSetting();
		gun1bulletSetting = new GearSetting();
		gun2bulletSetting = new GearSetting();

		gun3bulletSetting = new GearSetting();
		armorSetting = new GearSetting();
		gearSetting = new GearSetting();
	}



	//---------loadMission
	public static void loadMission()
	{
		string tempName = selectedChapterString + "-" + selectedMissionString;
		// Chapter1 and Training scenes are named by the mission alone, while other chapters join
		// chapter and mission with a dash. For example, Chapter2 with Mission_3 loads
		// Chapter2-Mission_3.
		if(selectedChapterString.Equals("Chapter1") || selectedChapterString.Equals("Training")) 
		{
			tempName = selectedMissionString;
		}else
		{
			tempName = selectedChapterString + "-" + selectedMissionString;
		}


		// Restores normal time and audio, because pausing leaves timeScale at 0 and audio paused,
		// which would otherwise carry into the new scene.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel(tempName);
	}
	

	public static void loadMission(int missionNum)
	{
		// Builds names such as Mission_4 and ignores the selected chapter and mission fields.
		string tempName = "Mission_"+missionNum;
		
		
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel(tempName);
	}

	public static void setUnlockMission(string chapterName, string missionName)
	{
		// Chapter and mission are joined without a separator, so Training with Training_2 gives
		// the key MissionUnlocked_TrainingTraining_2.
		PlayerPrefs.SetInt("MissionUnlocked_"+ chapterName + missionName, 1);
		PlayerPrefs.Save();
	}
	

	public static bool getLockedMission(string chapterName, string missionName)
	{
		// Returns true while the mission is still locked. A missing key reads 0 and so counts as
		// locked.
		int storedValue = PlayerPrefs.GetInt("MissionUnlocked_"+ chapterName + missionName, 0);
		
		if(storedValue == 0){ return true; }
		return false;
	}

	public static void setLastSelectedMission(string chapterName, string missionName)
	{
		// Saved as chapter and mission concatenated without a separator.
		PlayerPrefs.SetString("LastSelectedMission", chapterName + missionName);
		PlayerPrefs.Save();
	}

	public static string getLastSelectedMission()
	{
		return PlayerPrefs.GetString("LastSelectedMission", defaultMissionString);
	}
	
	public static string getMissionString()
	{

		// Uppercases the part before the underscore and pads the number to two digits, so
		// Training_1 gives TRAINING 01. A name without an underscore, or with a non-numeric
		// suffix, throws.
		string chapMissStr = selectedMissionString.Split('_')[0].ToUpper() + " " + int.Parse(selectedMissionString.Split('_')[1]).ToString("00");
		return chapMissStr;
	}
	

	public static float getMissionClearTime(string chapterString, string missionString)
	{
		// A stored 0 means no clear time has been recorded, which setMissionClearTime and
		// IsLastMissionCompleted rely on.
		return PlayerPrefs.GetFloat("MissionClearTime_"+ chapterString + missionString, 0.0f);
	}
	
	public static bool setMissionClearTime(float newTime)
	{
		float prevTime = getMissionClearTime(selectedChapterString, selectedMissionString);
		Debug.Log("setMissionClearTime "+selectedChapterString + selectedMissionString + " " +newTime + " prevTime: "+prevTime);

		// Keeps only the best time: it writes when the run is faster or no record exists. With
		// prev 42.0, a new 40.5 is stored and returns true, while a new 45.0 returns false and
		// leaves 42.0.
		if(  (newTime < prevTime)  || (prevTime == 0.0f) )
		{
			PlayerPrefs.SetFloat("MissionClearTime_"+ selectedChapterString + selectedMissionString, newTime);
			PlayerPrefs.Save();
			return true;
		}
		return false;
	}
	
	public static void setMissionClearTimeDebug(float newTime)
	{
		// Overwrites the record unconditionally, unlike setMissionClearTime.
		PlayerPrefs.SetFloat("MissionClearTime_"+ selectedChapterString + selectedMissionString, newTime);
		PlayerPrefs.Save();
	}	
	
	public static void setChapterCompleted(string chapterName)
	{
		PlayerPrefs.SetInt("ChapterCompleted_"+ chapterName, 1);
		PlayerPrefs.Save();
	}
	

	public static bool getChapterCompleted(string chapterName)
	{
		// Only a stored 1 counts as completed; a missing key reads as not completed.
		int storedValue = PlayerPrefs.GetInt("ChapterCompleted_"+ chapterName, 0);
		
		if(storedValue == 1){ return true; }
		return false;
	}











	
	public static float getChapterTotalTime(string chapterString, int totalMissions)
	{
		// Sums the stored clear times of missions 1 through totalMissions. Missions without a
		// record add 0, and Training_13 is left out even when it is recorded.
		float chapterTotalTime = 0.0f;

		string tempText = "Mission_";
		// The Chalenge test runs second, so a chapter name containing both words uses the
		// Chalenge_ prefix. Any other name uses Mission_.
		if(chapterString.Contains("Training") ){ tempText = "Training_";}
		if(chapterString.Contains("Chalenge") ){ tempText = "Chalenge_";}

		for(int i = 1; i <= totalMissions; i++)
		{
			string missionString = tempText + i.ToString();
			float missionRecordTime = getMissionClearTime(chapterString, missionString);
			if(!missionString.Equals("Training_13"))
			{
				chapterTotalTime = chapterTotalTime + missionRecordTime;
			}
		}


		return chapterTotalTime;
		
	}



	public static bool IsLastMissionCompleted(string chapterString, int lastMissionNum)
	{
		// A mission counts as completed once it has a positive clear time. The prefix is chosen as
		// in getChapterTotalTime, so chapter Training with 12 checks Training_12.
		string tempText = "Mission_";
		if(chapterString.Contains("Training") ){ tempText = "Training_";}
		if(chapterString.Contains("Chalenge") ){ tempText = "Chalenge_";}
		
		
		string missionString = tempText + lastMissionNum.ToString();
		
		float missionRecordTime = getMissionClearTime(chapterString, missionString);
		
		if(missionRecordTime > 0.0f)
		{
			return true;
		}

		return false;
		
	}




	public static void addEnemyAgenSleep(int value)
	{
		// Read, add and write back on the stored total; a negative value lowers it. The kill,
		// monster and explosive counters below follow the same pattern.
		int vv = getEnemyAgenSleep();
		
		PlayerPrefs.SetInt("EnemyAgentSleep", value + vv ); 	
		PlayerPrefs.Save();
	}
	

	public static int getEnemyAgenSleep()
	{
		return PlayerPrefs.GetInt("EnemyAgentSleep", 0 ); 
	}

	
	

	public static void addEnemyAgenKills(int value)
	{
		int vv = getEnemyAgenKills();
		
		PlayerPrefs.SetInt("EnemyAgentKills", value + vv ); 	
		PlayerPrefs.Save();
	}
	
	
	public static int getEnemyAgenKills()
	{
		return PlayerPrefs.GetInt("EnemyAgentKills", 0 ); 
	}




	public static void addMonsterKills(int value)
	{
		int vv = getMonsterKills();
		
		PlayerPrefs.SetInt("MonsterKills", value + vv ); 	
		PlayerPrefs.Save();
	}
	
	
	public static int getMonsterKills()
	{
		return PlayerPrefs.GetInt("MonsterKills", 0 ); 
	}


	public static void addExplosivesBlown(int value)
	{
		int vv = getExplosivesBlown();
		
		PlayerPrefs.SetInt("ExplosivesBlown", value + vv ); 	
		PlayerPrefs.Save();
	}
	
	
	public static int getExplosivesBlown()
	{
		return PlayerPrefs.GetInt("ExplosivesBlown", 0 ); 
	}



	public static float getScaleForGreenLevel(float percentX)
	{
		// Maps the percentage, with its sign ignored, onto 0 to 28 for 0 to 100. For example, -50
		// gives 14, and inputs beyond 100 give more than 28.
		float tempGain = 28.0f * (( Mathf.Abs(percentX) / 100.0f ));

		return tempGain;
	}






	public static void gamePause()
	{
		isGamePaused = true;

		// A timeScale of 0 stops scaled time, so time-driven updates and physics halt until
		// gamePlay sets it back to 1.
		Time.timeScale = 0.0f;
	}
	

	public static void gamePlay()
	{

		isGamePaused = false;
		Time.timeScale = 1.0f;

	}


	public static void gamerestart()
	{


	}

	public static void DisableHidingShadows()
	{
		// Returns early after the first success. If no Shadows object is found, the flag stays
		// false and a later call searches again.
		if(isPlayerDiscovered== true)return;


		// GameObject.Find returns only active objects, so once deactivated the object cannot be
		// found this way again.
		GameObject shadows = GameObject.Find("Shadows");
		if(shadows != null)
		{
			shadows.SetActive(false);
			isPlayerDiscovered = true;
		}
	}


	////////////////////////////////////////
	//----------------------BASE ARMOR
	public static int getSelectedBaseArmor()
	{
		// Also overwrites selectedArmorIndex with the saved value, which defaults to 0.
		selectedArmorIndex = PlayerPrefs.GetInt("BaseArmor", 0);
		return selectedArmorIndex;
	}


	public static void setSelectedBaseArmor(int value)
	{
		selectedArmorIndex = value;
		PlayerPrefs.SetInt("BaseArmor", value );
		PlayerPrefs.Save();
	}


	public static int setBaseWeapon()
	{
		// Reads the saved loadout for the current armor and applies it to the gear settings, so
		// initGearSettings must have run first. It returns the chosen gun number, or 0 when no gun
		// is listed, in which case gunSetting keeps its previous state.
		int armorIndex = getSelectedBaseArmor();
		
		// List.Contains matches whole entries, so buttons_Gun1_Bullet1 does not count as
		// buttons_Gun1. The trailing empty entry left by setArmorItems never matches anything.
		List<string> itemList = new List<string>(getArmorItems(armorIndex).Split('-')); 
		
		int weaponIndex = 0;
		// Checked from 3 down to 1 so the last match wins: a loadout holding both Gun1 and Gun3
		// ends on GEAR1 and returns 1.
		if(itemList.Contains("buttons_Gun3"))
		{ 
			gunSetting.setState(GearSetting.GEAR3);
			weaponIndex = 3;
		}
		
		if(itemList.Contains("buttons_Gun2"))
		{ 
			gunSetting.setState(GearSetting.GEAR2);
			weaponIndex = 2;
		}
		
		if(itemList.Contains("buttons_Gun1"))
		{ 
			gunSetting.setState(GearSetting.GEAR1);
			weaponIndex = 1;
		}

		// Each bullet and gear setting uses the same descending order, so the lowest-numbered item
		// present is the one applied.
		if(itemList.Contains("buttons_Gun1_Bullet3")){ gun1bulletSetting.setState(GearSetting.GEAR3); }
		if(itemList.Contains("buttons_Gun1_Bullet2")){ gun1bulletSetting.setState(GearSetting.GEAR2); }
		if(itemList.Contains("buttons_Gun1_Bullet1")){ gun1bulletSetting.setState(GearSetting.GEAR1); }

		if(itemList.Contains("buttons_Gun2_Bullet3")){ gun2bulletSetting.setState(GearSetting.GEAR3); }
		if(itemList.Contains("buttons_Gun2_Bullet2")){ gun2bulletSetting.setState(GearSetting.GEAR2); }
		if(itemList.Contains("buttons_Gun2_Bullet1")){ gun2bulletSetting.setState(GearSetting.GEAR1); }

		if(itemList.Contains("buttons_Gun3_Bullet3")){ gun3bulletSetting.setState(GearSetting.GEAR3); }
		if(itemList.Contains("buttons_Gun3_Bullet2")){ gun3bulletSetting.setState(GearSetting.GEAR2); }
		if(itemList.Contains("buttons_Gun3_Bullet1")){ gun3bulletSetting.setState(GearSetting.GEAR1); }

		if(itemList.Contains("buttons_Gear3")){ gearSetting.setState(GearSetting.GEAR3); }
		if(itemList.Contains("buttons_Gear2")){ gearSetting.setState(GearSetting.GEAR2); }
		if(itemList.Contains("buttons_Gear1")){ gearSetting.setState(GearSetting.GEAR1); }

		return weaponIndex;
	}




	/// /// ////////////////////////
	/// /// /// /// //////
	public static void setArmorItems(int indexArmor, List<string> itemsList)
	{
		// Appends a dash after every item, so zero and empty give zero-empty-. An item name
		// containing a dash would split into extra entries when read back.
		string itemsStr = string.Empty;
		foreach(string slotItem in itemsList)
		{
			itemsStr = itemsStr+ slotItem +"-";
		}
		PlayerPrefs.SetString("ArmorItems_"+indexArmor, itemsStr); 
		PlayerPrefs.Save();
	}


	public static string getArmorItems(int indexArmor)
	{
		string tempItems = "zero-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty-empty";

		// The first three training missions always use the default layout and ignore any saved
		// loadout.
		if(selectedMissionString == "Training_1" || selectedMissionString == "Training_2" || selectedMissionString == "Training_3"  )
		{
			return tempItems; 
		}
		
		return PlayerPrefs.GetString("ArmorItems_"+indexArmor, tempItems);
		
	}


	public static string getArmorName(int index)
	{
		// Any index outside 0 to 3 keeps the Base fallback.
		string tempName = "Base";
		if(index ==0){ tempName = "Base Armor"; }
		else if(index ==1){ tempName = "Heavy Armor"; }
		else if(index ==2){ tempName = "Battle Armor"; }
		else if(index ==3){ tempName = "Stealth Camo"; }
		return tempName;
	} 
	
	////////////////////////////////////////
	///////////////////////////////////
	public static string getTimerString(float timerSec)
	{

		// E.g. 125.5 s gives minDigit 2 and 5.5 s left, shown as "02:05.5"; rounding to the tenth
		// first makes 59.97 s "01:00.0".
		timerSec = Mathf.Round(timerSec * 10) / 10;
		// The cast applies before the division, so minutes come from the whole seconds by integer
		// division and the remainder goes to secremainDeci.
		int minDigit = (int)timerSec/60;
		float secremainDeci = (( timerSec / 60.0f) - minDigit) * 60.0f;
		
		string gnerateTimeText = minDigit.ToString("00") + ":" + secremainDeci.ToString("00.0");
		return gnerateTimeText;
	}
	///////////////////////////
	/// //----------------TECH POINTS


	public static int getOverallTechPoints()
	{
		// Lifetime total of points earned, kept apart from the spendable TotalTechPoints; both
		// start at 3000.
		return PlayerPrefs.GetInt("OverallTechPoints", 3000); 
	}
	
	public static void addOverallTechPoints(int value)
	{
		int tempTotalTechPoints = getOverallTechPoints();
		tempTotalTechPoints = tempTotalTechPoints + value;
		PlayerPrefs.SetInt("OverallTechPoints", tempTotalTechPoints); 
		PlayerPrefs.Save();
	}
	
	public static int getRemainingTechPoints()
	{
		// Spendable balance, lowered by debitTechPoints and raised by creditTechPoints.
		return PlayerPrefs.GetInt("TotalTechPoints", 3000); 
	}
	
	//you buy a weapon 450 .. you deduct 450 from your purse
	public static bool debitTechPoints(int value)
	{
		int tempTotalTechPoints = PlayerPrefs.GetInt("TotalTechPoints", 3000);
		tempTotalTechPoints = tempTotalTechPoints - value;
		// Refuses and stores nothing when the balance would drop below 0. For example, 3000 minus
		// 450 stores 2550 and returns true, while 3000 minus 3500 returns false. A negative value
		// raises the balance.
		if(tempTotalTechPoints < 0) //check if you have any money left
		{
			return false;
		}else
		{
			PlayerPrefs.SetInt("TotalTechPoints", tempTotalTechPoints); 
			PlayerPrefs.Save();
			return true;
		}
	}
	
	//you get rewarded with money after mission.. and you pump money
	public static bool creditTechPoints(int value)
	{
		// The lifetime total grows by the full amount without a cap, while the spendable balance
		// below is capped at 999999999.
		addOverallTechPoints(value);

		int tempTotalTechPoints = PlayerPrefs.GetInt("TotalTechPoints", 3000);
		
		tempTotalTechPoints =  tempTotalTechPoints + value;
		if(tempTotalTechPoints > 999999999)
		{
			tempTotalTechPoints = 999999999;
		}

		PlayerPrefs.SetInt("TotalTechPoints", tempTotalTechPoints); 
		PlayerPrefs.Save();
		return true;
	}


	public static void setLastFreeCreditTime(float time)
	{
		PlayerPrefs.SetFloat("LastFreeCreditTime", time);
		PlayerPrefs.Save();
	}
	
	public static float getLastFreeCreditTime()
	{
		return PlayerPrefs.GetFloat("LastFreeCreditTime", 0.0f);
	}
	//-----------------------
	///// PlayerLife remaining out of total..
	public static int  getRemainingLife()
	{
		// Defaults to 500 when nothing was stored, matching getMaxLife.
		return PlayerPrefs.GetInt("PlayerRemainingLife", 500); 
	}
	
	public static void setRemainingLife(int value)
	{
		// Clamped to at least 1, so a value of 0 or below stores 1.
		if(value < 1){ value = 1; }
		PlayerPrefs.SetInt("PlayerRemainingLife", value);
		PlayerPrefs.Save();
	}
	
	public static void addRemainingLife(int value)
	{
		int tempTotal = GameDataScript.getRemainingLife();
		int tempMax = GameDataScript.getMaxLife();
		// Caps the amount added at the max, not the resulting total. With 300 remaining and a max
		// of 500, adding 800 adds 500 and stores 800.
		if(value >= tempMax){value = tempMax;}
		
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("PlayerRemainingLife", tempTotal); 
		PlayerPrefs.Save();
	}
	
	public static int  getMaxLife()
	{
		return PlayerPrefs.GetInt("PlayerMaxLife", 500); 
	}
	
	
	public static void setMaxLife(int value)
	{
		PlayerPrefs.SetInt("PlayerMaxLife", value);
		PlayerPrefs.Save();
	}
	
	///////
	public static int getTotalArmor(int armor)
	{
		//base
		if(armor == 0){ armor= 7; }
		else if(armor == 1){ armor= 15;  }
		else if(armor == 2){ armor= 25;  }
		else if(armor == 3){ armor= 12; } // stealth camo
		
		// Maps armor indexes 0 to 3 to 7, 15, 25 and 12; any other value is returned unchanged.
		return armor;
	}	
	
	/// //////////////
	/// //PlayerBattery remaining out of total
	public static int  getRemainingBattery()
	{
		return PlayerPrefs.GetInt("PlayerRemainingBattery", 500); 
	}
	
	public static void setRemainingBattery(int value)
	{
		// Same lower bound of 1 as setRemainingLife.
		if(value < 1){ value = 1; }
		
		PlayerPrefs.SetInt("PlayerRemainingBattery", value);
		PlayerPrefs.Save();
		
	}

	
	public static int  getmaxBattery()
	{	
		return PlayerPrefs.GetInt("PlayerMaxBattery", 500); 
	}
	
	public static void setMaxBattery(int value)
	{
		int tempMax = GameDataScript.getmaxBattery();
		
		// The new max is capped at the stored max, so this keeps or lowers it. With 500 stored,
		// 700 stores 500 and 300 stores 300.
		if(value >= tempMax){value = tempMax;}
		///
		PlayerPrefs.SetInt("PlayerMaxBattery", value); 
		///
		PlayerPrefs.Save();
	}	
	
	
	//////------- // //   //BOMBS
	/// /// /////////////////////////
	/// //----- ////   //BOMBS
	public static int  getTotalBombs()
	{
		// Bombs and each ammo pool below share one pattern: set overwrites, add reads, adds and
		// writes back, and a missing key reads 0.
		return PlayerPrefs.GetInt("TotalBombs", 0); 
	}
	
	public static void  setTotalBombs(int value)
	{
		PlayerPrefs.SetInt("TotalBombs", value); 
		PlayerPrefs.Save();
	}
	
		
	public static void addTotalBombs(int value)
	{
		int tempTotal = PlayerPrefs.GetInt("TotalBombs", 0);
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("TotalBombs", tempTotal); 
		PlayerPrefs.Save();
	}
	
	//-----------------------
	///////------- // //   // items gun 1 - 2 - 3
	public static int getGUN1_TotalAmmo()
	{
		return PlayerPrefs.GetInt("GUN1_TotalAmmo", 0); 
	}
	
	public static void setGUN1_TotalAmmo(int value)
	{
		PlayerPrefs.SetInt("GUN1_TotalAmmo", value); 
		PlayerPrefs.Save();
	}
	
	
	public static void addGUN1_TotalAmmo(int value)
	{
		int tempTotal = PlayerPrefs.GetInt("GUN1_TotalAmmo", 0);
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("GUN1_TotalAmmo", tempTotal); 
		PlayerPrefs.Save();
	}
	
	public static int getGUN1_Tranq_TotalAmmo()
	{
		// Kept under its own key, separate from GUN1_TotalAmmo.
		return PlayerPrefs.GetInt("GUN1_Tranq_TotalAmmo", 0); 
	}
	
	public static void setGUN1_Tranq_TotalAmmo(int value)
	{
		PlayerPrefs.SetInt("GUN1_Tranq_TotalAmmo", value); 
		PlayerPrefs.Save();
	}
	
	
	public static void addGUN1_Tranq_TotalAmmo(int value)
	{
		int tempTotal = PlayerPrefs.GetInt("GUN1_Tranq_TotalAmmo", 0);
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("GUN1_Tranq_TotalAmmo", tempTotal); 
		PlayerPrefs.Save();
	}
	
	public static int getGUN2_TotalAmmo()
	{
		return PlayerPrefs.GetInt("GUN2_TotalAmmo", 0); 
	}
	
	public static void setGUN2_TotalAmmo(int value)
	{
		PlayerPrefs.SetInt("GUN2_TotalAmmo", value); 
		PlayerPrefs.Save();
	}
	
	
	public static void addGUN2_TotalAmmo(int value)
	{
		int tempTotal = PlayerPrefs.GetInt("GUN2_TotalAmmo", 0);
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("GUN2_TotalAmmo", tempTotal); 
		PlayerPrefs.Save();
	}
	
	public static int getGUN3_TotalAmmo()
	{
		return PlayerPrefs.GetInt("GUN3_TotalAmmo", 0); 
	}
	
	public static void setGUN3_TotalAmmo(int value)
	{
		PlayerPrefs.SetInt("GUN3_TotalAmmo", value); 
		PlayerPrefs.Save();
	}
	
	
	public static void addGUN3_TotalAmmo(int value)
	{
		int tempTotal = PlayerPrefs.GetInt("GUN3_TotalAmmo", 0);
		tempTotal = tempTotal + value;
		PlayerPrefs.SetInt("GUN3_TotalAmmo", tempTotal); 
		PlayerPrefs.Save();
	}	
	
	
	////------- // //   // items gun 1 - 2 3 addons  flashlight laser magnifier 
	
	public static bool getUnlockedGun1Addons(int index)
	{
		// Each addon index has its own key, and any nonzero value counts as unlocked. The gun 2,
		// gun 3, bomb, armor and special gear unlocks below use the same scheme with their own key
		// prefixes.
		int storedValue = PlayerPrefs.GetInt("UnlockedGun1Addons_"+index, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	public static void setUnlockedGun1Addons(int index)
	{
		PlayerPrefs.SetInt("UnlockedGun1Addons_"+index, 1);
		PlayerPrefs.Save();
	}
	
	public static bool getUnlockedGun2Addons(int index)
	{
		int storedValue = PlayerPrefs.GetInt("UnlockedGun2Addons_"+index, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	public static void setUnlockedGun2Addons(int index)
	{
		PlayerPrefs.SetInt("UnlockedGun2Addons_"+index, 1);
		PlayerPrefs.Save();
	}
	
	public static bool getUnlockedGun3Addons(int index)
	{
		int storedValue = PlayerPrefs.GetInt("UnlockedGun3Addons_"+index, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	public static void setUnlockedGun3Addons(int index)
	{
		PlayerPrefs.SetInt("UnlockedGun3Addons_"+index, 1);
		PlayerPrefs.Save();
	}
	
	
	
	public static bool getUnlockedBomb(int index)
	{	
		int storedValue = PlayerPrefs.GetInt("UnlockedBomb_"+index, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	
	public static void setUnlockedBomb(int index)
	{
		PlayerPrefs.SetInt("UnlockedBomb_"+index, 1);
		PlayerPrefs.Save();
	}
	
	
	public static bool getUnlockedArmor(int armorIndex)
	{
		int storedValue = PlayerPrefs.GetInt("UnlockedArmor_"+armorIndex, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	
	public static void setUnlockArmor(int armorIndex)
	{
		PlayerPrefs.SetInt("UnlockedArmor_"+armorIndex, 1);
		PlayerPrefs.Save();
	}
	
	
	public static bool getUnlockedSpecialGear(int index)
	{
		int storedValue = PlayerPrefs.GetInt("UnlockedSpecialGear_"+index, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	
	
	public static void setUnlockedSpecialGear(int index)
	{
		PlayerPrefs.SetInt("UnlockedSpecialGear_"+index, 1);
		PlayerPrefs.Save();
	}
	
	
	
	
	
	////////////////////////
	
	public static string  getCurrentCodeName()
	{
		// Always returns the same constant.
		string currentCDN = "ASSASSIN";
		return currentCDN;
	} 	

	public static void addNumOfMeleeStuns(int num)
	{
		// The statistics counters below share this read, add and write pattern; a negative num
		// lowers the count.
		int vv = getNumOfMeleeStuns();
		vv = vv + num;
		PlayerPrefs.SetInt("NumOfMeleeStuns", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfMeleeStuns()
	{
		return PlayerPrefs.GetInt("NumOfMeleeStuns", 0 ); 
	}	
	
	public static void addNumOfTranqShots(int num)
	{
		int vv = getNumOfTranqShots();
		vv = vv + num;
		PlayerPrefs.SetInt("NumOfTranqShots", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfTranqShots()
	{
		return PlayerPrefs.GetInt("NumOfTranqShots", 0 ); 
	} 	
	
	public static void addNumOfEnemyKills(int num)
	{
		int vv = getNumOfEnemyKills();
		vv = vv + num;
		PlayerPrefs.SetInt("NumOfEnemyKills", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfEnemyKills()
	{
		return PlayerPrefs.GetInt("NumOfEnemyKills", 0 ); 
	}	
	
	
	public static void addNumOfZombieKills(int num)
	{
		int vv = getNumOfZombieKills();
		vv = vv + num;
		PlayerPrefs.SetInt("NumOfZombieKills", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfZombieKills()
	{
		return PlayerPrefs.GetInt("NumOfZombieKills", 0 ); 
	}	
	
	
	public static void addNumOfBombsPlanted(int num)
	{
		int vv = getNumOfBombsPlanted();
		vv = vv + num;
		PlayerPrefs.SetInt("NumOfBombsPlanted", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfBombsPlanted()
	{
		return PlayerPrefs.GetInt("NumOfBombsPlanted", 0 ); 
	}	
	
	public static void addNumOfEMPHits(int num)
	{
		int vv = getNumOfEMPHits();
		vv = vv + num;
		// Stored under TotalEMPHits rather than a NumOf key.
		PlayerPrefs.SetInt("TotalEMPHits", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfEMPHits()
	{
		return PlayerPrefs.GetInt("TotalEMPHits", 0 ); 
	}
	
	
	
	public static void addNumOfPlayerDeaths()
	{
		// Always adds exactly one.
		int vv = getNumOfPlayerDeaths();
		vv = vv + 1;
		PlayerPrefs.SetInt("NumOfPlayerDeaths", vv); 	
		PlayerPrefs.Save();
	}
	
	public static int getNumOfPlayerDeaths()
	{
		return PlayerPrefs.GetInt("NumOfPlayerDeaths", 0 ); 
	}		





	public static void setAchievementUnlocked(string achivementName)
	{
		// Achievement flags are keyed by name; a stored 0 or a missing key reads as locked.
		PlayerPrefs.SetInt("SetAchievementUnlocked_"+achivementName, 1);
		PlayerPrefs.Save();
	}
	
	
	public static bool getAchievementUnlocked(string achivementName)
	{
		int storedValue = PlayerPrefs.GetInt("SetAchievementUnlocked_"+achivementName, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}

	public static void setFreeTPAcquired(string name)
	{
		PlayerPrefs.SetInt("FreeTPAcquired_"+name, 1);
		PlayerPrefs.Save();
	}


	public static void setFreeTPAcquired(string name, int setting)
	{
		// Unlike the one-argument overload, this can write any value, so passing 0 clears the
		// flag.
		PlayerPrefs.SetInt("FreeTPAcquired_"+name, setting);
		PlayerPrefs.Save();
	}
	
	
	public static bool getFreeTPAcquired(string name)
	{
		int storedValue = PlayerPrefs.GetInt("FreeTPAcquired_"+name, 0);
		
		if(storedValue == 0){ return false; }
		return true;
	}
	

	
	
	public static string getAllPlayerPrefsOnLocal()
	{

		// Returns an empty string without reading anything.
		return string.Empty;
	}

	/// <summary>
	/// Does nothing with its argument.
	/// </summary>
	public static void putAllOnPlayerPrefs(string playerPrefsData)
	{

	}

	public static string getAllPlayerPrefsOnCloud()
	{

		return string.Empty;
	}
	
	public static bool putAllOnCloud(string playerPrefsData)
	{

		// Returns false without storing anything.
		return false;
	}
	
	
}
