/*
 * Drives one button of the more-TechPoints panel, with behaviour chosen by the GameObject's name.
 * "freeOffer_1" to "freeOffer_4" grant free credit for a daily claim or after opening outside
 * pages, and "ItemOffer_1" to "ItemOffer_5" start an in-app purchase of a product ID. Start sets
 * the free offers' labels from saved flags, and a coroutine fills in store prices two seconds
 * later. Clicked performs the action and plays the button sound, while hideDialog and
 * MoveOutsideView shrink and park the shared panel.
 */
using UnityEngine;
using System.Collections;

public class TechPointsPurchaseButton : MonoBehaviour {
	public tk2dTextMesh	priceText;
	private GameObject			moreTPpanel;
	private tk2dUIItem 			uiButtonItem;
	private EG_OpenIAB 			gameIAB;
	/// <summary>
	/// Click counters for the outside-page offers. Each button instance has its own copies, they
	/// are not saved, and credit is given only once the counter has reached zero.
	/// </summary>
	private int freeRacerOffRoadCount = 2; 
	private int freeFacebookLikeCount = 3;
	private int freeGameRatingCount = 2;
	
	
	// Use this for initialization
	void Awake (){
			moreTPpanel	= GameObject.Find("/Main Camera/HUDCamera/MoreTechPoints");	
			gameIAB = GameObject.Find("OpenIAB").GetComponent<EG_OpenIAB>(); 
			uiButtonItem	= this.gameObject.GetComponent<tk2dUIItem>();
	}

	// Use this for initialization
	void Start (){
		freeRacerOffRoadCount = 2;
		StartCoroutine( UpdatePricesDelay(2) ); 
		
		if( this.name.Equals("freeOffer_1") ){
			if( gameIAB.checkFreeDailyCredit() ){
					priceText.text = "+500 TechPoints"; 	
			}else{	
					priceText.text = "Waiting..."; 
			}
		}
		
		if( this.name.Equals("freeOffer_2") ){
			if( GameDataScript.getFreeTPAcquired("FacebookLike") ){
				priceText.text = "Offer Taken"; 	
			}
		}
		
		if( this.name.Equals("freeOffer_3") ){
			if( GameDataScript.getFreeTPAcquired("GameRating") ){
				priceText.text = "Offer Taken"; 	
			}
		}
		
		if( this.name.Equals("freeOffer_4") ){
			if( GameDataScript.getFreeTPAcquired("RacerOffRoad") ){
				priceText.text = "Offer Taken"; 	
			}
		}
			
			
	}
	
