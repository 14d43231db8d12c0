// Stand-in for Unity's GameObject: components, activation, tags, SendMessage and Find, over the
// scene that PlayerLoop holds. Unity itself does not run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Scripts are found and called through PlayerLoop by reflection, and a message also reaches
	/// the scripts of an inactive object, where Unity sends none to an object that is not active.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool inScene;
		internal bool destroyed;
		internal bool keepOnLoad;

		/// <summary>
		/// Any string is taken as a tag, unlike Unity, which throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// A new object in the scene, as in Unity; PlayerLoop.Prefab makes one outside it.
		/// </summary>
		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool scene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			inScene = scene;
			PlayerLoop.all.Add(this);
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		internal void SetScene(bool scene)
		{
			inScene = scene;
			foreach (Transform child in transform.children)
			{
				child.gameObject.SetScene(scene);
			}
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return activeSelfValue && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			activeSelfValue = value;
			PlayerLoop.Refresh(this);
		}

		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T), true);
			Attach(component);
			PlayerLoop.Refresh(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, value, true);
		}

		/// <summary>
		/// Calls the method of that name, whatever its access, on every script of this object.
		/// </summary>
		void Send(string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = PlayerLoop.FindMethod(script.GetType(), methodName, hasValue);
				if (method == null)
				{
					continue;
				}
				received = true;
				object[] arguments = new object[0];
				if (method.GetParameters().Length == 1)
				{
					Type parameter = method.GetParameters()[0].ParameterType;
					arguments = new object[] { value is IConvertible && parameter.IsPrimitive ? Convert.ChangeType(value, parameter) : value };
				}
				PlayerLoop.Invoke(script, method, arguments);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// "/A/B" starts at a root object, "A/B" matches at any depth and "A" is any object of that
		/// name; only active objects are found.
		/// </summary>
		public static GameObject Find(string path)
		{
			bool fromRoot = path.StartsWith("/");
			string[] names = path.Trim('/').Split('/');
			foreach (GameObject go in PlayerLoop.SceneObjects())
			{
				if (!go.activeInHierarchy || go.name != names[names.Length - 1])
				{
					continue;
				}
				Transform step = go.transform;
				int i = names.Length - 2;
				while (i >= 0 && step.parent != null && step.parent.name == names[i])
				{
					step = step.parent;
					i--;
				}
				if (i < 0 && (!fromRoot || step.parent == null))
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, where Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.SceneObjects().Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}
}
