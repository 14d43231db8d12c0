using UnityEngine;

/// <summary>
/// Chapter1 Mission 13's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_13_Rules : MonoBehaviour {
	public static string panelString = "Mission 13";
	public static string descriptionString = "Mission 13\n";
}