	IEnumerator UpdatePricesDelay(float sec) {
		yield return new WaitForSeconds(sec);	
				if( this.name.Equals("ItemOffer_1") ){
						string aPrice = gameIAB.GetSKUPrice("android.50k.techpoints");
						// A price of length 0 or 1 leaves the label as it was, so the button keeps
						// its existing text until a longer price string is returned.
						if( aPrice.Length > 1 ){ 
							priceText.text = "Buy for "+ aPrice; 
						}
				}else if( this.name.Equals("ItemOffer_2") ){
						string aPrice = gameIAB.GetSKUPrice("android.105k.techpoints");
						if( aPrice.Length > 1 ){ 
							priceText.text = "Buy for "+ aPrice; 
						}
				}else if( this.name.Equals("ItemOffer_3") ){
						string aPrice = gameIAB.GetSKUPrice("android.500k.techpoints");
						if( aPrice.Length > 1 ){  
							priceText.text = "Buy for "+aPrice; 
						}
				}else if( this.name.Equals("ItemOffer_4") ){
						string aPrice = gameIAB.GetSKUPrice("android.1000k.techpoints");
						if( aPrice.Length > 1 ){ 
							priceText.text = "Buy for "+ aPrice; 
						}
				}else if( this.name.Equals("ItemOffer_5") ){
						string aPrice = gameIAB.GetSKUPrice("android.7000k.techpoints");
						if( aPrice.Length > 1 ){ 
							priceText.text = "Buy for "+ aPrice; 
						}
				}
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnEnable(){
		uiButtonItem.OnDown 		+= ButtonDown;
		uiButtonItem.OnClickUIItem 	+= Clicked;
	}
	
	void ButtonDown(){
	}
	
	void Clicked (tk2dUIItem clickedUIItem){
			tk2dUISoundItem buttonSound = this.gameObject.GetComponent<tk2dUISoundItem>();
			
			if( this.name.Equals("freeOffer_1") ){
					// A refused daily claim plays the error sound and returns early, so
					// playSoundUp at the end is skipped. Either way the label then reads
					// "Waiting...".
					if( !gameIAB.freeDailyCredit(500) ){
							buttonSound.playSoundError();
							priceText.text = "Waiting...";
							return;
					}else{
							priceText.text = "Waiting...";
					}
			
			}else if( this.name.Equals("freeOffer_2") ){
				
						float curTime = Time.timeSinceLevelLoad;
						
						Application.OpenURL("fb://page/100000000000000"); 
						
						if( (Time.timeSinceLevelLoad-curTime) <= 1 ){
							Application.OpenURL("https://www.facebook.com/pages/Enemy-Gates/100000000000000"); 
						}
						
						// With the counter starting at 3, clicks one to three lower it to 0, and
						// the fourth click grants 2000 credit, saves the flag, resets the counter
						// and returns before the click sound. Once the flag is saved, further
						// clicks only keep lowering the counter.
						if( freeFacebookLikeCount <= 0 && !GameDataScript.getFreeTPAcquired("FacebookLike") ){ 
							gameIAB.freeCredit(2000);
							GameDataScript.setFreeTPAcquired("FacebookLike");
							freeFacebookLikeCount = 3;
							priceText.text = "Offer Taken";
							return;
						}else{
							freeFacebookLikeCount --; 
						}
			}else if( this.name.Equals("freeOffer_3") ){
						
						Application.OpenURL("market://details?id=com.ixmenomobile.EnemyGates");
			
						// Starting at 2 and lowered by 2 per click, the counter reaches 0 after
						// one click, so the second click grants the credit.
						if( freeGameRatingCount <= 0 && !GameDataScript.getFreeTPAcquired("GameRating") ){ 
							gameIAB.freeCredit(2000);
							GameDataScript.setFreeTPAcquired("GameRating");
							freeGameRatingCount = 2;
							priceText.text = "Offer Taken";
							return;
						}else{
							freeGameRatingCount -= 2; 
						}
			}else if( this.name.Equals("freeOffer_4") ){
						
						Application.OpenURL("market://details?id=com.ixmenomobile.offroadracerS");
			
						// Start resets this counter to 2, so clicks one and two lower it to 1 then
						// 0, and the third click grants the credit.
						if( freeRacerOffRoadCount <= 0 && !GameDataScript.getFreeTPAcquired("RacerOffRoad") ){ 
							gameIAB.freeCredit(2000);
							GameDataScript.setFreeTPAcquired("RacerOffRoad");
							freeRacerOffRoadCount = 2;
							priceText.text = "Offer Taken";
							return;
						}else{
							freeRacerOffRoadCount --;
						}
			}else if( this.name.Equals("ItemOffer_1") ){
					//Buy 50K Techpoints using IAB
					gameIAB.Purchase( "android.50k.techpoints" );
			}else if( this.name.Equals("ItemOffer_2") ){
					//Buy 105K Techpoints using IAB
					gameIAB.Purchase( "android.105k.techpoints" );
			}else if( this.name.Equals("ItemOffer_3") ){
					//Buy 500K Techpoints using IAB
					gameIAB.Purchase( "android.500k.techpoints" );
			}else if( this.name.Equals("ItemOffer_4") ){
					//Buy 1000K Techpoints using IAB
					gameIAB.Purchase( "android.1000k.techpoints" );
			}else if( this.name.Equals("ItemOffer_5") ){
					//Buy 7000K Techpoints using IAB
					gameIAB.Purchase( "android.7000k.techpoints" );
			}
			
			// Reached by every path except the early returns above, including names that match no
			// branch.
			buttonSound.playSoundUp();
	}
	
	/// <summary>
	/// Shrinks the dialog, then after 0.2 s stops the shrink, parks it off screen and restores full
	/// scale so the next opening starts at normal size.
	/// </summary>
	public void hideDialog(){
			iTween.ScaleTo( moreTPpanel, iTween.Hash("x",0.3f,"y", 0.3f,"easetype","spring","time", 0.3f, "islocal",true, "ignoretimescale",true) );
			StartCoroutine( MoveOutsideView(0.2f) ); 		
	}
	
	IEnumerator MoveOutsideView(float sec) {
		yield return new WaitForSeconds(sec);	
			// The shrink tween lasts 0.3 s but this runs after 0.2 s, so stopping it first keeps
			// it from scaling the panel again after the reset to full size below.
			iTween.Stop(moreTPpanel);
			moreTPpanel.transform.localPosition = new Vector3(-8.47f, -5.98f, -0.75f);
			moreTPpanel.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	
	void OnDisable(){
		uiButtonItem.OnDown -= ButtonDown;
		uiButtonItem.OnClickUIItem -= Clicked;
	}
	
	void OnApplicationPause(bool pause) {
    }
}
