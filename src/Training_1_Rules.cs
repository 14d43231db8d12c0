using UnityEngine;

/// <summary>
/// Training 1's entry in the mission list; placeholder texts.
/// </summary>
public class Training_1_Rules : MonoBehaviour {
	public static string panelString = "Training 1";
	public static string descriptionString = "Training 1\n";
}
