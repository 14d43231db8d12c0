using UnityEngine;

/// <summary>
/// Training 10's entry in the mission list; placeholder texts.
/// </summary>
public class Training_10_Rules : MonoBehaviour {
	public static string panelString = "Training 10";
	public static string descriptionString = "Training 10\n";
}
