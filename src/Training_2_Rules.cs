using UnityEngine;

/// <summary>
/// Training 2's entry in the mission list; placeholder texts.
/// </summary>
public class Training_2_Rules : MonoBehaviour {
	public static string panelString = "Training 2";
	public static string descriptionString = "Training 2\n";
}
