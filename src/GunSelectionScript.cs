/*
 * Keeps one character's visible gun model, its gun 1 accessories and, for the human player, the
 * ammo HUD in step with the shared GameDataScript state. Awake finds the HUD counters, and Start
 * picks the starting gun (from saved data for the player) and loads the stored ammo totals into
 * live per-gun counters. Update shows those counters each frame, and saveUnusedAmmo writes them
 * back. The setGun methods switch models at run time, each hiding every gun and accessory first so
 * only one gun model is left showing.
 */
using UnityEngine;

public class GunSelectionScript : MonoBehaviour {
	/// <summary>
	/// Values 1 to 4 pick a gun model and 0 shows none; for the player, Start replaces this with
	/// the saved base weapon.
	/// </summary>
	public int selectedGunIndex = 1;
	[HideInInspector] public string selectedBulletType = "00";
	public int selectedBulletIndex = 0;
	public GameObject gun1Model;
	public GameObject gun2Model;
	public GameObject gun3Model;
	public GameObject gun4Model;
	public GameObject gun1LaserModel;
	public GameObject gun1SuppModel;
	/// <summary>
	/// Same-object script whose isAI and isIdleSleeping flags decide whether saved data is loaded
	/// and whether the idle cross-fade plays.
	/// </summary>
	RpgCharachterScript character;

	tk2dTextMesh gun1BulletsText;
	tk2dTextMesh gun2BulletsText;
	tk2dTextMesh shotGunBulletsText;
	tk2dTextMesh tranqGunBulletsText;

	// Use this for initialization
	void Awake () {
		// The gear settings are made once, here, before any script's Start reads them.
		GameDataScript.initGearSettings();
		// The HUD counters are looked up only outside CharacterScene; in that scene they stay
		// null.
		if (!Application.loadedLevelName.Equals("CharacterScene")) {
			gun1BulletsText = GameObject.Find ("/HUDCamera/gearsPanel/gearsPanel1/buttons_Gun1/gun1BulletsCount").GetComponent<tk2dTextMesh> ();
			gun2BulletsText = GameObject.Find ("/HUDCamera/gearsPanel/gearsPanel1/buttons_Gun2/gun2BulletsCount").GetComponent<tk2dTextMesh> ();
			shotGunBulletsText = GameObject.Find ("/HUDCamera/gearsPanel/gearsPanel1/buttons_Gun3/gun3BulletsCount").GetComponent<tk2dTextMesh> ();
			tranqGunBulletsText = GameObject.Find ("/HUDCamera/gearsPanel/gearsPanel2_B1/buttons_Gun1_Bullet1/gun1bulletsCount").GetComponent<tk2dTextMesh> ();
		}
		character = this.GetComponent<RpgCharachterScript> ();
	}

