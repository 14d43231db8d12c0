using UnityEngine;

/// <summary>
/// Chapter1 Mission 14's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_14_Rules : MonoBehaviour {
	public static string panelString = "Mission 14";
	public static string descriptionString = "Mission 14\n";
}
