/*
 * Builds small level scenes by hand and drives them as play would. It covers enemy-only security
 * gates, a helicopter that starts its engine and takes off with one named body, and the Android
 * immersive-mode call. Trigger entries and exits are delivered by SendMessage on the trigger
 * object, with bodies whose names set their role.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// A bare object with a collider, so it can be handed to trigger handlers; only its name varies
	/// between roles.
	/// </summary>
	static GameObject Body(string name)
	{
		var body = new GameObject(name);
		body.AddComponent<Collider>();
		return body;
	}

	[Fact]
	public void HighSecurityGateOpensOnlyForEnemies()
	{
		GameObject gate = Make("/gate");
		gate.AddComponent<Animation>();
		gate.AddComponent<AudioSource>().clip = new AudioClip("gate", 1);
		GameObject trigger = Make("/gateTrigger");
		trigger.AddComponent<GateTriggerScript>().gateObject = gate;
		GameObject dualGate = Make("/dualGate");
		dualGate.AddComponent<Animation>();
		dualGate.AddComponent<AudioSource>().clip = new AudioClip("gate", 1);
		GameObject dualTrigger = Make("/dualGateTrigger");
		dualTrigger.AddComponent<GateDualTriggerScript>().gateDualObject = dualGate;
		// Wake comes after every field is wired, so the scripts see them set.
		PlayerLoop.Wake();
		GameObject civilian = Body("AI_Civilian_1");
		GameObject guard = Body("AI_Enemy_1");

		// Under high security a civilian entering leaves the gate shut (no animation), and an
		// enemy raises it with its sound.
		Enter(trigger, civilian);
		Assert.Null(gate.animation.playing);
		Enter(trigger, guard);
		Assert.Equal("AnimGateUp", gate.animation.playing);
		Assert.True(gate.audio.isPlaying);
		trigger.SendMessage("OnTriggerExit", guard.collider);
		Assert.Equal("AnimGateDown", gate.animation.playing);

		Enter(dualTrigger, guard);
		Assert.Equal("AnimGateDualOpen", dualGate.animation.playing);
		// The dual gate's open sound is expected at pitch 1.6.
		Assert.Equal(1.6f, dualGate.audio.pitch);
		// A civilian leaving does not close the dual gate the guard opened.
		dualTrigger.SendMessage("OnTriggerExit", civilian.collider);
		Assert.Equal("AnimGateDualOpen", dualGate.animation.playing);

		// With security off, anyone opens it.
		trigger.GetComponent<GateTriggerScript>().isHighSecurity = false;
		Enter(trigger, civilian);
		Assert.Equal("AnimGateUp", gate.animation.playing);
	}

	[Fact]
	public void HelicopterStartsItsEngineAndTakesOffWithTheTarget()
	{
		GameObject helicopter = Make("/helicopter");
		helicopter.AddComponent<Animator>();
		helicopter.AddComponent<AudioSource>().clip = new AudioClip("engine", 100);
		HelicopterMain main = helicopter.AddComponent<HelicopterMain>();
		main.oMark = Add<ParticleSystem>("/helicopter/oMark");
		main.groundMark = Add<ParticleSystem>("/helicopter/groundMark");
		main.flightPoint = Make("/flightPoint").transform;
		main.flightPoint.position = new Vector3(0, 80, 200);
		Add<HelicopterEngineStart>("/engineTrigger").mainScript = main;
		Add<HelicopterFlightStart>("/flightTrigger").mainScript = main;
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		// On the first frame the helicopter is told to Stop, with its engine silent at volume 0.
		Assert.Equal("Stop", helicopter.GetComponent<Animator>().lastTrigger);
		Assert.Equal(0f, helicopter.audio.volume);

		GameObject other = Body("AI_Enemy_1");
		GameObject general = Body("AI_Enemy_GermanGeneral");
		// Only the body named as the general starts the engine; another enemy entering does
		// nothing.
		Enter(GameObject.Find("engineTrigger"), other);
		Assert.False(main.isStartEngine);
		Enter(GameObject.Find("engineTrigger"), general);
		// One second after the engine starts, the Flight trigger has fired and the engine has
		// risen to volume 0.25.
		PlayerLoop.Run(1);
		Assert.Equal("Flight", helicopter.GetComponent<Animator>().lastTrigger);
		Assert.True(helicopter.audio.isPlaying);
		Assert.Equal(0.25f, helicopter.audio.volume, 3);

		// The flight trigger hides any body that enters it, but only the general makes the
		// helicopter take off.
		Enter(GameObject.Find("flightTrigger"), other);
		Assert.False(other.activeSelf);
		Assert.False(main.isTakeOff);
		Enter(GameObject.Find("flightTrigger"), general);
		Assert.False(general.activeSelf);
		PlayerLoop.Frame();
		Assert.False(main.oMark.enableEmission);
		// After 30 seconds the helicopter sits exactly on the flight point. A quaternion x above
		// 0.07 means a tilt of more than about 8 degrees, since x is sin(half angle): 2 ×
		// asin(0.07) ≈ 8.0.
		PlayerLoop.Run(30);
		Assert.Equal(new Vector3(0, 80, 200), helicopter.transform.position);
		Assert.True(helicopter.transform.rotation.x > 0.07f);
	}

	[Fact]
	public void AndroidImmersiveModeIsSetOnTheDecorView()
	{
		Add<HideAndroidButtons>("/AndroidButtons");
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		AndroidJavaObject decorView = AndroidJavaClass.classes["com.unity3d.player.UnityPlayer"]
			.children["currentActivity"].children["getWindow"].children["getDecorView"];
		// The first argument passed to setSystemUiVisibility on the decor view reached through
		// UnityPlayer.currentActivity is checked against the expected flag value.
		Assert.Equal(0x1006, decorView.callArguments["setSystemUiVisibility"][0]);

		// The object is expected to outlast a level load, and destroying it then disposes the
		// decor view.
		Application.LoadLevel("MainScene");
		Assert.NotNull(GameObject.Find("/AndroidButtons"));
		Object.Destroy(GameObject.Find("/AndroidButtons"));
		PlayerLoop.Frame();
		Assert.True(decorView.disposed);
	}
}
