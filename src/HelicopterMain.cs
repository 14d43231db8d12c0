/*
 * Drives a helicopter's animator, engine sound and take-off from two flags that
 * HelicopterEngineStart and HelicopterFlightStart set when the collider named goNameToExtract
 * enters their triggers. Start leaves it stopped and silent, and Update re-applies the state every
 * frame.
 */
using UnityEngine;

public class HelicopterMain : MonoBehaviour {

	public ParticleSystem oMark;
	public ParticleSystem groundMark;
	public bool isStartEngine = false;
	public bool isTakeOff = false;
	public string goNameToExtract = "AI_Enemy_GermanGeneral";
	public Transform flightPoint;
	Animator animator;
	float lerpEngineVolume;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		animator.SetTrigger("Stop");
		animator.StopPlayback();
		audio.volume = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (isStartEngine) {
			animator.SetTrigger("Flight");
			
			if (GameDataScript.isSoundOn) {
				if (!audio.isPlaying) audio.Play();
				// Volume rises by 0.005 per frame, so from 0 it reaches 1 after about 200 frames.
				if (lerpEngineVolume < 1) lerpEngineVolume += 0.005f;
				audio.volume = lerpEngineVolume;
			}
		}
		else {
			animator.SetTrigger("Stop");
			if (GameDataScript.isSoundOn) {
				if (audio.isPlaying) audio.Stop();
				lerpEngineVolume = 0;
				audio.volume = lerpEngineVolume;
			}
		}

		if (isTakeOff) {
			oMark.enableEmission = false;
			groundMark.enableEmission = false;
			iTween.MoveTo(gameObject, iTween.Hash("x", flightPoint.position.x, 
			                                      "y", flightPoint.position.y, 
			                                      "z", flightPoint.position.z, 
			                                      "easetype", "easeInQuad", "time", 30, "islocal", true, "ignoretimescale", false));
			// Compares the rotation quaternion's x component, not an angle, and adds 10 degrees of
			// pitch over 3 seconds while it stays below 0.07.
			if (transform.rotation.x < 0.07f) {
				iTween.RotateAdd(gameObject, iTween.Hash("x", 10, "easetype", "linear", "time", 3, "islocal", true, "ignoretimescale", false));
			}
		}
	}

}
