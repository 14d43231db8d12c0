/*
 * Tracks one character's health and status: armor-reduced damage from hit messages, death with a
 * blood puddle and a sinking body, tranquilizer sleep with timed waking, EMP stun and an attacked
 * flag. The hit methods, reached by message, update remainingLife and the flags, and FixedUpdate
 * counts these states down in fixed steps. Static counters, shared by every instance, tally dead
 * and sleeping characters of each kind, which is told apart by the object's name.
 */
using UnityEngine;

public class LifeScript : MonoBehaviour {

	public float life = 100;
	public float armor = 10;
	public float hearingSensitivity = 1f;
	public float remainingLife;
	public bool isDead = false;
	public Collider headCollider;
	public GameObject bloodPuddlePrefab;

	public bool isAttacked = false;
	public bool isMonster = false;
	public bool isStealth = false;
	/// <summary>
	/// Fixed steps left after death: a blood puddle appears at 200, the body sinks from 100, and
	/// objects other than the player are destroyed at 0.
	/// </summary>
	int destroyCount = 260;

	public static int enemyDeadCount = 0;
	public static int enemySleepingCount = 0;
	public static int monsterDeadCount = 0;
	public static int civilianSleepingCount = 0;
	public static int civilianDeadCount = 0;
	public static int dogSleepingCount = 0;
	public static int dogDeadCount = 0;
	public static int empHitCount = 0;
	float moveDownPosition = 0;

	[HideInInspector] public bool isEMPhit = false;
	readonly int EMPhitDuration = 260;
	/// <summary>
	/// Counts down while isEMPhit is set; each EMP hit restarts it at 260 steps.
	/// </summary>
	int EMPhitDurationCount = 260;

	[HideInInspector] public bool isAI = false;
	RpgCharachterScript character;

	AI_StateMarksScript ai_State;
	SoundSensingFlagsScript senseSound;
	int sleepCounter;
	readonly int sleepTime = 9000; // 180sec 1sec=50 loop
	[HideInInspector] public bool isSleeping = false;

	int resetIsAttackedCounter;
	int resetIsAttacked = 700; // 14sec

	// Use this for initialization
	void Awake() {
		if (this.name.Equals("MainPlayer")) {
			// Awake runs before Start, so the player's saved life is what Start copies into
			// remainingLife.
			life = GameDataScript.getRemainingLife();
		}
	}
	void Start () {
		resetIsAttackedCounter = resetIsAttacked;
		sleepCounter = sleepTime;
		remainingLife = life;
		ai_State = this.GetComponent<AI_StateMarksScript>();
		character = this.GetComponent<RpgCharachterScript>();
		senseSound = this.GetComponent<SoundSensingFlagsScript>();
		if (character != null) {
			isAI = character.isAI; // false for humen player, true for AI
		}
	}

	void FixedUpdate() {
		if (isDead) {
			if (destroyCount <= 100 && !this.name.Equals("MainPlayer")) {
				// Eases the per-step offset toward -0.1 with a factor of 0.001 at a 0.02 s step,
				// so the body sinks a little faster each step.
				moveDownPosition = Mathf.Lerp(moveDownPosition, -0.1f, Time.deltaTime/20f);
				this.transform.position = new Vector3(this.transform.position.x,
				                                      this.transform.position.y + moveDownPosition,
				                                      this.transform.position.z);
			}
			// The player's object is never destroyed here.
			if (destroyCount == 0 && !this.name.Equals("MainPlayer")) {
				Destroy(this.gameObject);
			}
			else if (destroyCount == 200) {
				// The puddle sits under the head's x and z, just above the body's origin height.
				Vector3 bloodPuddlePos = new Vector3(headCollider.transform.position.x,
			                                      this.transform.position.y+0.01f,
			                                      headCollider.transform.position.z);
				Instantiate(bloodPuddlePrefab, bloodPuddlePos, Quaternion.identity);
				destroyCount -= 1;
			}
			else {
				destroyCount -= 1;
			}
		}
		
		if (isSleeping) {
			
			if (this.name.Equals("MainPlayer")) {
				// This return ends the whole step, so the EMP and attacked timers below also pause
				// while the player sleeps; the player's sleep ends only through wakeUpMessage.
				return;
			}
			
			// With sleepTime 9000 the mark shows at 8880, 120 steps after falling asleep, and
			// stops at 250; the stand-up animation starts at 120 so it plays before waking at 0.
			if (sleepCounter == (120)) this.gameObject.SendMessage("StandAnim", 1);
			
			if (sleepCounter == (sleepTime - 120)) {
				ai_State.showSleepingMark(headCollider.transform);
			}
			if (sleepCounter == (250)) {
				ai_State.stopSleepingMark();
			}
			
			// Waking undoes SleepHit: it lowers the count, turns the colliders back on, clears
			// attacked and resets the timer for the next sleep.
			if (sleepCounter <= 0) { // sleepwake
				countSleeping(-1);
				isSleeping = false;
				this.collider.enabled = true;
				headCollider.enabled = true;
				isAttacked = false;
				sleepCounter = sleepTime;
			}
			else {
				sleepCounter--;
			}
		}

		if (isEMPhit) { // EMP effect
			if (EMPhitDurationCount <= 0) {
				EMPhitDurationCount = EMPhitDuration;
				isEMPhit = false;
			}
			else {
				EMPhitDurationCount--;
			}
		}

		if (isAttacked && this.name.Equals("MainPlayer")) { // to player only
			// Only a hit restores the counter to 700, so after 700 quiet steps the player stops
			// counting as attacked.
			if (resetIsAttackedCounter == 0) {
				isAttacked = false;
			}
			else {
				resetIsAttackedCounter--;
			}
		}

	}

