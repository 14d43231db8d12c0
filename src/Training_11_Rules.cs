using UnityEngine;

/// <summary>
/// Training 11's entry in the mission list; placeholder texts.
/// </summary>
public class Training_11_Rules : MonoBehaviour {
	public static string panelString = "Training 11";
	public static string descriptionString = "Training 11\n";
}
