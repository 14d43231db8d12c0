using UnityEngine;

/// <summary>
/// Training 18's entry in the mission list; placeholder texts.
/// </summary>
public class Training_18_Rules : MonoBehaviour {
	public static string panelString = "Training 18";
	public static string descriptionString = "Training 18\n";
}
