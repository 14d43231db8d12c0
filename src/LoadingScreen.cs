using UnityEngine;

/// <summary>
/// Loads a level, showing the loading screen first unless asked not to.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	public void Load(string level) {
		renderer.enabled = true;
		Application.LoadLevel(level);
	}

	public void LoadNoScreen(string level) {
		Application.LoadLevel(level);
	}

	/// <summary>
	/// The selected chapter and mission name the scene; see GameDataScript.loadMission.
	/// </summary>
	public void LoadSelectedMission() {
		renderer.enabled = true;
		GameDataScript.loadMission();
	}
}
