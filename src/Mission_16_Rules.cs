using UnityEngine;

/// <summary>
/// Chapter1 Mission 16's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_16_Rules : MonoBehaviour {
	public static string panelString = "Mission 16";
	public static string descriptionString = "Mission 16\n";
}
