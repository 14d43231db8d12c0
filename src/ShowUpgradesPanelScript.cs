/*
 * Slides the weapon upgrades pane up or down when this button is clicked, first moving the weapon
 * equip and ammo panes off to the left if either is showing, so they do not stay over it. On the
 * "Training_4" mission with a recorded clear time of zero, Start opens the pane once without a
 * click. Pane references come from absolute paths in Awake, which runs before Start and OnEnable.
 */
using UnityEngine;

public class ShowUpgradesPanelScript : MonoBehaviour {

	private Transform	weaponsUpgradePane;
	private Transform 	weaponsEquipPane;
	private Transform 	ammoGetPane;
	
	private tk2dUIItem 			uiButtonItem;
		
	[HideInInspector]
	public 	bool	isOnSlot;
	
	// Use this for initialization
	void Awake ()
	{
		uiButtonItem	= this.gameObject.GetComponent<tk2dUIItem>();
		weaponsUpgradePane	= GameObject.Find("/Main Camera/HUDCamera/WeaponsUpgrades").transform;
		ammoGetPane		= GameObject.Find("/Main Camera/HUDCamera/AmmoSelection").transform;
		weaponsEquipPane	= GameObject.Find("/Main Camera/HUDCamera/WeaponsSelection").transform;
	}

	// Use this for initialization
	void Start ()
	{
		if( GameDataScript.selectedMissionString.Equals("Training_4") )
		{
			float missionTime = GameDataScript.getMissionClearTime( GameDataScript.selectedChapterString, GameDataScript.selectedMissionString);
			if( missionTime==0 )
			{
					showHideUpgradePanel();
			}	
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnEnable()
	{
		uiButtonItem.OnDown 			+= ButtonDown;
		uiButtonItem.OnClickUIItem 	+= Clicked;
	}
	

	void ButtonDown()
	{
	}
	
	
	void Clicked (tk2dUIItem clickedUIItem)
	{
		showHideUpgradePanel();
	}
	
	
	void OnDisable()
	{
		uiButtonItem.OnDown 			-= ButtonDown;
		uiButtonItem.OnClickUIItem 	-= Clicked;
	}
	
	void showHideUpgradePanel()
	{
			if( weaponsEquipPane.position.x>-3.2 )
			{
				iTween.MoveTo(weaponsEquipPane.gameObject, iTween.Hash("x",-7.6,"islocal",true, "ignoretimescale",true));
			}
			if( ammoGetPane.position.x>-3.2 )
			{
				iTween.MoveTo(ammoGetPane.gameObject, iTween.Hash("x",-7.6,"islocal",true, "ignoretimescale",true));
			}
			
		

		// Below y -2 counts as hidden: from -6 the pane rises to 0, and from 0 (or anything at or
		// above -2) it drops to -6.
		if( weaponsUpgradePane.position.y < -2)
		{
			iTween.MoveTo(weaponsUpgradePane.gameObject, iTween.Hash("y",0,"islocal",true, "ignoretimescale",true));
		}
		else
		{
			iTween.MoveTo(weaponsUpgradePane.gameObject, iTween.Hash("y",-6,"islocal",true, "ignoretimescale",true));
		}
	
		tk2dUISoundItem buttonSound = this.gameObject.GetComponent<tk2dUISoundItem>();
			buttonSound.playSoundUp();	
	}
}
