// Stand-ins for Unity's engine components. Nothing is heard, drawn or simulated: each keeps its
// state for the host to read, and physics events come from the host through SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		/// <summary>
		/// A blank clip of the given length in seconds, standing in for an imported sound.
		/// </summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;

		/// <summary>
		/// The clips passed to PlayOneShot, in order, for the host to read; a copy starts its own.
		/// </summary>
		[System.NonSerialized] public List<AudioClip> oneShots = new List<AudioClip>();

		double playUntil = double.MinValue;

		/// <summary>
		/// From Play until Stop or until the clip's length of game time (and any delay) has passed.
		/// </summary>
		public bool isPlaying
		{
			get { return clip != null && Time.timeValue < playUntil; }
		}

		public void Play()
		{
			PlayDelayed(0);
		}

		public void PlayDelayed(float delay)
		{
			playUntil = Time.timeValue + delay + (clip == null ? 0 : clip.length);
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}

		public void Stop()
		{
			playUntil = double.MinValue;
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip now playing, for the host to read.
		/// </summary>
		public string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}
	}

	public class Animator : Behaviour
	{
		public string lastTrigger;
		public bool stopped;

		public void SetTrigger(string name)
		{
			lastTrigger = name;
		}

		public void StopPlayback()
		{
			stopped = true;
		}
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;

		internal Material Copy()
		{
			return (Material)MemberwiseClone();
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material materialValue;

		public Material material
		{
			get { return materialValue ?? (materialValue = new Material()); }
			set { materialValue = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;

		public Collision(Collider collider)
		{
			this.collider = collider;
			gameObject = collider.gameObject;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// The sum of the forces added, for the host to read.
		/// </summary>
		public Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public int playCount;

		public void Play()
		{
			playCount++;
		}
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class NavMeshAgent : Behaviour
	{
	}

	public class NavMeshObstacle : Behaviour
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspectorAttribute : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
