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
	/// The selected chapter and mission name the scene; see GameDataScript.loadMission. The banner
	/// belongs to the menu screens, so it is hidden for the mission.
	/// </summary>
	public void LoadSelectedMission() {
		renderer.enabled = true;
		GoogleAdmobAds.HideBannerAd();
		GameDataScript.loadMission();
	}
}
