using UnityEngine;

/// <summary>
/// Chapter1 Mission 18's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_18_Rules : MonoBehaviour {
	public static string panelString = "Mission 18";
	public static string descriptionString = "Mission 18\n";
}
