using UnityEngine;

/// <summary>
/// Training 12's entry in the mission list; placeholder texts.
/// </summary>
public class Training_12_Rules : MonoBehaviour {
	public static string panelString = "Training 12";
	public static string descriptionString = "Training 12\n";
}
