using UnityEngine;

/// <summary>
/// Only holds a reference to the alarm display and has no behaviour of its own.
/// </summary>
public class GlobalAlarmScript : MonoBehaviour {
	
	public GameObject alarmScreenDisplay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
