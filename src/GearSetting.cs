/*
 * Holds one equipment slot's on/off flag, its selected variant (a GEAR constant, starting at
 * GEAR1) and its ammunition counters.
 */
using UnityEngine;

public class GearSetting {
	public static readonly int GEAR = 0; 
	public static readonly int GEAR1 = 1; 
	public static readonly int GEAR2 = 2; 
	public static readonly int GEAR3 = 3; 
	public static readonly int GEAR4 = 4; 

	public bool isOn;
	public int remainingBullets;
	public int remainingTranq;

	private int selectedState;

	public GearSetting()
	{
		isOn = false;
		selectedState = GEAR1 ;
	}

	public void setOff()
	{
		isOn = false;
	}

	public void setState(int state)
	{
		selectedState = state;
	}

	public int getState()
	{
		return selectedState;
	}

	public bool useBullets(int num)
	{
		// Deducts and returns true only when at least num remain; with 3 left, useBullets(5)
		// returns false and leaves 3.
		if(remainingBullets >= num){
			remainingBullets-=num;
			return true;
		}
		return false;
	}

	public bool useTranq(int num)
	{	
		if(remainingTranq >= num){
			remainingTranq-=num;
			return true;
		}
		return false;
	}

}
