using UnityEngine;

/// <summary>
/// Chapter1 Mission 8's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_8_Rules : MonoBehaviour {
	public static string panelString = "Mission 8";
	public static string descriptionString = "Mission 8\n";
}
