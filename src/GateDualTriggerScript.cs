/*
 * Plays a gate's open animation and sound when something enters this trigger and its close
 * animation on exit. A high-security gate reacts only to objects whose name contains AI_Enemy,
 * otherwise to any collider.
 */
using UnityEngine;

public class GateDualTriggerScript : MonoBehaviour {
	
	public GameObject gateDualObject; 
	bool isTriggered= false;

	public bool isHighSecurity=true;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider collision) 
	{
		if(collision.gameObject.name.Contains("AI_Enemy") && isHighSecurity)
		{
			OpenDoor();
		}
		else if(!isHighSecurity)
		{
			OpenDoor();
		}
	}
	
	
	void OnTriggerExit(Collider collision) 
	{
		if(collision.gameObject.name.Contains("AI_Enemy") && isHighSecurity)
		{
			CloseDoor();
		}
		else if(!isHighSecurity)
		{
			CloseDoor();
		}
	}
	
	
	void OpenDoor()
	{
		// isTriggered stops repeated entries from restarting the open animation and sound.
		if(isTriggered == false)
		{
			gateDualObject.animation.Play ("AnimGateDualOpen");	
					
			gateDualObject.audio.pitch = 1.6f;
			gateDualObject.audio.Play();
			
			isTriggered = true;
		}
	}
	
	void CloseDoor()
	{
		if(isTriggered == true)
		{
			gateDualObject.animation.Play ("AnimGateDualClose");	
						
			gateDualObject.audio.pitch = 1.6f;
			gateDualObject.audio.Play();
			
			isTriggered = false;
		}
	}
}
