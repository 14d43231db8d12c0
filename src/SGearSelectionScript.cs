/*
 * Runs three battery-powered player gears: a speed-run light effect, a healing skin and a timed
 * scan that marks enemies. gearActivate sends an on/off request to setGear1, setGear2 or setGear3,
 * chosen by the state of the shared GameDataScript.gearSetting. Those methods toggle effects and
 * set flags that FixedUpdate reads each physics step to drain the battery, heal or count down.
 * Turning a gear off switches gearSetting off and shows the HUD red off-light, except that gears 1
 * and 2 skip this for AI players.
 */
using UnityEngine;

public class SGearSelectionScript : MonoBehaviour
{
	public GameObject lightEffect;
	public GameObject dragonSkin;
	public GameObject electricEffect;
	public ParticleSystem positionMarkPrefab;
	
	GameObject gears4_offLight;
	GameObject eyeSkyButton;
 
	PlayerTexturesScript playerTextures;
	PlayerLifeGuageScript playerLifeGuage;
	PlayerBatteryGuageScript playerBattery;
	PlayerSFXScript playerSounds;
	LifeScript playerLife;
	float healFactor = 1;
	/// <summary>
	/// Physics steps left in a scan; FixedUpdate resets it to 100 when it ends the scan itself.
	/// </summary>
	int skyEyeCounter = 100;
	int skyEyerechargeCounter = 1000;
	float maxLife;
	bool isStealthActive;
	bool isHealOn;
	bool isSpeedRunOn;
	bool isSkyEyeOn;
	
	void Awake()
	{
		// Finds the object named "texture" directly under an object with this object's name, by
		// path.
		playerTextures = GameObject.Find (name + "/texture").GetComponent<PlayerTexturesScript>();
		playerLifeGuage = GetComponent<PlayerLifeGuageScript>();
		playerSounds = GetComponent<PlayerSFXScript> ();
		playerBattery = GetComponent<PlayerBatteryGuageScript> ();
		playerLife = GetComponent<LifeScript> ();
		gears4_offLight = GameObject.Find("/HUDCamera/gearsPanel/gearsPanel4/onoff_light_red");
		eyeSkyButton = GameObject.Find("/HUDCamera/gearsPanel/gearsPanel4/buttons_Gear3");
	}
	
	// Use this for initialization
	void Start () {		
		lightEffect.SetActive(false);
        dragonSkin.SetActive(false);
		maxLife = GameDataScript.getMaxLife ();
	}
	
	void FixedUpdate () 
	{
		// AI players never heal, drain the battery or run the scan countdown here.
		if (playerLife.isAI) {
			return;
		}
		if (isHealOn) 
		{
			if (playerBattery.isDischarged || playerLife.isDead) {
				setGear2(false);
			} else {
				// Keeps healing from passing maxLife. With maxLife 100, life 99.5 and healFactor
				// 1, the excess is 0.5, so life becomes exactly 100. The equality check below then
				// stops healing; without the clamp it would overshoot and never match.
				float minusAmount = (playerLife.remainingLife + healFactor) - maxLife;
				if (minusAmount < 0)
					minusAmount = 0;
				playerLife.remainingLife = (playerLife.remainingLife + healFactor) - minusAmount;
				playerBattery.DischargeBatt(PlayerBatteryGuageScript.DISCHARGE_HEAL);
				if (playerLife.remainingLife == maxLife)
				{
					isHealOn = false;
					setGear2(false);
				}
			}
		}
		if (isSpeedRunOn) {
			if (playerBattery.isDischarged || playerLife.isDead) {
				setGear1(false);
			} else {
				playerBattery.DischargeBatt(PlayerBatteryGuageScript.DISCHARGE_SILENTRUN);
			}
		}
		// The counter starts at 100 and drops by one each step. At 2 (the 99th step) the enemies
		// are marked, and at 0 (the 101st step) the scan ends and the counter is reset.
		if (isSkyEyeOn && skyEyeCounter >= 0) {
			if (playerBattery.isDischarged || skyEyeCounter <= 0 || playerLife.isDead) {
				setGear3(false);
				skyEyeCounter = 100;
				return;
			}
			playerBattery.DischargeBatt(PlayerBatteryGuageScript.DISCHARGE_SKYEYE);
			if (skyEyeCounter == 2) {
				MarkAllEnemies();
			}
			skyEyeCounter --;

		}
	}