	public void BulletHit(float damage) { // assault rifle, sniper rifle
		// The attacked flag is set before the guards, so a dead target or zero damage still sets
		// it.
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		if (damage <= 0) return;

		remainingLife -= armoredDamage(damage);

		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else if (!isSleeping) {
			this.gameObject.SendMessage ("BulletHitAnim");
		}
	}

	public void BulletHitStrong(float damage) { // shotgun
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		if (damage <= 0) return;

		remainingLife -= armoredDamage(damage);

		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else if (!isSleeping) {
			this.gameObject.SendMessage ("BulletHitStrongAnim");
		}
	}

	public void CannonHit(float damage) {
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		if (damage <= 0) return;

		remainingLife -= armoredDamage(damage);

		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else if (!isSleeping) {
			this.gameObject.SendMessage ("CannonHitAnim");
		}
	}

	public void MeleeHit(float damage) {
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		// Melee has no zero-damage guard, and armoredDamage turns any negative result into 1, so
		// even 0 damage removes 1.
		remainingLife -= armoredDamage(damage);

		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else if (!isSleeping) {
			this.gameObject.SendMessage ("MeleeHitAnim");
		}
	}

	public void MeleeHitStrong(float damage) {
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		remainingLife -= armoredDamage(damage);
		
		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else {
			// Unlike the light melee hit, this plays its animation even on a sleeping target.
			this.gameObject.SendMessage ("MeleeHitStrongAnim");
		}
	}

	public void EMPHit(float damage) {
		isAttacked = true;
		resetIsAttackedCounter = resetIsAttacked;
		if (isDead)	return;
		if (damage <= 0) return;

		remainingLife -= armoredDamage(damage);

		MissionMonitor.playerEMPHits++;
		if (remainingLife <= 0) {
			// An EMP death plays the death animation at speed 0.2; a survivor is stunned for
			// EMPhitDuration steps and gets the EMP sound.
			PlayDead(0.2f);
		}
		else {
			EMPhitDurationCount = EMPhitDuration;
			isEMPhit = true;
			this.gameObject.SendMessage("EMPHitAnim", 0.2f);
			PlayerSFXScript psound = this.GetComponent<PlayerSFXScript>();
			psound.PlayEmpEffect();
		}
	}

	public void SleepHit(float damage) {
		isAttacked = true;
		if (isDead)	return;

		// The player takes no damage here but still falls asleep below.
		if (!this.name.Equals("MainPlayer")) remainingLife -= armoredDamage(damage);
		
		if (remainingLife <= 0) {
			PlayDead(1);
		}
		else {
			// Monsters only flinch and never sleep.
			if (isMonster)
				this.gameObject.SendMessage ("BulletHitAnim");
			else {
				this.gameObject.SendMessage("SleepAnim", 1); // sleep
				// Counted once per sleep, as waking counts it down once.
				if (!isSleeping) countSleeping(1);
				isSleeping = true;
				senseSound.placetagSleeping(this.transform.position);
				// Turning off both colliders keeps further hits off a sleeper until it wakes.
				this.collider.enabled = false;
				headCollider.enabled = false;
			}
		}
	}
	

	public void PlayerSleepHit() {
		isSleeping = true;
		this.gameObject.SendMessage("IdleDownAnim", 1);
	}
	
	void PlayDead(float speed) {
		isDead = true;
		// A sleeper that dies is counted as dead only, and its sleep timer stops.
		if (isSleeping) {
			isSleeping = false;
			countSleeping(-1);
		}
		this.collider.enabled = false;
		headCollider.enabled = false;
		this.gameObject.SendMessage ("DeadAnim", speed);
		NavMeshAgent nmAgent = this.gameObject.GetComponent<NavMeshAgent>();
		// With the agent turned off, the body no longer moves along the nav mesh.
		nmAgent.enabled = false;
		if (this.name.Equals("MainPlayer") && isDead) {
			MusicScript bgmScript = GameObject.Find ("GameMusic").GetComponent<MusicScript>();
			bgmScript.setHeartBeatMusic();
			GameDataScript.addNumOfPlayerDeaths();
		}
		// Only one kind is counted, monsters first and then by name; any other name adds nothing.
		if (isMonster) monsterDeadCount++;
		else if (this.name.Contains("AI_Enemy")) enemyDeadCount++;
		else if (this.name.Contains("AI_Civilian")) civilianDeadCount++;
		else if (this.name.Contains("AI_WatchDog")) dogDeadCount++;
	}

	/// <summary>
	/// Adds change to the sleeping count of this character's kind, told by its name.
	/// </summary>
	void countSleeping(int change) {
		if (this.name.Contains("AI_Enemy")) enemySleepingCount += change;
		else if (this.name.Contains("AI_Civilian")) civilianSleepingCount += change;
		else if (this.name.Contains("AI_WatchDog")) dogSleepingCount += change;
	}

	void OnTriggerEnter(Collider collision) { // player touches AI
		if (this.name.Equals("MainPlayer")) return; // ignore player itself
		if (collision.gameObject.tag.Equals("Player")) isAttacked = true;
	}

	float armoredDamage(float damage) {
		// Random.Range with floats includes both ends, so armor 10 blocks 3 to 10 and 25 damage
		// then deals 15 to 22; a result below 0 becomes 1, while exactly 0 stays 0.
		float armorBlock = Random.Range (3, armor);
		float finalDamage = damage - armorBlock;
		if (finalDamage < 0) finalDamage = 1;
		return finalDamage;
	}

	/// <summary>
	/// Also resets remainingLife, so calling it mid-fight restores full health.
	/// </summary>
	public void setLife(int lifeValue, int armorValue) {
		life = lifeValue;
		armor = armorValue;
		remainingLife = lifeValue;
	}

	public void wakeUpMessage() {
		isSleeping = false;
	}
}
