using UnityEngine;

/// <summary>
/// Plays a character's animations for the messages its object is sent; each clip is named as the
/// message without "Anim".
/// </summary>
public class RpgCharachterScript : MonoBehaviour {
	public bool isAI = false;
	[HideInInspector] public bool isIdleSleeping = false;

	void PlaceBombAnim() { playAnim("PlaceBomb"); }
	void PlaceBombDoneAnim() { playAnim("PlaceBombDone"); }
	void PlaceBombCancelAnim() { playAnim("PlaceBombCancel"); }

	void BulletHitAnim() { playAnim("BulletHit"); }
	void BulletHitStrongAnim() { playAnim("BulletHitStrong"); }
	void CannonHitAnim() { playAnim("CannonHit"); }
	void MeleeHitAnim() { playAnim("MeleeHit"); }
	void MeleeHitStrongAnim() { playAnim("MeleeHitStrong"); }
	void EMPHitAnim(float speed) { playAnim("EMPHit"); }
	void DeadAnim(float speed) { playAnim("Dead"); }

	// Sleeping and lying down leave the character on the ground until StandAnim.
	void SleepAnim(int value) {
		isIdleSleeping = true;
		playAnim("Sleep");
	}

	void IdleDownAnim(int value) {
		isIdleSleeping = true;
		playAnim("IdleDown");
	}

	void StandAnim(int value) {
		isIdleSleeping = false;
		playAnim("Stand");
	}

	void playAnim(string clipName) {
		this.animation.CrossFade(clipName);
	}
}
