using UnityEngine;

public class HelicopterFlightStart : MonoBehaviour {

	public HelicopterMain mainScript;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider collision) {
		// Any collider entering is deactivated, not only the extraction target, and only the
		// target starts take-off.
		if (collision.name.Equals(mainScript.goNameToExtract)) {
			mainScript.isTakeOff = true;
		}
		collision.gameObject.SetActive(false);
	}
}
