using UnityEngine;

/// <summary>
/// Kept empty; it has no behaviour of its own.
/// </summary>
public class MapCameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

}
