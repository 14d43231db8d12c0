using UnityEngine;

/// <summary>
/// Training 19's entry in the mission list; placeholder texts.
/// </summary>
public class Training_19_Rules : MonoBehaviour {
	public static string panelString = "Training 19";
	public static string descriptionString = "Training 19\n";
}
