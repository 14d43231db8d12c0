/*
 * Drives one button of the in-game gear panel, and the GameObject's name decides whether it acts
 * as a gun, bullet, armor or gear button. At start it adapts the armor buttons to the base armor
 * level from GameDataScript, and the buttons_Gun1 object clears every shared on flag. A click
 * while the panel is slid out (local x at most 4.8) picks a variant in the static GameDataScript
 * settings, moves this button to the first slot and slides the panel in. A click while it is in
 * toggles the category on or off. Each change goes to the selection scripts on MainPlayer and
 * shows in offLight.
 */
using UnityEngine;

public class GunGearsScript : MonoBehaviour {

	public GameObject button2;
	public GameObject button3;

	public GameObject gearPanel;
	public GameObject offLight;
	
	// Bullet Special 
	public GameObject bulletSP1_panel;
	public GameObject bulletSP2_panel;
	public GameObject bulletSP3_panel;
	
	public GameObject bulletSP1_offLight;
	public GameObject bulletSP2_offLight;
	public GameObject bulletSP3_offLight;	
	GameObject bulletSP3_onLight;
	public static bool isSpecialBulletsOn;

	public static bool isManualAim = false; 
	
	private tk2dUIItem uiButtonItem;
	GunSelectionScript gunSelection;
	ArmorSelectionScript armorSelection;
	SGearSelectionScript sGearSelection;
	// Use this for initialization
	void Awake() {
		// Awake runs before OnEnable, so this is set before the handlers are attached to it.
		uiButtonItem = gameObject.GetComponent<tk2dUIItem>();
		// Clicked relies on these, so an object named MainPlayer carrying all three scripts must
		// exist when this button wakes.
		gunSelection = GameObject.Find("MainPlayer").GetComponent<GunSelectionScript>();
		armorSelection = GameObject.Find("MainPlayer").GetComponent<ArmorSelectionScript>();
		sGearSelection = GameObject.Find("MainPlayer").GetComponent<SGearSelectionScript>();
	}	
	
