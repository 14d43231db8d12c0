using UnityEngine;

/// <summary>
/// Menu music on "/MenuMusic", kept across scene loads: missions stop it and the menus start it
/// again.
/// </summary>
public class MenuMusicScript : MonoBehaviour {
	public AudioClip menuMusic;
	public AudioClip missionStart;
	[HideInInspector] public bool isPlaying = false;

	void Awake () {
		DontDestroyOnLoad(this.gameObject);
		GameDataScript.GetMusic();
		GameDataScript.GetSound();
	}

	// Use this for initialization
	void Start () {
		playMenuMusic();
	}

	public void playMenuMusic() {
		if (GameDataScript.isMusicOn) {
			audio.clip = menuMusic;
			audio.Play();
			isPlaying = true;
		}
	}

	public void stopMenuMusic() {
		audio.Stop();
		isPlaying = false;
	}

	public void playMissionStart() {
		if (GameDataScript.isSoundOn) {
			audio.PlayOneShot(missionStart);
		}
	}
}
