using UnityEngine;

/// <summary>
/// Chapter1 Mission 1's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_1_Rules : MonoBehaviour {
	public static string panelString = "Mission 1";
	public static string descriptionString = "Mission 1\n";
}
