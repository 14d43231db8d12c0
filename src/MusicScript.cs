using UnityEngine;

/// <summary>
/// A mission's music on "GameMusic": normal, chase, or the heartbeat after the player dies.
/// </summary>
public class MusicScript : MonoBehaviour {
	public AudioClip gameNormal;
	public AudioClip gameChase;
	public AudioClip heartBeat;

	// Use this for initialization
	void Start () {
		setGameMusic(gameNormal);
	}

	/// <summary>
	/// The rules call this every frame, so the clip already set is left playing.
	/// </summary>
	public void setGameMusic(AudioClip music) {
		if (audio.clip == music) return;

		audio.clip = music;
		if (GameDataScript.isMusicOn) {
			audio.Play();
		}
	}

	public void setChaseMusic() {
		setGameMusic(gameChase);
	}

	public void setHeartBeatMusic() {
		setGameMusic(heartBeat);
	}
}
