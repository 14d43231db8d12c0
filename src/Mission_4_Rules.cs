using UnityEngine;

/// <summary>
/// Chapter1 Mission 4's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_4_Rules : MonoBehaviour {
	public static string panelString = "Mission 4";
	public static string descriptionString = "Mission 4\n";
}
