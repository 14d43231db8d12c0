/*
 * Dresses the player model. Each attire method sets the body texture, resets the tint to the 0.88
 * grey, and turns on one set of pouches and headgear through setPouchSet. Stealth mode fades the
 * body, guns and some gear to alpha 0.2 with a 0.8 grey tint. Leaving stealth restores full alpha
 * with the 0.88 tint without touching the texture. Start hides all gear and applies the red
 * attire, so the model begins with set 1.
 */
using UnityEngine;



public class PlayerTexturesScript : MonoBehaviour {

	public Texture redTexture;//	Attire1, gun Style 1
	public Texture redVestTexture;//	Attire2, gun Style 2
	public Texture camoVestTexture;//	Attire4, gun Style 4, Stealth Mode
	public Texture dragonSkinTexture;//	Attire3, gun Style 3
	
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	
	public GameObject gun1Acc1;
	public GameObject gun1Acc2;
	
	public GameObject beltHolster;
	public GameObject pouch_BackPack;
	public GameObject pouch_backBig;
	public GameObject pouch_back;
	public GameObject pouch_side;
	public GameObject pouch_frontR;
	public GameObject pouch_frontL;
	public GameObject pouch_Leg;
	
	public GameObject beret;
	public GameObject helmet;
	public GameObject stealthHelmet;
	
	private Texture baseTexture;
	
	/// <summary>
	/// Grey tint used on body and gear outside stealth; color channels run from 0 to 1, so 0.88
	/// slightly darkens the texture.
	/// </summary>
	float tColor = 0.88f;
	
	// Use this for initialization
	void Start () {
		
		pouch_BackPack.SetActive(false);
		pouch_backBig.SetActive(false);
		pouch_back.SetActive(false);
		pouch_side.SetActive(false);
		
		pouch_frontR.SetActive(false);
		pouch_frontL.SetActive(false);
		pouch_Leg.SetActive(false);
		
		beltHolster.SetActive(false);
		
		beret.SetActive(false);
		helmet.SetActive(false);
		stealthHelmet.SetActive(false);
		
		setRedAtttire();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The tColor parameter hides the field of the same name inside this method. Only the guns, gun
	/// accessories, holster, side and front pouches, and stealth helmet are tinted; back pouches,
	/// leg pouch, beret and helmet keep their color.
	/// </summary>
	public void setGunsAlpha(float alpha, float tColor){
		
		gun1.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		gun1Acc1.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		gun1Acc2.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		
		
		gun2.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		gun3.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		
		beltHolster.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		
		pouch_side.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		pouch_frontR.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		pouch_frontL.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		
		//changing color of the miniCam.
		stealthHelmet.renderer.material.color = new Color(tColor, tColor,tColor,alpha);
		
	}
	
	
	public void setRedAtttire(){
		this.gameObject.renderer.material.mainTexture = redTexture;

		this.gameObject.renderer.material.color = new Color(tColor, tColor,tColor,1);



		setPouchSet(1);
	}
	public void setRedVestAtttire(){
		this.gameObject.renderer.material.mainTexture = redVestTexture;
		this.gameObject.renderer.material.color = new Color(tColor, tColor,tColor,1);
		
		setPouchSet(2);
		
	}
	public void setDragonAtttire(){
		this.gameObject.renderer.material.mainTexture = dragonSkinTexture;
		this.gameObject.renderer.material.color = new Color(tColor,tColor,tColor,1);
		setPouchSet(3);
	}
	
	
	
	public void setCamoAtttire(){
		this.gameObject.renderer.material.mainTexture = camoVestTexture;
		this.gameObject.renderer.material.color = new Color(tColor, tColor,tColor,1);
		
		setPouchSet(4);
	}
	
	public void setStealthON(  ){
		float cColor = 0.8f;
		float stealthAlpha = 0.2f;
		gameObject.renderer.material.color = new Color(cColor, cColor, cColor, stealthAlpha);
		
		setGunsAlpha(stealthAlpha, cColor);

	}
	public void setStealthOFF( ){
		// Restores tint and alpha but not the texture, so the attire chosen before stealth stays.
		gameObject.renderer.material.color = new Color(tColor, tColor, tColor, 1);

		setGunsAlpha(1, tColor);
	}
	
	
	private void getBaseArmorTexture(int index){
		
	}
	
	
	
	private void setPouchSet(int set){
		
		// Everything is switched off first so each set starts from no gear; without this, gear
		// from the previous set would stay active.
		pouch_BackPack.SetActive(false);
		pouch_backBig.SetActive(false);
		pouch_back.SetActive(false);
		pouch_side.SetActive(false);
		
		pouch_frontR.SetActive(false);
		pouch_frontL.SetActive(false);
		pouch_Leg.SetActive(false);
		
		beltHolster.SetActive(false);
		
		beret.SetActive(false);
		helmet.SetActive(false);
		stealthHelmet.SetActive(false);
		
		// Set 1 (red): holster, big and small back pouches, leg pouch and beret. Set 2 (red vest)
		// adds the side and both front pouches and swaps the beret for the helmet. Set 3 (dragon)
		// is set 2 plus the backpack. Set 4 (camo): holster, side and front pouches, and the
		// stealth helmet. Any other value leaves all gear hidden.
		if(set == 1){
			beltHolster.SetActive(true);
			
			pouch_backBig.SetActive(true);
			pouch_back.SetActive(true);
			
			pouch_Leg.SetActive(true);
			
			beret.SetActive(true);

		}else if(set == 2){
			beltHolster.SetActive(true);
			
			pouch_backBig.SetActive(true);
			pouch_back.SetActive(true);
			
			pouch_Leg.SetActive(true);
			pouch_side.SetActive(true);
			pouch_frontR.SetActive(true);
			pouch_frontL.SetActive(true);
			
			helmet.SetActive(true);
			
		}else if(set == 3){
			pouch_BackPack.SetActive(true);
			
			pouch_backBig.SetActive(true);
			pouch_back.SetActive(true);
			pouch_side.SetActive(true);
			
			pouch_frontR.SetActive(true);
			pouch_frontL.SetActive(true);
			pouch_Leg.SetActive(true);
			
			beltHolster.SetActive(true);
			
			helmet.SetActive(true);
			
		}else if(set == 4){
			beltHolster.SetActive(true);
			
			pouch_side.SetActive(true);
			pouch_frontR.SetActive(true);
			pouch_frontL.SetActive(true);
			
			stealthHelmet.SetActive(true);
			
		}
		
	}

}
