using UnityEngine;

/// <summary>
/// Training 17's entry in the mission list; placeholder texts.
/// </summary>
public class Training_17_Rules : MonoBehaviour {
	public static string panelString = "Training 17";
	public static string descriptionString = "Training 17\n";
}
