using UnityEngine;

/// <summary>
/// Training 6's entry in the mission list; placeholder texts.
/// </summary>
public class Training_6_Rules : MonoBehaviour {
	public static string panelString = "Training 6";
	public static string descriptionString = "Training 6\n";
}
