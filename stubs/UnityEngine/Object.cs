// Stand-in for Unity's UnityEngine.Object: names, Instantiate, Destroy, DontDestroyOnLoad and
// FindObjectsOfType, as the game's scripts call them. Unity itself does not run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A live copy of a GameObject, or of a component with its whole GameObject, placed in the
		/// scene at the given world position and rotation. Public fields are copied and references
		/// into the original's hierarchy are pointed at the copy, as Unity does.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyHierarchy(source, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetScene(true);
			PlayerLoop.Refresh(copy);
			return map[original];
		}

		static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelf;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				var twin = (Component)Activator.CreateInstance(component.GetType(), true);
				copy.Attach(twin);
				map[component] = twin;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyHierarchy(child.gameObject, map);
				childCopy.transform.SetParent(copy.transform);
			}
			return copy;
		}

		/// <summary>
		/// Copies what Unity serialises: public fields of the game's scripts and the state of the
		/// engine's own components; events and [NonSerialized] fields start fresh.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type type = from.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialised = field.IsPublic || type.Assembly == engine;
					if (!serialised || field.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(field.FieldType))
					{
						continue;
					}
					object value = field.GetValue(from);
					Object reference = value as Object;
					if (reference != null && map.ContainsKey(reference))
					{
						value = map[reference];
					}
					else if (value is Material)
					{
						value = ((Material)value).Copy();
					}
					field.SetValue(to, value);
				}
			}
		}

		/// <summary>
		/// A GameObject, or a component's GameObject, leaves the scene at the end of the frame;
		/// OnDisable and OnDestroy run then.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject target = obj as GameObject ?? ((Component)obj).gameObject;
			PlayerLoop.destroyQueue.Add(target);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return PlayerLoop.SceneObjects().Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components).OfType<T>().ToArray();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}
}
