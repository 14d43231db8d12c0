using UnityEngine;

/// <summary>
/// Training 20's entry in the mission list; placeholder texts.
/// </summary>
public class Training_20_Rules : MonoBehaviour {
	public static string panelString = "Training 20";
	public static string descriptionString = "Training 20\n";
}
