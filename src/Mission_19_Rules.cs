using UnityEngine;

/// <summary>
/// Chapter1 Mission 19's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_19_Rules : MonoBehaviour {
	public static string panelString = "Mission 19";
	public static string descriptionString = "Mission 19\n";
}
