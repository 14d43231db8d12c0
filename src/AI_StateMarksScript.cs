using UnityEngine;

/// <summary>
/// Marks over an AI character's head, such as the sleeping mark.
/// </summary>
public class AI_StateMarksScript : MonoBehaviour {
	public GameObject sleepingMarkPrefab;

	private GameObject sleepingMark;

	public void showSleepingMark(Transform head) {
		stopSleepingMark();
		Vector3 markPos = new Vector3(head.position.x, head.position.y + 0.5f, head.position.z);
		sleepingMark = Instantiate(sleepingMarkPrefab, markPos, Quaternion.identity) as GameObject;
		// Parented to the head so the mark follows it.
		sleepingMark.transform.parent = head;
	}

	public void stopSleepingMark() {
		if (sleepingMark != null) {
			Destroy(sleepingMark);
			sleepingMark = null;
		}
	}
}
