/*
 * Holds the player's battery charge and eases a HUD bar toward its fraction of the maximum.
 * DischargeBatt subtracts tool costs, and the DISCHARGE constants are the amounts callers pass.
 * Outside CharacterScene, Awake loads the charge and maximum from saved data and finds the bar.
 */
using UnityEngine;

public class PlayerBatteryGuageScript : MonoBehaviour {
	private Transform batteryBar;
	public float remainingCharge;
	public bool isDischarged;
	public bool isCharging;
	private float maxCharge;
	private float scaleLerpValue = 1;
	private float battScale = 1;
	
	void Awake () {
		if(!Application.loadedLevelName.Equals("CharacterScene")){

			remainingCharge = GameDataScript.getRemainingBattery();
			maxCharge = GameDataScript.getmaxBattery();
			batteryBar = GameObject.Find("/HUDCamera/topHUD/battLine").transform;
		}
	}
	// Use this for initialization
	void Start () {
		battScale = remainingCharge / maxCharge;
		if(battScale<=0){
			battScale = 0;
		}
	}

	void Update () {
		
		// CharacterScene has no bar to scale.
		if(batteryBar == null){
			return;
		}
		// Lerping by deltaTime*4 eases the shown scale toward battScale: at 60 fps the factor is
		// about 0.067, so each frame closes roughly 7% of the remaining gap.
		scaleLerpValue = Mathf.Lerp(scaleLerpValue, battScale, Time.deltaTime*4 );
		
		batteryBar.localScale = new Vector3(scaleLerpValue, 1,1);
	}

   public static float DISCHARGE_SILENTRUN = 0.1f;
   public static float DISCHARGE_STEALTHCAMO = 0.1f;
   public static float DISCHARGE_SKYEYE = 0.2f;
   public static float DISCHARGE_SPHEREARMOR = 0.2f;
   public static float DISCHARGE_HEAL = 0.4f;
   
   public static float DISCHARGE_GUN1_ENERGY = 5f;
   public static float DISCHARGE_GUN2_ENERGY = 10f;
   public static float DISCHARGE_GUN2_EMP = 15f;
   public static float DISCHARGE_GUN3_ENERGY = 20f;

   //For discharging UNIVERSAL battery guage for various tools
   public void DischargeBatt(float value){
		if(isDischarged){
			return;
		}
		remainingCharge -= value;
		battScale = remainingCharge / maxCharge;

		if(battScale<=0){
			battScale = 0;
		}
		
		// Once this latch is set, later calls return at the top; with 3 left and a cost of 5, the
		// charge ends at -2 while the bar shows 0.
		if(remainingCharge<=0){
			isDischarged = true;
		}
	}
}
