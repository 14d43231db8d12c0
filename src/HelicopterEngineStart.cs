using UnityEngine;

public class HelicopterEngineStart : MonoBehaviour {

	public HelicopterMain mainScript;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider collision) {
		// The engine starts only when the object to be extracted, matched by name, reaches this
		// trigger.
		if (collision.name.Equals(mainScript.goNameToExtract)) {
			mainScript.isStartEngine = true;
		}
	}
}
