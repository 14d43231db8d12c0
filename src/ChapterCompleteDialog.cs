using UnityEngine;

/// <summary>
/// Shown once a chapter's last mission is cleared, with the chapter's total clear time.
/// </summary>
public class ChapterCompleteDialog : MonoBehaviour {
	public tk2dTextMesh totalTimeText;

	public void UpdateInfo() {
		float totalTime = GameDataScript.getChapterTotalTime(GameDataScript.selectedChapterString, 20);
		totalTimeText.text = GameDataScript.getTimerString(totalTime);
	}
}
