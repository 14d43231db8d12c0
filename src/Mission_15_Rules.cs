using UnityEngine;

/// <summary>
/// Chapter1 Mission 15's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_15_Rules : MonoBehaviour {
	public static string panelString = "Mission 15";
	public static string descriptionString = "Mission 15\n";
}
