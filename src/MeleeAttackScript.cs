/*
 * Handles a melee hand's trigger hits on heads, bodies, players and destructible objects, applying
 * them only when the target lies in front of the player. The message and damage depend on the
 * hand: the left gives a strong 50-point hit, and the right a lighter one scaled by the player's
 * current gun, which becomes a sleep hit when struck from behind.
 */
using UnityEngine;

public class MeleeAttackScript : MonoBehaviour {

	public ParticleSystem hitEffect;
	SoundSensingFlagsScript soundSenseTag;
	GameObject playerObject;
	PlayerSFXScript playerSounds;
	GunSelectionScript gunsScript;

	// Use this for initialization
	void Start () {
		playerObject = GameObject.Find("MainPlayer");
		playerSounds = playerObject.GetComponent<PlayerSFXScript>();
		soundSenseTag = playerObject.GetComponent<SoundSensingFlagsScript>();
		gunsScript = playerObject.GetComponent<GunSelectionScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider collision) {
		if (collision.gameObject.tag.Equals("Head") ||
            collision.gameObject.tag.Equals("Body") ||
		   	collision.gameObject.tag.Equals("DObjects") ||
			collision.gameObject.tag.Equals("Player")) {
			if (!collision.name.Equals("MainPlayer")) {
				Vector3 relativePos = (playerObject.transform.position - collision.transform.position);
				Vector3 attackedDir = (playerObject.transform.forward);
				float angle = Vector3.Angle(relativePos, attackedDir);
				// relativePos points from target to player, so an angle of 130 or more means the
				// target is within 50 degrees of the player's facing.
				if(angle >= 130) {
					Instantiate(hitEffect, this.transform.position, Quaternion.identity);
					playerSounds.PlayMeleeHit(0f);
					SendCollMessage(collision);
				}
			}
		}
	}

	void OnTriggerExit(Collider collision) {
		if (!(collision.gameObject.tag.Equals("Head") || 
		    collision.gameObject.tag.Equals("Body") || 
		   	collision.gameObject.tag.Equals("DObjects"))) {
			
		}
	}

	void SendCollMessage(Collider collision) {
		if (this.name.Equals("MeleeLhand(Clone)")) {
			float damage = 50;
			if (collision.tag.Equals("DObjects")) {
				collision.gameObject.SendMessage("MeleeHitStrong", damage);
				if (collision.rigidbody != null) {
					collision.rigidbody.AddForce(playerObject.transform.forward * 300);
				}
			}
			else {
				// Character colliders are tagged parts, so the message goes to the root object.
				collision.gameObject.transform.root.SendMessage("MeleeHitStrong", damage);
			}
		}
		
		if (this.name.Equals("MeleeRhand(Clone)")) {
			float damage = 25;
			// No gun, or gun 4, keeps the damage at 25.
			if (gunsScript.selectedGunIndex == 1) damage = 30;
			else if (gunsScript.selectedGunIndex == 2) damage = 40;
			else if (gunsScript.selectedGunIndex == 3) damage = 60;
			
			if (collision.tag.Equals("DObjects")) {
				collision.gameObject.SendMessage("MeleeHit", damage);
				// Hitting an object leaves a sound tag at the player's position.
				soundSenseTag.placetagObjectHit(playerObject.transform.position);
			}
			else {
				Vector3 relativePos = (playerSounds.transform.position - collision.transform.position);
				Vector3 targetForward = collision.transform.forward;
				float angle = Vector3.Angle(relativePos, targetForward);

				// An angle of 120 or more between the target-to-player direction and the target's
				// forward means the player is behind it, so the blow becomes a sleep hit.
				if (angle >= 120) {
					collision.gameObject.transform.root.SendMessage("SleepHit", damage);
					MissionMonitor.playerMeleeSleepHits++;
				}
				else {
					collision.gameObject.transform.root
						.SendMessage("MeleeHit", damage);
				}
			}
		}
	}
}
