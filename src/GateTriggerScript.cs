using UnityEngine;

/// <summary>
/// Opens the gate while something is inside the trigger and closes it on exit. With high security
/// only objects whose name contains "AI_Enemy" count.
/// </summary>
public class GateTriggerScript : MonoBehaviour { 

	public GameObject gateObject; 
	/// <summary>
	/// True while the gate is up, so repeated enter or exit events replay neither the animation nor
	/// the sound.
	/// </summary>
	private bool isTriggered; 
	public bool isHighSecurity = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// With security off, any collider entering opens the gate.
	/// </summary>
	void OnTriggerEnter(Collider collision)
	{		 
		if(collision.gameObject.name.Contains("AI_Enemy") && isHighSecurity )
        {
            OpenDoor();
        }		
		else if ( !isHighSecurity ) 
		{
			OpenDoor();
		}
	}

	void OnTriggerExit(Collider collision)
	{
        if (collision.gameObject.name.Contains("AI_Enemy") && isHighSecurity )
		{ 
			CloseDoor();
		}
		else if ( !isHighSecurity )
		{
			CloseDoor();
		}
	}

	void OpenDoor()
	{
		// Guard keeps the up animation and sound from restarting when a second body enters.
		if(!isTriggered){				
  			//Play the animation
  			gateObject.animation.Play("AnimGateUp");
			//Play the audio on the gate
    		gateObject.audio.Play();
			isTriggered = true;
		}
	}
	
	void CloseDoor()
	{
		if(isTriggered){			
			//Play the animation
  			gateObject.animation.Play("AnimGateDown");
			//Play the audio on the gate
    		gateObject.audio.Play();
			isTriggered = false;
		}
	}
}
