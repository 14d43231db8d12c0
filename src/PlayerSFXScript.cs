/*
 * Plays the player's sound effects on the object's AudioSource, each gated by the global sound
 * setting. It also drops sound-sensing tags at the player's position for gunfire and quick
 * footsteps. These tags are placed even when sound is off, so sensing does not depend on audio
 * being enabled. Clip-based methods (footsteps, melee) skip while the source is playing, while
 * one-shot methods layer over whatever is already playing.
 */
using UnityEngine;
using System.Collections;

public class PlayerSFXScript : MonoBehaviour {
	public AudioClip dryGun;
	public AudioClip handGun1;
	public AudioClip handGun2;
	public AudioClip shotGun3;
	public AudioClip ak47Gun;
	public AudioClip gun1Silent;
	public AudioClip energyGun;

	public AudioClip empSound;
	public AudioClip footStep3;
	
	public AudioClip footStep2;
	public AudioClip footStep1;
	public AudioClip softStep1;

	public AudioClip meleeHit1;

	public AudioClip swishSound;
	public AudioClip gearChange;
	public AudioClip exclamation1;
	public AudioClip skyEyeBeep;
	
	private SoundSensingFlagsScript soundSenseTag;
	private PlayerBatteryGuageScript battery;
	/// <summary>
	/// Used only when sound is off: PlayFootStep swallows nine calls while counting down from 9,
	/// then lets the tenth through and resets, so one call in ten places a tag.
	/// </summary>
	int stepCount = 9;
	

	// Use this for initialization
	void Start () {
		soundSenseTag = this.GetComponent<SoundSensingFlagsScript>();
	}
	
	void FixedUpdate () {

	}


	public void PlayGunFire(int gunNumber, int bulletNumber, bool enableBullet){
		
		if(GameDataScript.isSoundOn){
			// Other methods leave the source at volumes from 0.1 to 0.8, so volume and pitch are
			// reset before gunfire.
			audio.volume = 1;
			audio.pitch = 1;
		}

		if( gunNumber == 1){
			// Gun 1 with bullet 1 or 2 enabled plays the silent clip and places no sound tag;
			// every other gun 1 shot places the handgun tag.
			if( 	bulletNumber == 1 	&& enableBullet ){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(gun1Silent);
				}
				
			}else if(bulletNumber == 2 && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(gun1Silent);

				}
				
			}else if(bulletNumber == 3 && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(handGun1);
					audio.PlayOneShot(energyGun);
				}
				soundSenseTag.placetagHGun1(transform.position);

			}else{
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(handGun1);
				}
				soundSenseTag.placetagHGun1(transform.position);
			}


		}else if(gunNumber == 2 ){
			if(bulletNumber == 1  && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(handGun2);
					audio.PlayOneShot(handGun2);
					audio.PlayOneShot(handGun2);
				}
				
			}else if(bulletNumber == 3 && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(energyGun);
					audio.PlayOneShot(handGun2);

				}
				
			}else{
				
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(handGun2);
				}


			}
			// Gun 2 places its tag on every shot whatever the bullet type; guns 3 and 4 share the
			// shotgun tag.
			soundSenseTag.placetagHGun2(transform.position);

		}else if(gunNumber == 3){
			if(bulletNumber == 1 && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(shotGun3);				
					audio.PlayOneShot(shotGun3);

				}
				
			}else if(bulletNumber == 3 && enableBullet){
				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(energyGun);					
					audio.PlayOneShot(shotGun3);					
					audio.PlayOneShot(shotGun3);

				}
				
			}else{

				if(GameDataScript.isSoundOn){
					audio.PlayOneShot(shotGun3);
				}
				
			}
			soundSenseTag.placetagShotGun(transform.position);
		}else if(gunNumber == 4){

			if(GameDataScript.isSoundOn){
				audio.PlayOneShot(ak47Gun);
			}

			soundSenseTag.placetagShotGun(transform.position);

		}
	}




	public void PlayDryGun( ){
		if(!GameDataScript.isSoundOn){
			return;
		}

		audio.volume = 1;

		
		audio.PlayOneShot(dryGun);
	}





	public void PlayEmpEffect( ){
		if(!GameDataScript.isSoundOn){
			return;
		}

		audio.volume = 1;

		
		audio.PlayOneShot(empSound);
	}

	public void PlayGearChange(){
		if(!GameDataScript.isSoundOn){
			return;
		}

		audio.volume = 0.8f;
		audio.PlayOneShot(gearChange);
	}

	public void PlaySwishEffect(){
		if(!GameDataScript.isSoundOn){
			return;
		}
		
		audio.volume = 0.8f;
		audio.PlayOneShot(swishSound);
	}

	public void PlaySkyEyeEffect(){
		if(!GameDataScript.isSoundOn){
			return;
		}

		audio.volume = 1;
		audio.PlayOneShot(skyEyeBeep);
	}
	
	public void PlayFootStep(float delay){
		
		// While a clip is playing, a new step is dropped rather than queued, so the clip length
		// sets the step rhythm.
		if(audio.isPlaying){
			return;
		}

		//reduce the number fo times each frame is repeted
		if(!GameDataScript.isSoundOn){
			if(stepCount <=0){
				stepCount = 9;
			}else{
				stepCount--;
				return;
			} 
		}
		


		
		// Steps with a delay above 0.2 play quietly at 0.1 and place no footstep tag. Quicker
		// steps play at 0.6 and tag after the same delay the sound uses. With sound off, quick
		// steps tag at once.
		if(delay > 0.2f){
			if(GameDataScript.isSoundOn){
				audio.volume = 0.1f;
				audio.clip = footStep2;
			}

		}else{
			if(GameDataScript.isSoundOn){
				audio.volume = 0.6f;
				audio.clip = footStep2;				
				StartCoroutine(PlaceSoundTagFootstep(delay));
			}else{
				StartCoroutine(PlaceSoundTagFootstep(0f));
			}
		}
		
		if(GameDataScript.isSoundOn){
			audio.PlayDelayed(delay);
		}
		
	}


	public void PlayAIFootStep(float delay){
		
		if(!GameDataScript.isSoundOn){
			return;
		}
		
		if(audio.isPlaying){
			return;
		}
		if(delay > 0.2f){
			audio.volume = 0.3f;
			
		}else{
			audio.volume = 0.6f;			
		}
		audio.clip = footStep2;		
		audio.PlayDelayed(delay);
	}

	public void PlayMeleeHit(float delay){
		
		if(!GameDataScript.isSoundOn){
			return;
		}
		
		if(audio.isPlaying){
			return;
		}

		audio.volume = 1f;
		audio.clip = meleeHit1;
		audio.PlayDelayed(delay);
	}

	
	public void PlayExclAlert(){
		if(!GameDataScript.isSoundOn){
			return;
		}
		audio.volume = 1f;
		audio.PlayOneShot(exclamation1);
	}
	
	/// <summary>
	/// Waits the given seconds before tagging so the tag lines up with the delayed footstep sound.
	/// </summary>
	IEnumerator PlaceSoundTagFootstep(float delay){
		yield return new WaitForSeconds(delay);
		soundSenseTag.placetagFootstep(transform.position);
	}
}
