using UnityEngine;

/// <summary>
/// Shows the time since the level loaded as minutes and seconds.
/// </summary>
public class HudGameTimer : MonoBehaviour {

	float elapsedTime;
	public tk2dTextMesh timerText;
	public tk2dTextMesh timeLimitText;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Time.timeSinceLevelLoad resets on every scene load and follows time scale, so the timer
		// pauses when time scale is 0.
		elapsedTime = Time.timeSinceLevelLoad;
		timerText.text = getTimerString(elapsedTime);

	}

	/// <summary>
	/// Formats seconds as mm:ss.s; for example 125.4 gives 2 minutes and 5.4 seconds, shown as
	/// "02:05.4".
	/// </summary>
	public static string getTimerString(float timerSec) {
		// Same format as the clear times, so one method does both.
		return GameDataScript.getTimerString(timerSec);
	}

}
