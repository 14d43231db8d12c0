using UnityEngine;

/// <summary>
/// Chapter1 Mission 6's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_6_Rules : MonoBehaviour {
	public static string panelString = "Mission 6";
	public static string descriptionString = "Mission 6\n";
}
