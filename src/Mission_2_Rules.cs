using UnityEngine;

/// <summary>
/// Chapter1 Mission 2's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_2_Rules : MonoBehaviour {
	public static string panelString = "Mission 2";
	public static string descriptionString = "Mission 2\n";
}
