/*
 * Sets the HUD's local y from the screen's height-to-width ratio, after a one-second delay in
 * MainScene and at once elsewhere.
 */
using UnityEngine;
using System.Collections;

public class HudScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName.Equals("MainScene")) {
			StartCoroutine(moveWithDelay(1));	
		}
		else {
			float ratioScreen = Screen.height / (float)Screen.width;
			// At 1920x1080 the ratio is 0.5625, giving about -0.0007, so the HUD stays near 0; at
			// 1024x768 it is 0.75, giving about 0.90.
			float hudTopPosition = (ratioScreen - 0.562645f) * 4.8f;
			
			transform.localPosition = new Vector3(transform.localPosition.x, 
			                                      hudTopPosition,
			                                      transform.localPosition.z);
			
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator moveWithDelay(float delay) {
		yield return new WaitForSeconds(delay);

		float ratioScreen = Screen.height / (float)Screen.width;
		float hudTopPosition = (ratioScreen - 0.562645f) * 4.8f;

		transform.localPosition = new Vector3(transform.localPosition.x, 
		                                      hudTopPosition, 
		                                      transform.localPosition.z);

	}


}
