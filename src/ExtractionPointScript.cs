using UnityEngine;

/// <summary>
/// The mission's extraction point: the player reaching it ends the mission.
/// </summary>
public class ExtractionPointScript : MonoBehaviour {
	public static bool isExtracted = false;

	void OnTriggerEnter(Collider collision) {
		if (collision.name.Equals("MainPlayer")) {
			isExtracted = true;
		}
	}
}
