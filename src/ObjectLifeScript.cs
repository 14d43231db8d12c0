/*
 * Tracks an object's life and lowers it on each kind of hit. Once life reaches zero or less, the
 * object is hidden, its colliders and obstacle are disabled, and it is destroyed after a frame
 * countdown. Update also times the EMP stun flag that EMPHit sets.
 */
using UnityEngine;

public class ObjectLifeScript : MonoBehaviour {
	public bool isDead;
	public float life = 100f;
	/// <summary>
	/// Counted down once per Update after death, so destruction comes 60 frames after the killing
	/// hit, not after a fixed time.
	/// </summary>
	private int destroyDelayCount = 60;
	public ParticleSystem destroyEffectPrefab;
	private NavMeshObstacle navMeshObst;
	
	[HideInInspector]
	public bool isEMPhit;
	private readonly int EMPhitDuration = 260;
	/// <summary>
	/// Restarts at EMPhitDuration on each surviving EMP hit, so a new hit extends the stun to a
	/// full 260 frames.
	/// </summary>
	private int EMPhitDurationCount = 260;

	
	void Start () {
		navMeshObst = this.gameObject.GetComponent<NavMeshObstacle>();
	}
	void Update () {
		if(isDead){
			if(destroyDelayCount<=0){
				GameObject.Destroy(this.gameObject );
			}else{
				destroyDelayCount--;
			} 
		}
		if(isEMPhit){
			if(EMPhitDurationCount<=0){
				EMPhitDurationCount = EMPhitDuration;
				isEMPhit = false;
			}else{
				EMPhitDurationCount--;
			}
		}
	}
	
	public void BulletHit(float damage) {
		if(isDead){
			return;
		}
		// The damage argument is not used here; each bullet takes exactly one point, so the
		// default life of 100 takes 100 bullets.
		life -= 1;

		if(life <= 0){
			PlayDead();
		}
	}
	
	public void ObjectBreakHit(float damage) {
		if(isDead){
			return;
		}
		if(damage<=0){
			return;
		}
		life -= damage;
		
		if(life <= 0){
			PlayDead();
		}
	}

	public void MeleeHit(float damage) {
		if(isDead){
			return;
		}
		if(damage<=0){
			return;
		}
		
		life -= damage;
		
		if(life <= 0){
			PlayDead();
		}
	}

	public void MeleeHitStrong(float damage) {
		if(isDead){
			return;
		}
		if(damage<=0){
			return;
		}
		life -= damage;
		
		if(life <= 0){
			PlayDead();

		}
	}

	public void EMPHit(float damage){
		if(isDead){
			return;
		}
		if(damage<=0){
			return;
		}
		life -= damage;

		// Counted before the death check, so a killing EMP hit is tallied too.
		MissionMonitor.playerEMPHits += 1;

		if(life <= 0){
			PlayDead();

		}else{
			EMPhitDurationCount = EMPhitDuration;
			isEMPhit = true;

			this.gameObject.SendMessage("EMPHitAnim",0.2f);


			//PLAY THE EMP HIT SOUND
			PlayerSFXScript sfxSender = GetComponent<PlayerSFXScript>();
			sfxSender.PlayEmpEffect();
		}
	}

	private void PlayDead(){

		isDead = true;
		if(destroyEffectPrefab!=null){
			Instantiate(destroyEffectPrefab, this.gameObject.transform.position, Quaternion.identity);
		}
		
		if(this.audio!=null){
			if(GameDataScript.isSoundOn){
				if(!this.audio.isPlaying){
					this.audio.Play();			
				}
			}
		}
		
		if(this.renderer!=null){
			this.renderer.enabled = false;
			
		}

		Collider[] colliders = this.GetComponents<Collider>();

		foreach(Collider col in colliders){
						col.enabled = false;
				}
		if(navMeshObst!=null){
			navMeshObst.enabled = false;
		}




	}
}
