using UnityEngine;

/// <summary>
/// Training 13's entry in the mission list; placeholder texts.
/// </summary>
public class Training_13_Rules : MonoBehaviour {
	public static string panelString = "Training 13";
	public static string descriptionString = "Training 13\n";
}