	public void setGear1(bool active){
		if (active == true) {
			if (lightEffect.activeInHierarchy == false) {
				// A discharged battery blocks turning the gear on only for non-AI players.
				if (playerBattery.isDischarged && !playerLife.isAI) {
					GameDataScript.gearSetting.isOn = false;
					gears4_offLight.SetActive (true);
					return;
				}
				lightEffect.SetActive (true);
				playerSounds.PlayGearChange ();
				electricEffect.particleSystem.Play ();
				isSpeedRunOn = true;
			}
		} else {
			if (lightEffect.activeInHierarchy == true) {
				lightEffect.SetActive (false);
				playerSounds.PlayGearChange ();
				electricEffect.particleSystem.Play ();
				isSpeedRunOn = false;
				if (!playerLife.isAI) {
					GameDataScript.gearSetting.isOn = false;
					gears4_offLight.SetActive (true);
				}
			}
		}
	}
	
	public void setGear2(bool active){ 
		if (active == true) {
			// The skin's active state, not isHealOn, decides whether gear 2 counts as on.
			if (dragonSkin.activeInHierarchy == false) 
			{
				if (playerBattery.isDischarged && !playerLife.isAI) {
					GameDataScript.gearSetting.isOn = false;
					gears4_offLight.SetActive (true);
					return;
				}
				// Heals 1 life per physics step until full, discharged or dead.
				dragonHeal(1.0f);
				dragonSkin.SetActive(true);
				playerSounds.PlayGearChange ();
				electricEffect.particleSystem.Play ();
			}
		} 
		else 
		{
			if (dragonSkin.activeInHierarchy == true) 
			{
				dragonHealStop();
				dragonSkin.SetActive(false);
				playerSounds.PlayGearChange ();
				electricEffect.particleSystem.Play ();
				if (!playerLife.isAI) {
					GameDataScript.gearSetting.isOn = false;
					gears4_offLight.SetActive (true);
				}
			}
		}
	}
	
	public void setGear3(bool active){
		// Unlike gears 1 and 2, this checks neither the battery nor whether the scan is already
		// running.
		if (active) {
			isSkyEyeOn = true;
			playerSounds.PlaySkyEyeEffect ();
		} else {
			isSkyEyeOn = false;
			skyEyeCounter = 20;
			GameDataScript.gearSetting.isOn = false;
			gears4_offLight.SetActive (true);
		}
	}

	public void gearActivate(bool active) {
		// States are tested in order; a state matching none of the three does nothing.
		if (GameDataScript.gearSetting.getState () == GearSetting.GEAR1) {
			setGear1(active);
			return;
		}
		if (GameDataScript.gearSetting.getState () == GearSetting.GEAR2) {
			setGear2(active);
			return;
		}
		if (GameDataScript.gearSetting.getState () == GearSetting.GEAR3) {
			setGear3(active);
			return;
		}
	}
	
	public void dragonHeal(float value)
	{
      isHealOn = true;
	  healFactor = value;
	}
	
	public void dragonHealStop(){
		isHealOn = false;
	}

	public void MarkAllEnemies(){
		GameObject[] GOS = GameObject.FindGameObjectsWithTag("Body");
		foreach (GameObject GO in GOS) {
			LifeScript life = GO.GetComponent<LifeScript> ();
			// Only living, awake objects tagged "Body" whose names contain "AI_Enemy" get a
			// marker. It is placed 3.5 units above them and parented so it follows them.
			if (!life.isDead && !life.isSleeping && GO.name.Contains ("AI_Enemy")) {
				Vector3 pos = new Vector3(GO.transform.position.x, GO.transform.position.y + 3.5f, GO.transform.position.z);
				ParticleSystem newAlertEffect = Instantiate (positionMarkPrefab, pos, Quaternion.identity) as ParticleSystem;
				newAlertEffect.transform.parent = GO.transform;
			}
		}
	}
}
