using UnityEngine;

/// <summary>
/// Chapter1 Mission 12's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_12_Rules : MonoBehaviour {
	public static string panelString = "Mission 12";
	public static string descriptionString = "Mission 12\n";
}
