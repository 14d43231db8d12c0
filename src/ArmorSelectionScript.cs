using UnityEngine;

/// <summary>
/// The player's armour: 1 heavy, 2 sphere armour, 3 stealth camo. Armour 2 and 3 drain the
/// battery while on.
/// </summary>
public class ArmorSelectionScript : MonoBehaviour {
	public GameObject sphereArmor;

	GameObject gears3_offLight;

	PlayerTexturesScript playerTextures;
	PlayerBatteryGuageScript playerBattery;
	PlayerSFXScript playerSounds;
	LifeScript playerLife;
	bool isSphereArmorOn;
	bool isStealthCamoOn;

	void Awake() {
		playerTextures = GameObject.Find (name + "/texture").GetComponent<PlayerTexturesScript>();
		playerSounds = GetComponent<PlayerSFXScript> ();
		playerBattery = GetComponent<PlayerBatteryGuageScript> ();
		playerLife = GetComponent<LifeScript> ();
		gears3_offLight = GameObject.Find("/HUDCamera/gearsPanel/gearsPanel3/onoff_light_red");
	}

	// Use this for initialization
	void Start () {
		sphereArmor.SetActive(false);
	}

	void FixedUpdate () {
		// As with the special gear, only the human player's armour drains the battery.
		if (playerLife.isAI) {
			return;
		}
		if (isSphereArmorOn) {
			if (playerBattery.isDischarged || playerLife.isDead) {
				setArmor2(false);
			} else {
				playerBattery.DischargeBatt(PlayerBatteryGuageScript.DISCHARGE_SPHEREARMOR);
			}
		}
		if (isStealthCamoOn) {
			if (playerBattery.isDischarged || playerLife.isDead) {
				setArmor3(false);
			} else {
				playerBattery.DischargeBatt(PlayerBatteryGuageScript.DISCHARGE_STEALTHCAMO);
			}
		}
	}

	/// <summary>
	/// Heavy armour works through its armour value alone; choosing it ends the other two.
	/// </summary>
	public void setArmor1(bool active) {
		if (active) {
			switchSphereArmor(false);
			switchStealthCamo(false);
		}
	}

	public void setArmor2(bool active) {
		if (active && isBatteryEmpty()) return;
		if (switchSphereArmor(active) && !active) {
			armorOff();
		}
	}

	public void setArmor3(bool active) {
		if (active && isBatteryEmpty()) return;
		if (switchStealthCamo(active) && !active) {
			armorOff();
		}
	}

	/// <summary>
	/// Armour states 1 to 3 map to setArmor1 to setArmor3. Any other state does nothing.
	/// </summary>
	public void armorActivate(bool active) {
		if (GameDataScript.armorSetting.getState () == GearSetting.GEAR1) {
			setArmor1(active);
			return;
		}
		if (GameDataScript.armorSetting.getState () == GearSetting.GEAR2) {
			setArmor2(active);
			return;
		}
		if (GameDataScript.armorSetting.getState () == GearSetting.GEAR3) {
			setArmor3(active);
			return;
		}
	}

	/// <summary>
	/// A discharged battery keeps the human player's armour off and lights the off indicator.
	/// </summary>
	bool isBatteryEmpty() {
		if (playerBattery.isDischarged && !playerLife.isAI) {
			armorOff();
			return true;
		}
		return false;
	}

	void armorOff() {
		if (!playerLife.isAI) {
			GameDataScript.armorSetting.isOn = false;
			gears3_offLight.SetActive (true);
		}
	}

	// Each returns true when the armour changed, so repeated calls play no sound.
	bool switchSphereArmor(bool active) {
		if (isSphereArmorOn == active) return false;
		isSphereArmorOn = active;
		sphereArmor.SetActive(active);
		playerSounds.PlayGearChange ();
		return true;
	}

	bool switchStealthCamo(bool active) {
		if (isStealthCamoOn == active) return false;
		isStealthCamoOn = active;
		playerLife.isStealth = active;
		if (active) {
			playerTextures.setStealthON();
		} else {
			playerTextures.setStealthOFF();
		}
		playerSounds.PlayGearChange ();
		return true;
	}
}
