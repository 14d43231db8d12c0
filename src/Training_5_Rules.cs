using UnityEngine;

/// <summary>
/// Training 5's entry in the mission list; placeholder texts.
/// </summary>
public class Training_5_Rules : MonoBehaviour {
	public static string panelString = "Training 5";
	public static string descriptionString = "Training 5\n";
}
