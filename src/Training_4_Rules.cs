using UnityEngine;

/// <summary>
/// Training 4's entry in the mission list; placeholder texts.
/// </summary>
public class Training_4_Rules : MonoBehaviour {
	public static string panelString = "Training 4";
	public static string descriptionString = "Training 4\n";
}
