using UnityEngine;

/// <summary>
/// Chapter1 Mission 17's entry in the mission list; placeholder texts.
/// </summary>
public class Mission_17_Rules : MonoBehaviour {
	public static string panelString = "Mission 17";
	public static string descriptionString = "Mission 17\n";
}
