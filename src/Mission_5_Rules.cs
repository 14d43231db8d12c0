using UnityEngine;

/// <summary>
/// Chapter1 Mission 5's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_5_Rules : MonoBehaviour {
	public static string panelString = "Mission 5";
	public static string descriptionString = "Mission 5\n";
}
