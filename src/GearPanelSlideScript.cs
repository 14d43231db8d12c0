/*
 * Slides a gear panel open or closed when a tk2d UI button is clicked, using iTween to move the
 * panel's local x between 4.95 and 3.7. Opening it through the bullet, armor or gear slider button
 * also switches that category off in GameDataScript, shows gearOff and tells the matching
 * selection script on MainPlayer to drop the item.
 */
using UnityEngine;

public class GearPanelSlideScript : MonoBehaviour {

	public tk2dUIItem uiButtonItem;
	
	public GameObject gearPanel;
	public GameObject gearOff;
	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			
	}

	void OnEnable()
	{
		// Added here and removed in OnDisable, so a re-enabled object never holds duplicate
		// subscriptions.
		uiButtonItem.OnDown+= ButtonDown;
		uiButtonItem.OnClickUIItem += Clicked;
	}	
	
	void ButtonDown()
	{		 
	}
	
	void Clicked (tk2dUIItem clickedUIItem)
	{
		// Above 4.5 counts as closed, e.g. 4.95 after the close tween, so the click opens it to
		// 3.7; ignoretimescale keeps the tween moving while the time scale is zero.
		if (gearPanel.transform.localPosition.x > 4.5f) {
			iTween.MoveTo (gearPanel.gameObject, iTween.Hash ("x", 3.7f, "islocal", true, "ignoretimescale", true));

			if (name.Equals ("buttonSlideGun")) {
			} else if (name.Equals ("buttonSlideBullet")) {
					GameDataScript.gun1bulletSetting.setOff();
					GameDataScript.gun2bulletSetting.setOff();
					GameDataScript.gun3bulletSetting.setOff();
					gearOff.SetActive(true);
						
					GunSelectionScript gunBul = GameObject.Find("MainPlayer").GetComponent<GunSelectionScript>();
					gunBul.setGun1_Accessory();
				} else if (name.Equals ("buttonSlideArmor")) {	
					GameDataScript.armorSetting.setOff();
					gearOff.SetActive(true);
						
					ArmorSelectionScript armorSelScript = GameObject.Find("MainPlayer").GetComponent<ArmorSelectionScript>();
					armorSelScript.armorActivate(false);
				} else if (name.Equals ("buttonSlideGear")) {	
					GameDataScript.gearSetting.setOff();
					gearOff.SetActive(true);

					SGearSelectionScript sGearSelScript = GameObject.Find("MainPlayer").GetComponent<SGearSelectionScript>();
					sGearSelScript.gearActivate(false);
				}

		} else if (gearPanel.transform.localPosition.x < 3.9f) {
			// Below 3.9 counts as open; a click while x lies between 3.9 and 4.5, e.g. mid-tween,
			// does nothing.
			iTween.MoveTo (gearPanel.gameObject, iTween.Hash ("x", 4.95f, "islocal", true, "ignoretimescale", true));
		}

	}

	void OnDisable()
	{
		uiButtonItem.OnDown-= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;  
	}
}
