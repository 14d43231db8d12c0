using UnityEngine;

/// <summary>
/// Training 9's entry in the mission list; placeholder texts.
/// </summary>
public class Training_9_Rules : MonoBehaviour {
	public static string panelString = "Training 9";
	public static string descriptionString = "Training 9\n";
}
