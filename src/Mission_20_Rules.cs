using UnityEngine;

/// <summary>
/// Chapter1 Mission 20's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_20_Rules : MonoBehaviour {
	public static string panelString = "Mission 20";
	public static string descriptionString = "Mission 20\n";
}
