using UnityEngine;

/// <summary>
/// Chapter1 Mission 3's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_3_Rules : MonoBehaviour {
	public static string panelString = "Mission 3";
	public static string descriptionString = "Mission 3\n";
}