	void Start () {
		// The base armor level decides which armor button is shown and which starts in the first
		// slot; levels 0 to 3 are handled below.
		int selectedLevel = GameDataScript.getSelectedBaseArmor();

		// At level 0 or 1, the armor0 and armor1 buttons show neither the green light found by its
		// scene path nor their own red offLight.
		if(selectedLevel <= 1){
			if(name.Equals("buttons_Armor0") || name.Equals("buttons_Armor1")){
				GameObject armorOnLight = GameObject.Find("/HUDCamera/gearsPanel/gearsPanel3/onoff_light_green") ;
				if(armorOnLight != null ){
					armorOnLight.SetActive(false);								
				}
				offLight.SetActive(false);
			}
		}

		// At level 0 armor1 stays visible but loses its collider, so it cannot be clicked; at any
		// higher level the armor0 button is deactivated.
		if(name.Equals("buttons_Armor1") && selectedLevel ==0){
			collider.enabled = false;
		}		
		if(name.Equals("buttons_Armor0") && selectedLevel >0){
			gameObject.SetActive(false);
		}

		// The button matching the level records its variant in armorSetting and moves to the first
		// slot. Level 1 starts with armor on and its collider off; levels 2 and 3 start with armor
		// off and the red light lit.
		if(name.Equals("buttons_Armor1") && selectedLevel ==1){
			collider.enabled = false;
			GameDataScript.armorSetting.setState(GearSetting.GEAR1);
			GameDataScript.armorSetting.isOn = true;
			repositionButtons();
		}else if(name.Equals("buttons_Armor2") && selectedLevel ==2){	
			GameDataScript.armorSetting.setState(GearSetting.GEAR2);
			GameDataScript.armorSetting.isOn = false;
			offLight.SetActive(true);	
			repositionButtons();
		}else if(name.Equals("buttons_Armor3") && selectedLevel ==3){	
			GameDataScript.armorSetting.setState(GearSetting.GEAR3);
			GameDataScript.armorSetting.isOn = false;
			offLight.SetActive(true);
			repositionButtons();
		}

		// Only the buttons_Gun1 object clears the on flag of every shared setting, so each
		// category starts switched off.
		if (name.Equals ("buttons_Gun1")) {
			GameDataScript.gunSetting.isOn = false;
			GameDataScript.gun1bulletSetting.isOn = false;
			GameDataScript.gun2bulletSetting.isOn = false;
			GameDataScript.gun3bulletSetting.isOn = false;
			GameDataScript.armorSetting.isOn = false;
			GameDataScript.gearSetting.isOn = false;
		}

	}
	void repositionButtons()
	{
		// Fixed slots 0.6 apart along x: this button first at -0.98, then button2 at -0.38 and
		// button3 at 0.22.
		transform.localPosition = new Vector3(-0.98f,0.0f,-0.1f);
		button2.transform.localPosition = new Vector3(-0.38f,0.0f,-0.1f);
		button3.transform.localPosition = new Vector3(0.22f,0.0f,-0.1f);
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	void OnEnable()
	{
		// Paired with the removal in OnDisable to keep exactly one subscription while enabled.
		uiButtonItem.OnDown+= ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}	

	void ButtonDown()
	{		 
	}
	
	void Clicked (tk2dUIItem clickedUIItem)
	{			 	

		// 4.8 separates the slid-out panel (opened to 3.7 by GearPanelSlideScript) from the closed
		// one at 4.95. Out means pick a variant; in means toggle the current category.
		if (gearPanel.transform.localPosition.x <= 4.8f) 
		{ 						

			if(name.Equals("buttons_Gun1") )
			{					
				// Gun buttons set the active gun and show only that gun's special-bullet panel,
				// lighting its red offLight when that gun's bullets are off.
				GameDataScript.gunSetting.setState(GearSetting.GEAR1);					
				bulletSP1_offLight.SetActive(!GameDataScript.gun1bulletSetting.isOn  );
				bulletSP1_panel.SetActive(true);
			    bulletSP2_panel.SetActive(false);
			    bulletSP3_panel.SetActive(false);	

				gunSelection.setGunModels();
				

			}else if(name.Equals("buttons_Gun2"))
			{				
				GameDataScript.gunSetting.setState(GearSetting.GEAR2);				
				bulletSP2_offLight.SetActive(!GameDataScript.gun2bulletSetting.isOn  );
				
			    bulletSP1_panel.SetActive(false);
			    bulletSP2_panel.SetActive(true);
			    bulletSP3_panel.SetActive(false);

				gunSelection.setGunModels();
				
			}else if(name.Equals("buttons_Gun3"))
			{				
				GameDataScript.gunSetting.setState(GearSetting.GEAR3);				
				bulletSP3_offLight.SetActive(!GameDataScript.gun3bulletSetting.isOn);				
				
			    bulletSP1_panel.SetActive(false);
			    bulletSP2_panel.SetActive(false);
			    bulletSP3_panel.SetActive(true);

				gunSelection.setGunModels();
			}
 				
			if( name.Equals("buttons_Gun1_Bullet1") ){					
				// Bullet buttons pick a variant and switch that gun's bullets on; only gun 1's
				// choice is passed on to setGun1_Accessory.
				GameDataScript.gun1bulletSetting.setState(GearSetting.GEAR1);
				GameDataScript.gun1bulletSetting.isOn = true;
				offLight.SetActive(false);				
				gunSelection.setGun1_Accessory();
			}
			else if( name.Equals("buttons_Gun1_Bullet2") ){
				GameDataScript.gun1bulletSetting.setState(GearSetting.GEAR2);
				GameDataScript.gun1bulletSetting.isOn = true;
				offLight.SetActive(false);	
				gunSelection.setGun1_Accessory();	
			}
			else if( name.Equals("buttons_Gun1_Bullet3") ){
				GameDataScript.gun1bulletSetting.setState(GearSetting.GEAR3);
				GameDataScript.gun1bulletSetting.isOn = true;
				offLight.SetActive(false);		
				gunSelection.setGun1_Accessory();		
			}

			if( name.Equals("buttons_Gun2_Bullet1") ){
				GameDataScript.gun2bulletSetting.setState(GearSetting.GEAR1);
				GameDataScript.gun2bulletSetting.isOn = true;
				offLight.SetActive(false);				
			}
			else if( name.Equals("buttons_Gun2_Bullet2") ){
				GameDataScript.gun2bulletSetting.setState(GearSetting.GEAR2);
				GameDataScript.gun2bulletSetting.isOn = true;
				offLight.SetActive(false);	
			}
			else if( name.Equals("buttons_Gun2_Bullet3") ){
				GameDataScript.gun2bulletSetting.setState(GearSetting.GEAR3);
				GameDataScript.gun2bulletSetting.isOn = true;
				offLight.SetActive(false);
			}
	
			if( name.Equals("buttons_Gun3_Bullet1") ){
				GameDataScript.gun3bulletSetting.setState(GearSetting.GEAR1);
				GameDataScript.gun3bulletSetting.isOn = true;
				offLight.SetActive(false);
			}
			else if( name.Equals("buttons_Gun3_Bullet2") ){
				GameDataScript.gun3bulletSetting.setState(GearSetting.GEAR2);
				GameDataScript.gun3bulletSetting.isOn = true;
				offLight.SetActive(false);	
			}
			else if( name.Equals("buttons_Gun3_Bullet3") ){
				GameDataScript.gun3bulletSetting.setState(GearSetting.GEAR3);
				GameDataScript.gun3bulletSetting.isOn = true;
				offLight.SetActive(false);		
			}			

			//Armor 
			if( name.Equals("buttons_Armor1") ){										
				// Armor and gear buttons also switch their category on and apply the chosen
				// variant on MainPlayer.
				GameDataScript.armorSetting.setState(GearSetting.GEAR1);
				GameDataScript.armorSetting.isOn = true;
				offLight.SetActive(false);	
				armorSelection.setArmor1(true);			
			}
			else if( name.Equals("buttons_Armor2") ){									
				GameDataScript.armorSetting.setState(GearSetting.GEAR2);
				GameDataScript.armorSetting.isOn = true;
				offLight.SetActive(false);	
				armorSelection.setArmor2(true);		
			}
			else if( name.Equals("buttons_Armor3") ){
				GameDataScript.armorSetting.setState(GearSetting.GEAR3);
				GameDataScript.armorSetting.isOn = true;
				offLight.SetActive(false);		
				armorSelection.setArmor3(true);	
			}
			
			//Gears
			if( name.Equals("buttons_Gear1") ){
				GameDataScript.gearSetting.setState(GearSetting.GEAR1);
				GameDataScript.gearSetting.isOn = true;
				offLight.SetActive(false);
				sGearSelection.setGear1(true);			
			}else if( name.Equals("buttons_Gear2") ){
				GameDataScript.gearSetting.setState(GearSetting.GEAR2);
				GameDataScript.gearSetting.isOn = true;
				offLight.SetActive(false);
				sGearSelection.setGear2(true);
			}else if( name.Equals("buttons_Gear3") ){
				GameDataScript.gearSetting.setState(GearSetting.GEAR3);
				GameDataScript.gearSetting.isOn = true;
				offLight.SetActive(false);
				sGearSelection.setGear3(true);				
			}


			// -0.98 is assigned exactly, so this exact comparison skips the shuffle when the
			// button already holds the first slot.
			if(transform.localPosition.x != -0.98f) 
			{
				// offset_val stays 0. When button2 is inactive, offset_val2 pulls button3 back by
				// 0.6 to -0.38, into button2's slot, so no gap is left.
				float offset_val = 0f;
				float offset_val2 = 0f;
				if(!button2.activeInHierarchy)
				{
					offset_val2 = 0.6f;
				}
				transform.localPosition = new Vector3(-0.98f,0.0f,-0.1f);
				button2.transform.localPosition = new Vector3(-0.38f - offset_val,0.0f,-0.1f);
				button3.transform.localPosition = new Vector3(0.22f -offset_val - offset_val2,0.0f,-0.1f);
			}

			// Slides the panel back in after every pick, whichever button was clicked.
			iTween.MoveTo (gearPanel.gameObject, iTween.Hash ("x", 4.95f, "islocal", true, "ignoretimescale", true));
		} 
		else 
		{
			// Panel in: each click flips the category's isOn flag, and offLight is lit exactly
			// when the flag ends up false.
			if (name.Equals ("buttons_Gun1") || name.Equals ("buttons_Gun2") || name.Equals ("buttons_Gun3") ) {		
				if (GameDataScript.gunSetting.isOn) {
					GameDataScript.gunSetting.isOn = false;
					offLight.SetActive (true);									
				} else {
					GameDataScript.gunSetting.isOn = true;
					offLight.SetActive (false);					
				}
			}

			if (name.Equals ("buttons_Gun1_Bullet1") || name.Equals ("buttons_Gun1_Bullet2") || name.Equals ("buttons_Gun1_Bullet3") ) {		
				if (GameDataScript.gun1bulletSetting.isOn) {
					GameDataScript.gun1bulletSetting.isOn = false;
					offLight.SetActive (true);
				} else {
					GameDataScript.gun1bulletSetting.isOn = true;
					offLight.SetActive (false);
				}
				// Only gun 1's bullet toggle is passed on to MainPlayer.
				gunSelection.setGun1_Accessory();
			}
 
			if (name.Equals ("buttons_Gun2_Bullet1") || name.Equals ("buttons_Gun2_Bullet2") || name.Equals ("buttons_Gun2_Bullet3") ) {		
				if (GameDataScript.gun2bulletSetting.isOn) {
					GameDataScript.gun2bulletSetting.isOn = false;
					offLight.SetActive (true);
				} else {
					GameDataScript.gun2bulletSetting.isOn = true;
					offLight.SetActive (false);
				}
			}
 
			if (name.Equals ("buttons_Gun3_Bullet1") || name.Equals ("buttons_Gun3_Bullet2") || name.Equals ("buttons_Gun3_Bullet3") ) {		
				if (GameDataScript.gun3bulletSetting.isOn) {
					GameDataScript.gun3bulletSetting.isOn = false;
					offLight.SetActive (true);
				} else {
					GameDataScript.gun3bulletSetting.isOn = true;
					offLight.SetActive (false);
				}
			}

			if (name.Equals ("buttons_Armor1") || name.Equals ("buttons_Armor2") || name.Equals ("buttons_Armor3") ) {		
				// Armor and gear toggles also switch the worn item on or off on MainPlayer.
				if (GameDataScript.armorSetting.isOn) {
					offLight.SetActive (true);
					GameDataScript.armorSetting.isOn = false;
					armorSelection.armorActivate(false);
					
				} else {
					offLight.SetActive (false);
					GameDataScript.armorSetting.isOn = true;
					armorSelection.armorActivate(true);
				}
			}
			
			if (name.Equals ("buttons_Gear1") || name.Equals ("buttons_Gear2")  || name.Equals ("buttons_Gear3") ) {		
				if (GameDataScript.gearSetting.isOn) {
					GameDataScript.gearSetting.isOn = false;
					offLight.SetActive (true);
					sGearSelection.gearActivate(false);
					
				} else {
					GameDataScript.gearSetting.isOn = true;
					offLight.SetActive (false);
					sGearSelection.gearActivate(true);
				}
			}

		}


		
	}

	void OnDisable()
	{
		// Removes what OnEnable added, so a disabled button ignores clicks.
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;  
	}
	
	public void SetBulletsLightRed()
	{				
		// Lights the red offLight only on the gun 3 bullet buttons and leaves gun3bulletSetting's
		// flag unchanged.
		if (name.Equals ("buttons_Gun3_Bullet1") || name.Equals ("buttons_Gun3_Bullet2") || name.Equals ("buttons_Gun3_Bullet3") ) {		
			offLight.SetActive (true);
			Debug.Log("SetBulletsLightRed");
		}
	}

}
