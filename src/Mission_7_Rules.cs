using UnityEngine;

/// <summary>
/// Chapter1 Mission 7's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_7_Rules : MonoBehaviour {
	public static string panelString = "Mission 7";
	public static string descriptionString = "Mission 7\n";
}
