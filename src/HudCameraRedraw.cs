using UnityEngine;

/// <summary>
/// Redraws the HUD camera at scene start.
/// </summary>
public class HudCameraRedraw : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Turning the camera's object off and on again in the same frame re-runs its enable step.
		camera.gameObject.SetActive(false);
		camera.gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
