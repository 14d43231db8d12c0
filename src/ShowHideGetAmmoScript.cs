/*
 * Toggles the ammo selection pane in or out of view when this button is clicked, and moves the
 * weapons selection pane away if it is showing. The iTween moves ignore the time scale, so they
 * still animate while the game's time scale is zero. Both panes are found once in Awake by
 * absolute hierarchy path.
 */
using UnityEngine;

public class ShowHideGetAmmoScript : MonoBehaviour {

	private Transform	getAmmoPane;
	private Transform 	equipWeaponsPane;
	private tk2dUIItem 			uiButtonItem;
		
	[HideInInspector]
	public 	bool	isOnSlot;
	
	// Use this for initialization
	void Awake ()
	{
		uiButtonItem	= this.gameObject.GetComponent<tk2dUIItem>();
		getAmmoPane		= GameObject.Find("/Main Camera/HUDCamera/AmmoSelection").transform;
		equipWeaponsPane= GameObject.Find("/Main Camera/HUDCamera/WeaponsSelection").transform;
	}

	// Use this for initialization
	void Start ()
	{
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
		// The -3.2 threshold sits between the two resting x values: a pane at -3.1 moves out to
		// -7.6, and one at -7.6 moves back to -3.1. At exactly -3.2 neither branch runs.
		if( getAmmoPane.position.x>-3.2 )
		{
			iTween.MoveTo(getAmmoPane.gameObject, iTween.Hash("x",-7.6,"islocal",true, "ignoretimescale",true));
		}
		else if( getAmmoPane.position.x<-3.2 )
		{
			iTween.MoveTo(getAmmoPane.gameObject, iTween.Hash("x",-3.1,"islocal",true, "ignoretimescale",true));
		}
		
		// Close the weapons setup panel
		if( equipWeaponsPane.position.x>-3.2 )
		{
			iTween.MoveTo(equipWeaponsPane.gameObject, iTween.Hash("x",-7.6,"islocal",true, "ignoretimescale",true));
		}
		
			tk2dUISoundItem buttonSound = this.gameObject.GetComponent<tk2dUISoundItem>();
			buttonSound.playSoundUp();			
	}
	
	
	void OnDisable()
	{
		uiButtonItem.OnDown 			-= ButtonDown;
		uiButtonItem.OnClickUIItem 	-= Clicked;
	}
}
