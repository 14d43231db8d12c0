/*
 * Forwards a click to the player model's gun selection, choosing the first, second or third gun
 * from this GameObject's name. Names other than the three listed do nothing.
 */
using UnityEngine;

public class SpecialGearsButtonScript : MonoBehaviour {

	public tk2dUIItem			uiButtonItem;
	public GameObject			playerModel;
	
	private GunSelectionScript	gunSelection;
	
	
	// Use this for initialization
	void Start ()
	{
		// Taken in Start, so playerModel must be assigned in the Inspector before the first click.
		gunSelection = playerModel.GetComponent<GunSelectionScript>();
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
		if( this.name.Equals("buttons_Gun1") )
		{
			gunSelection.setGun1();
		}
		else if( this.name.Equals("buttons_Gun2") )
		{
			gunSelection.setGun2();
		}
		else if( this.name.Equals("buttons_Gun3") )
		{
			gunSelection.setGun3();
		}
	}
	
	
	void OnDisable()
	{
		uiButtonItem.OnDown 			-= ButtonDown;
		uiButtonItem.OnClickUIItem 	-= Clicked;
	}
}
