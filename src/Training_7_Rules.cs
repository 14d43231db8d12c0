using UnityEngine;

/// <summary>
/// Training 7's entry in the mission list; placeholder texts.
/// </summary>
public class Training_7_Rules : MonoBehaviour {
	public static string panelString = "Training 7";
	public static string descriptionString = "Training 7\n";
}