	void Start () {
		// Built from the inspector values before the player's index is replaced below, so gun 1
		// with bullet 0 gives "10".
		selectedBulletType = selectedGunIndex.ToString() + selectedBulletIndex.ToString();

		if (!character.isAI) {
			// Only the human player reads the saved base weapon and pushes it into gunSetting, so
			// later setGunModels calls agree with it.
			selectedGunIndex = GameDataScript.setBaseWeapon();
			GameDataScript.gunSetting.setState(selectedGunIndex);	
		}

		// Each branch switches only when its model isn't already active, and unlike setGun1 it
		// leaves the gun 1 accessories hidden; the shotgun uses its own idle clip.
		if (selectedGunIndex == 0) {
			deactivateOtherGunModels();
		}
		else if (selectedGunIndex == 1) {
			if (!gun1Model.activeInHierarchy) {
				deactivateOtherGunModels();
				gun1Model.SetActive(true);
				if (!character.isIdleSleeping) this.animation.CrossFade("Idle01");
			}
		} 
		else if (selectedGunIndex == 2) {
			if (!gun2Model.activeInHierarchy) {
				deactivateOtherGunModels();
				gun2Model.SetActive(true);
				if (!character.isIdleSleeping) this.animation.CrossFade("Idle01");
			}
		} 
		else if (selectedGunIndex == 3) {
			if (!gun3Model.activeInHierarchy) {
				deactivateOtherGunModels();
				gun3Model.SetActive(true);
				if (!character.isIdleSleeping) this.animation.CrossFade("Fire_Idle01_G");
			}
		} 
		else if (selectedGunIndex == 4) {
			// Gun 4 is optional on a character, so a null model makes this branch do nothing.
			if (gun4Model != null) {
				if (!gun4Model.activeInHierarchy) {
					deactivateOtherGunModels();
					gun4Model.SetActive(true);
					if (!character.isIdleSleeping) this.animation.CrossFade("Idle01");
				}
			}
		}

		if (!character.isAI) {
			// Copies the stored totals into the live counters that Update displays and
			// saveUnusedAmmo writes back.
			GameDataScript.gun1bulletSetting.remainingTranq = GameDataScript.getGUN1_Tranq_TotalAmmo();
			GameDataScript.gun1bulletSetting.remainingBullets = GameDataScript.getGUN1_TotalAmmo();
			GameDataScript.gun2bulletSetting.remainingBullets = GameDataScript.getGUN2_TotalAmmo();
			GameDataScript.gun3bulletSetting.remainingBullets = GameDataScript.getGUN3_TotalAmmo();
			GameDataScript.gearRemainingBomb = GameDataScript.getTotalBombs();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Only the object named MainPlayer drives the HUD text.
		if (this.name.Equals("MainPlayer") && !character.isAI) {
			gun1BulletsText.text = GameDataScript.gun1bulletSetting.remainingBullets.ToString();
			tranqGunBulletsText.text = GameDataScript.gun1bulletSetting.remainingTranq.ToString();
			gun2BulletsText.text = GameDataScript.gun2bulletSetting.remainingBullets.ToString();
			shotGunBulletsText.text = GameDataScript.gun3bulletSetting.remainingBullets.ToString();
		}
	}

	/// <summary>
	/// Persists the live counters, bombs included, undoing the load at the end of Start.
	/// </summary>
	public void saveUnusedAmmo() {
		GameDataScript.setGUN1_TotalAmmo(GameDataScript.gun1bulletSetting.remainingBullets);
		GameDataScript.setGUN1_Tranq_TotalAmmo(GameDataScript.gun1bulletSetting.remainingTranq);
		GameDataScript.setGUN2_TotalAmmo(GameDataScript.gun2bulletSetting.remainingBullets);
		GameDataScript.setGUN3_TotalAmmo(GameDataScript.gun3bulletSetting.remainingBullets);
		GameDataScript.setTotalBombs(GameDataScript.gearRemainingBomb);
	}

	public void setGunModels() {
		// Maps the shared gun state GEAR1 to GEAR3 onto guns 1 to 3; any other state, or a gun
		// already shown, leaves the models as they are.
		if (GameDataScript.gunSetting.getState() == GearSetting.GEAR1) {
			if (!gun1Model.activeInHierarchy) {
				setGun1();
			}
		}
		else if (GameDataScript.gunSetting.getState() == GearSetting.GEAR2) {
			if (!gun2Model.activeInHierarchy) {
				setGun2();
			}
		}
		else if (GameDataScript.gunSetting.getState() == GearSetting.GEAR3) {
			if (!gun3Model.activeInHierarchy) {
				setGun3();
			}
		}
	}

	public void setGun1_Accessory() {
		// GEAR1 shows only the suppressor, GEAR2 shows the laser together with the suppressor, and
		// GEAR3 or isOn false shows neither; any other state with isOn true changes nothing.
		if (GameDataScript.gun1bulletSetting.getState() == GearSetting.GEAR1 && GameDataScript.gun1bulletSetting.isOn == true) {
			// Re-applied when the suppressor is hidden or the laser is still up, as after going
			// from GEAR2 back to GEAR1.
			if (!gun1SuppModel.activeInHierarchy || gun1LaserModel.activeInHierarchy) {
				deactivateGun1Accs();
				gun1SuppModel.SetActive(true);
			}
		}
		else if (GameDataScript.gun1bulletSetting.getState() == GearSetting.GEAR2 && GameDataScript.gun1bulletSetting.isOn == true) {
			if (!gun1LaserModel.activeInHierarchy) {
				deactivateGun1Accs();
				gun1LaserModel.SetActive(true);
				gun1SuppModel.SetActive(true);
			}
		}
		else if (GameDataScript.gun1bulletSetting.getState() == GearSetting.GEAR3 || GameDataScript.gun1bulletSetting.isOn == false) {
			deactivateGun1Accs();
		}
	}

	public void setGun1() {
		selectedGunIndex = 1;
		deactivateOtherGunModels();
		gun1Model.SetActive(true);
		// Must come after the model swap, because deactivateOtherGunModels also hides the
		// accessories.
		setGun1_Accessory();
		if (!character.isIdleSleeping) this.animation.CrossFade("Idle01");
	}

	public void setGun2() {
		selectedGunIndex = 2;
		deactivateOtherGunModels();
		gun2Model.SetActive(true);
		if (!character.isIdleSleeping) this.animation.CrossFade("Idle01");
	}

	public void setGun3() {
		selectedGunIndex = 3;
		deactivateOtherGunModels();
		gun3Model.SetActive(true);
		if (!character.isIdleSleeping) this.animation.CrossFade("Fire_Idle01_G");
	}

	/// <summary>
	/// Hides every gun model and both gun 1 accessories; gun4Model may be null.
	/// </summary>
	void deactivateOtherGunModels() {
		if (gun1Model.activeInHierarchy) gun1Model.SetActive(false);
		if (gun2Model.activeInHierarchy) gun2Model.SetActive(false);
		if (gun3Model.activeInHierarchy) gun3Model.SetActive(false);
		if (gun4Model != null) {
			if (gun4Model.activeInHierarchy) gun4Model.SetActive(false);
		}
		if (gun1LaserModel.activeInHierarchy) gun1LaserModel.SetActive(false);
		if (gun1SuppModel.activeInHierarchy) gun1SuppModel.SetActive(false);
	}

	void deactivateGun1Accs() {
		if (gun1LaserModel.activeInHierarchy) gun1LaserModel.SetActive(false);
		if (gun1SuppModel.activeInHierarchy) gun1SuppModel.SetActive(false);
	}

}
