using UnityEngine;

/// <summary>
/// Chapter1 Mission 9's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_9_Rules : MonoBehaviour {
	public static string panelString = "Mission 9";
	public static string descriptionString = "Mission 9\n";
}
