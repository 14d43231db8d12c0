using UnityEngine;

/// <summary>
/// Training 3's entry in the mission list; placeholder texts.
/// </summary>
public class Training_3_Rules : MonoBehaviour {
	public static string panelString = "Training 3";
	public static string descriptionString = "Training 3\n";
}
