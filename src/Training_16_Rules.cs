using UnityEngine;

/// <summary>
/// Training 16's entry in the mission list; placeholder texts.
/// </summary>
public class Training_16_Rules : MonoBehaviour {
	public static string panelString = "Training 16";
	public static string descriptionString = "Training 16\n";
}
