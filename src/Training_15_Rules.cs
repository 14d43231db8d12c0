using UnityEngine;

/// <summary>
/// Training 15's entry in the mission list; placeholder texts.
/// </summary>
public class Training_15_Rules : MonoBehaviour {
	public static string panelString = "Training 15";
	public static string descriptionString = "Training 15\n";
}
