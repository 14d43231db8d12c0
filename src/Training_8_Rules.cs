using UnityEngine;

/// <summary>
/// Training 8's entry in the mission list; placeholder texts.
/// </summary>
public class Training_8_Rules : MonoBehaviour {
	public static string panelString = "Training 8";
	public static string descriptionString = "Training 8\n";
}
