/*
 * Checks the player's loadout and gear behaviour in a loaded Mission_10: gun selection from saved
 * armour items, ammo written back by saveUnusedAmmo, the gear and gun buttons, and how gears,
 * armours and the battery interact. Helpers build minimal enemies, melee hands and late-activated
 * buttons from bare GameObjects, so that the LifeScript, melee and sensing scripts have the fields
 * and prefabs they read. Most tests press a button or send a hit message, advance PlayerLoop by a
 * set time, and then assert on animations, static counters, GameDataScript settings and spawned
 * clones.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	/// <summary>
	/// Found on every read, so each test sees the player of its own loaded scene.
	/// </summary>
	static GameObject player { get { return GameObject.Find("MainPlayer"); } }

	static GameObject Gear1Button { get { return GameObject.Find("/HUDCamera/gearsPanel/gearsPanel4/buttons_Gear1"); } }

	/// <summary>
	/// A button added to the running scene, its script's fields set while it is inactive.
	/// </summary>
	static T LateButton<T>(string path) where T : MonoBehaviour
	{
		// The component is added while the object is inactive, so its Awake and OnEnable run only
		// when the caller reactivates it, after the fields have been set.
		tk2dUIItem item = Button(path);
		item.gameObject.SetActive(false);
		return item.gameObject.AddComponent<T>();
	}

	[Fact]
	public void SavedLoadoutPicksTheGunAndHudCountsTheAmmo()
	{
		// The second saved armour item is "buttons_Gun2", which makes gun 2 the selected gun at
		// start, with its model shown and gun 1's hidden.
		GameDataScript.setArmorItems(0, new List<string> { "zero", "buttons_Gun2" });
		GameDataScript.setGUN1_TotalAmmo(12);
		GameDataScript.setGUN3_TotalAmmo(4);
		LoadMission10();
		PlayerLoop.Frame();
		GunSelectionScript guns = Player<GunSelectionScript>();
		Assert.Equal(2, guns.selectedGunIndex);
		Assert.True(guns.gun2Model.activeSelf);
		Assert.False(guns.gun1Model.activeSelf);
		Assert.Equal("Idle01", player.animation.playing);
		Assert.Equal("12", GameObject.Find("gun1BulletsCount").GetComponent<tk2dTextMesh>().text);
		Assert.Equal("4", GameObject.Find("gun3BulletsCount").GetComponent<tk2dTextMesh>().text);

		// saveUnusedAmmo writes gun 1's remaining bullets (5) and the remaining bombs (1) back to
		// the totals. Gun 3's total of 4 is unchanged.
		GameDataScript.gun1bulletSetting.remainingBullets = 5;
		GameDataScript.gearRemainingBomb = 1;
		guns.saveUnusedAmmo();
		Assert.Equal(5, GameDataScript.getGUN1_TotalAmmo());
		Assert.Equal(1, GameDataScript.getTotalBombs());
		Assert.Equal(4, GameDataScript.getGUN3_TotalAmmo());
	}

	[Fact]
	public void GearButtonTogglesWithThePanelInAndSelectsWithItOut()
	{
		LoadMission10();
		PlayerLoop.Frame();
		SGearSelectionScript gear = Player<SGearSelectionScript>();
		GameObject offLight = GameObject.Find("gearsPanel4/onoff_light_red");
		// With the panel in, the gear button toggles the gear: on hides the red off light and
		// shows the light effect, and a second click reverses both.
		Click(Gear1Button);
		Assert.True(GameDataScript.gearSetting.isOn);
		Assert.False(offLight.activeSelf);
		Assert.True(gear.lightEffect.activeSelf);
		Click(Gear1Button);
		Assert.False(GameDataScript.gearSetting.isOn);
		Assert.True(offLight.activeSelf);
		Assert.False(gear.lightEffect.activeSelf);

		// The slide button is wired while inactive and then enabled. Sliding the panel out (x 3.7
		// after 1 s) switches an active gear off.
		GearPanelSlideScript slide = LateButton<GearPanelSlideScript>("/HUDCamera/gearsPanel/gearsPanel4/buttonSlideGear");
		slide.uiButtonItem = slide.GetComponent<tk2dUIItem>();
		slide.gearPanel = GameObject.Find("gearsPanel4");
		slide.gearOff = offLight;
		slide.gameObject.SetActive(true);
		Click(Gear1Button);
		Click(slide);
		PlayerLoop.Run(1);
		Assert.Equal(3.7f, slide.gearPanel.transform.localPosition.x);
		Assert.False(GameDataScript.gearSetting.isOn);
		Assert.False(gear.lightEffect.activeSelf);

		// Clicking a gear button while a different gear is stored selects that gear, switches it
		// on and slides the panel back to 4.95.
		GameDataScript.gearSetting.setState(GearSetting.GEAR3);
		Click(Gear1Button);
		Assert.Equal(GearSetting.GEAR1, GameDataScript.gearSetting.getState());
		Assert.True(GameDataScript.gearSetting.isOn);
		Assert.True(gear.lightEffect.activeSelf);
		PlayerLoop.Run(1);
		Assert.Equal(4.95f, slide.gearPanel.transform.localPosition.x);
		// Two slide clicks bring the panel out and back in, ending at 4.95.
		Click(slide);
		PlayerLoop.Run(1);
		Click(slide);
		PlayerLoop.Run(1);
		Assert.Equal(4.95f, slide.gearPanel.transform.localPosition.x);
	}

	[Fact]
	public void GunButtonTogglesTheGunAndSpecialGearsButtonSwitchesModels()
	{
		LoadMission10();
		PlayerLoop.Frame();
		// The gun button toggles gunSetting.isOn in the same way the gear button toggles the gear.
		Click(GameObject.Find("buttons_Gun1"));
		Assert.True(GameDataScript.gunSetting.isOn);
		Click(GameObject.Find("buttons_Gun1"));
		Assert.False(GameDataScript.gunSetting.isOn);

		// A gun 3 button added after load selects gun 3 and its model when clicked, and the player
		// plays Fire_Idle01_G.
		SpecialGearsButtonScript gunButton = LateButton<SpecialGearsButtonScript>("/CharacterHUD/buttons_Gun3");
		gunButton.uiButtonItem = gunButton.GetComponent<tk2dUIItem>();
		gunButton.playerModel = player;
		gunButton.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Click(gunButton);
		GunSelectionScript guns = Player<GunSelectionScript>();
		Assert.True(guns.gun3Model.activeSelf);
		Assert.Equal(3, guns.selectedGunIndex);
		Assert.Equal("Fire_Idle01_G", player.animation.playing);

		// Gun 1's accessories follow its bullet setting: 2 shows the laser with the suppressor.
		GameDataScript.gun1bulletSetting.setState(2);
		// setGun1 shows gun 1 and hides gun 3. Accessories follow the bullet setting only while
		// isOn is true.
		GameDataScript.gun1bulletSetting.isOn = true;
		guns.setGun1();
		Assert.True(guns.gun1LaserModel.activeSelf);
		Assert.True(guns.gun1SuppModel.activeSelf);
		Assert.False(guns.gun3Model.activeSelf);
		// 1 keeps the suppressor alone.
		GameDataScript.gun1bulletSetting.setState(1);
		guns.setGun1_Accessory();
		Assert.False(guns.gun1LaserModel.activeSelf);
		Assert.True(guns.gun1SuppModel.activeSelf);
		// With the setting off, the laser stays hidden.
		GameDataScript.gun1bulletSetting.isOn = false;
		guns.setGun1_Accessory();
		Assert.False(guns.gun1LaserModel.activeSelf);
	}

	[Fact]
	public void HealingStopsAtFullLife()
	{
		LoadMission10();
		PlayerLoop.Frame();
		LifeScript life = Player<LifeScript>();
		SGearSelectionScript gear = Player<SGearSelectionScript>();
		// Gear 2 heals from 495 to full 500 within 0.2 s. Reaching full life switches the gear
		// off, hides the dragon skin and shows the red light, and the battery falls from 500 to
		// 498 over that time.
		life.remainingLife = 495;
		GameDataScript.gearSetting.isOn = true;
		gear.setGear2(true);
		Assert.True(gear.dragonSkin.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.Equal(500f, life.remainingLife);
		Assert.False(gear.dragonSkin.activeSelf);
		Assert.False(GameDataScript.gearSetting.isOn);
		Assert.True(GameObject.Find("gearsPanel4/onoff_light_red").activeSelf);
		Assert.Equal(498f, Player<PlayerBatteryGuageScript>().remainingCharge, 3);
	}

	[Fact]
	public void DrainedBatterySwitchesGearOffAndKeepsItOff()
	{
		LoadMission10();
		PlayerLoop.Frame();
		SGearSelectionScript gear = Player<SGearSelectionScript>();
		// A charge of 0.25 keeps gear 1 lit at 0.06 s but runs out by 0.10 s, which turns the gear
		// off.
		Player<PlayerBatteryGuageScript>().remainingCharge = 0.25f;
		Click(Gear1Button);
		PlayerLoop.Run(0.06f);
		Assert.True(gear.lightEffect.activeSelf);
		PlayerLoop.Run(0.04f);
		Assert.True(Player<PlayerBatteryGuageScript>().isDischarged);
		Assert.False(gear.lightEffect.activeSelf);
		Assert.False(GameDataScript.gearSetting.isOn);

		// Once the battery is discharged, the gear button no longer turns the gear back on.
		Click(Gear1Button);
		Assert.False(gear.lightEffect.activeSelf);
		Assert.False(GameDataScript.gearSetting.isOn);
	}

	/// <summary>
	/// Builds an AI enemy tagged "Body" with the colliders, navigation, animation and sensing
	/// components that the hit and sleep paths read. The head collider sits 1.7 above the body and
	/// the prefabs are the clones that later asserts look for.
	/// </summary>
	static GameObject Enemy(string name, Vector3 at)
	{
		var enemy = new GameObject(name);
		enemy.tag = "Body";
		enemy.transform.position = at;
		enemy.AddComponent<Collider>();
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<Animation>();
		enemy.AddComponent<RpgCharachterScript>().isAI = true;
		enemy.AddComponent<AI_StateMarksScript>().sleepingMarkPrefab = PlayerLoop.Prefab("sleepMark");
		enemy.AddComponent<SoundSensingFlagsScript>().sleepingTagPrefab = PlayerLoop.Prefab("sleepingTag");
		LifeScript life = enemy.AddComponent<LifeScript>();
		var head = new GameObject("head");
		head.transform.parent = enemy.transform;
		head.transform.localPosition = new Vector3(0, 1.7f, 0);
		life.headCollider = head.AddComponent<Collider>();
		life.bloodPuddlePrefab = PlayerLoop.Prefab("bloodPuddle");
		return enemy;
	}

	[Fact]
	public void SkyEyeMarksOnlyAwakeEnemies()
	{
		LoadMission10();
		// One enemy is awake and one is sleeping, so the Sky Eye check can tell them apart.
		Enemy("AI_Enemy_1", new Vector3(10, 0, 0));
		Enemy("AI_Enemy_2", new Vector3(-10, 0, 0)).GetComponent<LifeScript>().isSleeping = true;
		PlayerLoop.Frame();
		GameDataScript.gearSetting.setState(GearSetting.GEAR3);
		Click(Gear1Button);
		// Gear 3 marks only the awake enemy, and only after 2 s: none at 1.9 s, a mark at y 3.5 by
		// 2.0 s, and the gear switches itself off by 2.1 s.
		PlayerLoop.Run(1.9f);
		Assert.Null(GameObject.Find("AI_Enemy_1/positionMark(Clone)"));
		PlayerLoop.Run(0.1f);
		GameObject mark = GameObject.Find("AI_Enemy_1/positionMark(Clone)");
		Assert.Equal(3.5f, mark.transform.position.y);
		Assert.Null(GameObject.Find("AI_Enemy_2/positionMark(Clone)"));
		PlayerLoop.Run(0.1f);
		Assert.False(GameDataScript.gearSetting.isOn);
	}

	[Fact]
	public void StealthCamoFadesThePlayerUntilDeath()
	{
		LoadMission10();
		PlayerLoop.Frame();
		LifeScript life = Player<LifeScript>();
		Renderer body = GameObject.Find("MainPlayer/texture").renderer;
		// Stealth armour makes the body and gun 1 20% opaque, sets isStealth and plays the
		// gearChange sound. It drains 5 charge per second, from 500 to 495.
		GameDataScript.armorSetting.setState(GearSetting.GEAR3);
		GameDataScript.armorSetting.isOn = true;
		Player<ArmorSelectionScript>().armorActivate(true);
		Assert.Equal(0.2f, body.material.color.a);
		Assert.Equal(0.2f, Player<GunSelectionScript>().gun1Model.renderer.material.color.a);
		Assert.True(life.isStealth);
		Assert.Equal("gearChange", player.audio.oneShots[0].name);
		PlayerLoop.Run(1);
		Assert.Equal(495f, Player<PlayerBatteryGuageScript>().remainingCharge, 2);

		// Death restores full opacity, clears stealth and switches the armour off, showing panel
		// 3's red light.
		life.isDead = true;
		PlayerLoop.Frame();
		Assert.Equal(1f, body.material.color.a);
		Assert.False(life.isStealth);
		Assert.False(GameDataScript.armorSetting.isOn);
		Assert.True(GameObject.Find("gearsPanel3/onoff_light_red").activeSelf);
	}

	[Fact]
	public void HeavyArmourEndsTheSphereArmourAndAiArmourNeverDrains()
	{
		LoadMission10();
		PlayerLoop.Frame();
		ArmorSelectionScript armor = Player<ArmorSelectionScript>();
		// The sphere armour drains 10 in one second, from 500 to 490. Setting armour 1 while the
		// armour is on hides the sphere but keeps the armour on.
		armor.setArmor2(true);
		Assert.True(armor.sphereArmor.activeSelf);
		PlayerLoop.Run(1);
		Assert.Equal(490f, Player<PlayerBatteryGuageScript>().remainingCharge, 2);
		GameDataScript.armorSetting.isOn = true;
		armor.setArmor1(true);
		Assert.False(armor.sphereArmor.activeSelf);
		Assert.True(GameDataScript.armorSetting.isOn);

		// With isAI set, the sphere armour shows but the charge stays at 490.
		Player<LifeScript>().isAI = true;
		armor.setArmor2(true);
		PlayerLoop.Run(1);
		Assert.Equal(490f, Player<PlayerBatteryGuageScript>().remainingCharge, 2);
		Assert.True(armor.sphereArmor.activeSelf);
	}

	/// <summary>
	/// A melee hand under the player, with a hit-effect prefab whose clone the melee tests look
	/// for.
	/// </summary>
	static GameObject Hand(string name)
	{
		GameObject hand = Make("/MainPlayer/" + name);
		hand.AddComponent<MeleeAttackScript>().hitEffect = PlayerLoop.Prefab("hitEffect").AddComponent<ParticleSystem>();
		return hand;
	}

	[Fact]
	public void MeleeFromBehindPutsAGuardToSleepUntilHeWakes()
	{
		LoadMission10();
		// The guard stands in front of the player facing the same way, so the hit lands from
		// behind.
		GameObject guard = Enemy("AI_Enemy_1", new Vector3(0, 0, 1));
		GameObject hand = Hand("MeleeRhand(Clone)");
		PlayerLoop.Frame();
		// A hit from behind puts the guard to sleep, disables his collider, raises both sleep
		// counters, spawns the sleeping tag and hit effect, and still takes about 15 to 22 life.
		Enter(hand, guard);
		LifeScript life = guard.GetComponent<LifeScript>();
		Assert.True(life.isSleeping);
		Assert.Equal(1, LifeScript.enemySleepingCount);
		Assert.Equal(1, MissionMonitor.playerMeleeSleepHits);
		Assert.Equal("Sleep", guard.animation.playing);
		Assert.False(guard.collider.enabled);
		Assert.NotNull(GameObject.Find("sleepingTag(Clone)"));
		Assert.NotNull(GameObject.Find("hitEffect(Clone)"));
		Assert.InRange(life.remainingLife, 78f, 85f);

		// The sleep mark appears by 2.5 s and is gone by 178.5 s. The guard plays Stand by 180 s
		// but is still asleep, and by 181 s he is awake with his collider back and the sleeping
		// count at 0.
		PlayerLoop.Run(2.5f);
		Assert.NotNull(GameObject.Find("AI_Enemy_1/head/sleepMark(Clone)"));
		PlayerLoop.Run(176);
		Assert.Null(GameObject.Find("sleepMark(Clone)"));
		PlayerLoop.Run(1.5f);
		Assert.Equal("Stand", guard.animation.playing);
		Assert.True(life.isSleeping);
		PlayerLoop.Run(1);
		Assert.False(life.isSleeping);
		Assert.Equal(0, LifeScript.enemySleepingCount);
		Assert.True(guard.collider.enabled);
	}

	[Fact]
	public void MeleeReachesOnlyTargetsInFrontAndHurtsThoseFacingThePlayer()
	{
		LoadMission10();
		// A rotation of (0, 1, 0, 0) is a half turn about y, so the second guard faces the player.
		// The first guard stands behind the player, out of reach.
		GameObject behindPlayer = Enemy("AI_Enemy_1", new Vector3(0, 0, -1));
		GameObject facing = Enemy("AI_Enemy_2", new Vector3(0, 0, 1));
		facing.transform.rotation = new Quaternion(0, 1, 0, 0);
		GameObject hand = Hand("MeleeRhand(Clone)");
		PlayerLoop.Frame();
		// A target behind the player gets no damage and no animation.
		Enter(hand, behindPlayer);
		Assert.Equal(100f, behindPlayer.GetComponent<LifeScript>().remainingLife);
		Assert.Null(behindPlayer.animation.playing);

		// A guard facing the player is hurt and marked attacked but not put to sleep.
		Enter(hand, facing);
		LifeScript life = facing.GetComponent<LifeScript>();
		Assert.False(life.isSleeping);
		Assert.Equal("MeleeHit", facing.animation.playing);
		Assert.InRange(life.remainingLife, 78f, 85f);
		Assert.True(life.isAttacked);
	}

	[Fact]
	public void ArmourReducesBulletsUntilDeathAndTheBodyGoes()
	{
		LoadMission10();
		GameObject guard = Enemy("AI_Enemy_1", new Vector3(3, 0, 3));
		PlayerLoop.Frame();
		LifeScript life = guard.GetComponent<LifeScript>();
		// A 50-damage bullet leaves 53 to 60 life, so armour absorbs part of it. A 0-damage hit
		// changes nothing.
		guard.SendMessage("BulletHit", 50f);
		Assert.InRange(life.remainingLife, 53f, 60f);
		Assert.Equal("BulletHit", guard.animation.playing);
		guard.SendMessage("BulletHit", 0f);
		Assert.InRange(life.remainingLife, 53f, 60f);
		// A strong hit kills: Dead animation, navigation off and one dead count. A later hit on
		// the dead body does not count him again.
		guard.SendMessage("BulletHitStrong", 100f);
		Assert.True(life.isDead);
		Assert.Equal("Dead", guard.animation.playing);
		Assert.Equal(1, LifeScript.enemyDeadCount);
		Assert.False(guard.GetComponent<NavMeshAgent>().enabled);
		guard.SendMessage("BulletHit", 100f);
		Assert.Equal(1, LifeScript.enemyDeadCount);

		// The blood puddle appears 0.01 above the body's position within 1.3 s, and the body is
		// removed by 5.3 s, leaving one puddle.
		PlayerLoop.Run(1.3f);
		Assert.Equal(new Vector3(3, 0.01f, 3), GameObject.Find("bloodPuddle(Clone)").transform.position);
		PlayerLoop.Run(4);
		Assert.Null(GameObject.Find("AI_Enemy_1"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "bloodPuddle(Clone)");
	}

	[Fact]
	public void PlayerDeathPlaysTheHeartbeatAndEmpStunsWithoutKilling()
	{
		LoadMission10();
		PlayerLoop.Frame();
		// An EMP hit stuns the player, counts one EMP hit and clears within 5.3 s.
		player.SendMessage("EMPHit", 20f);
		Assert.True(Player<LifeScript>().isEMPhit);
		Assert.Equal(1, MissionMonitor.playerEMPHits);
		Assert.Equal("EMPHit", player.animation.playing);
		PlayerLoop.Run(5.3f);
		Assert.False(Player<LifeScript>().isEMPhit);

		Player<SoundSensingFlagsScript>().sleepingTagPrefab = PlayerLoop.Prefab("sleepingTag");
		// A large sleep hit puts the player to sleep but does not kill.
		player.SendMessage("SleepHit", 1000f);
		Assert.True(Player<LifeScript>().isSleeping);
		Assert.False(Player<LifeScript>().isDead);

		// A cannon hit kills, switches the game music to the heartbeat clip and records one death.
		// The player object is still there 6 s later.
		player.SendMessage("CannonHit", 1000f);
		Assert.True(Player<LifeScript>().isDead);
		Assert.Equal("heartBeat", GameObject.Find("GameMusic").audio.clip.name);
		Assert.Equal(1, GameDataScript.getNumOfPlayerDeaths());
		PlayerLoop.Run(6);
		Assert.NotNull(GameObject.Find("MainPlayer"));
	}

	[Fact]
	public void BreakableObjectDiesAndGoesAfterItsDelay()
	{
		LoadMission10();
		// A breakable crate tagged "DObjects", with the renderer, collider, physics and obstacle
		// that breaking switches off.
		GameObject crate = new GameObject("crate");
		crate.tag = "DObjects";
		crate.transform.position = new Vector3(0, 0, 1);
		crate.AddComponent<Renderer>();
		crate.AddComponent<Collider>();
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<NavMeshObstacle>();
		crate.AddComponent<ObjectLifeScript>().destroyEffectPrefab = PlayerLoop.Prefab("crateBreak").AddComponent<ParticleSystem>();
		crate.AddComponent<ObjectBurnScript>().burningEffectPrefab = PlayerLoop.Prefab("fire");
		GameObject hand = Hand("MeleeLhand(Clone)");
		PlayerLoop.Frame();

		// The first melee hit leaves the crate at 50 life and pushes it with 300 along z.
		Enter(hand, crate);
		Assert.Equal(50f, crate.GetComponent<ObjectLifeScript>().life);
		Assert.Equal(300f, crate.rigidbody.force.z);
		// Two break hits start exactly one fire, and the next melee hit kills the crate.
		crate.SendMessage("ObjectBreakHit", 10f);
		crate.SendMessage("ObjectBreakHit", 10f);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "fire(Clone)");
		Enter(hand, crate);
		Assert.True(crate.GetComponent<ObjectLifeScript>().isDead);
		Assert.False(crate.renderer.enabled);
		Assert.False(crate.collider.enabled);
		Assert.False(crate.GetComponent<NavMeshObstacle>().enabled);
		Assert.NotNull(GameObject.Find("crateBreak(Clone)"));
		// The dead crate stays until between 1.1 s and 1.3 s and is then destroyed.
		PlayerLoop.Run(1.1f);
		Assert.NotNull(GameObject.Find("crate"));
		PlayerLoop.Run(0.2f);
		Assert.Null(GameObject.Find("crate"));
	}

	[Fact]
	public void AttireSetsAndShotSoundTags()
	{
		LoadMission10();
		PlayerLoop.Frame();
		// The default attire shows the beret with the red texture. Camo swaps in the stealth
		// helmet and drops the leg pouch, and dragon adds the backpack and removes the helmet.
		PlayerTexturesScript textures = GameObject.Find("MainPlayer/texture").GetComponent<PlayerTexturesScript>();
		Assert.True(textures.beret.activeSelf);
		Assert.Equal(textures.redTexture, textures.renderer.material.mainTexture);
		textures.setCamoAtttire();
		Assert.True(textures.stealthHelmet.activeSelf);
		Assert.False(textures.beret.activeSelf);
		Assert.False(textures.pouch_Leg.activeSelf);
		textures.setDragonAtttire();
		Assert.True(textures.pouch_BackPack.activeSelf);
		Assert.False(textures.stealthHelmet.activeSelf);

		PlayerSFXScript sounds = Player<PlayerSFXScript>();
		player.transform.position = new Vector3(2, 0, 2);
		// With true as the third argument, gun fire leaves no sound tag. With false, a tag is
		// placed at the player's position.
		sounds.PlayGunFire(1, 1, true);
		Assert.Null(GameObject.Find("hGun1Tag(Clone)"));
		sounds.PlayGunFire(1, 1, false);
		Assert.Equal(new Vector3(2, 0, 2), GameObject.Find("hGun1Tag(Clone)").transform.position);

		// No footstep tag appears within 2.5 s of the 0.3 call. After the 0.1 call there is none
		// at once, but one appears within 0.12 s.
		sounds.PlayFootStep(0.3f);
		PlayerLoop.Run(2.5f);
		Assert.Null(GameObject.Find("footstepTag(Clone)"));
		sounds.PlayFootStep(0.1f);
		Assert.Null(GameObject.Find("footstepTag(Clone)"));
		PlayerLoop.Run(0.12f);
		Assert.NotNull(GameObject.Find("footstepTag(Clone)"));
	}

	[Fact]
	public void LaserFollowsTheAimCircle()
	{
		// The laser's line renderer ends at the aim circle, and after one frame the second point
		// matches the circle's new position.
		LaserPointerScript laser = Add<LaserPointerScript>("/MainPlayer/laser");
		laser.laserTrail = laser.gameObject.AddComponent<LineRenderer>();
		laser.aimCircle = Make("/aimCircle").transform;
		PlayerLoop.Wake();
		laser.aimCircle.position = new Vector3(4, 1, 9);
		PlayerLoop.Frame();
		Assert.Equal(new Vector3(4, 1, 9), laser.laserTrail.positions[1]);
	}
}
