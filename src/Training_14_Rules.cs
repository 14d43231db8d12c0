using UnityEngine;

/// <summary>
/// Training 14's entry in the mission list; placeholder texts.
/// </summary>
public class Training_14_Rules : MonoBehaviour {
	public static string panelString = "Training 14";
	public static string descriptionString = "Training 14\n";
}
