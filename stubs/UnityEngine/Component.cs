// Stand-in for Unity's Component, Behaviour and Transform. Unity itself does not run here: world
// positions add up the parents' local positions, without their rotation or scale.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Name, tag, components and messages all pass through to gameObject. The parent setter keeps
	/// the world position but leaves localScale as it was, where Unity keeps the world scale too.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : class
		{
			return gameObject.GetComponents<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}

		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Camera camera { get { return gameObject.camera; } }
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				enabledValue = value;
				PlayerLoop.Refresh(gameObject);
			}
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Setting the parent keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 world = position;
				SetParent(value);
				position = world;
				if (value != null)
				{
					gameObject.SetScene(value.gameObject.inScene);
				}
				PlayerLoop.Refresh(gameObject);
			}
		}

		internal void SetParent(Transform value)
		{
			if (parentValue != null)
			{
				parentValue.children.Remove(this);
			}
			parentValue = value;
			if (value != null)
			{
				value.children.Add(this);
			}
		}

		public Transform root
		{
			get { return parentValue == null ? this : parentValue.root; }
		}

		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0, 0, 1); }
		}
	}
}
