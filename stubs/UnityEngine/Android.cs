// Stand-in for Unity's AndroidJavaClass and AndroidJavaObject. There is no Android device here:
// each object answers a call for an object with a new object named after the call, and keeps the
// calls made on it for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public readonly string className;
		public readonly List<string> calls = new List<string>();
		public readonly Dictionary<string, object[]> callArguments = new Dictionary<string, object[]>();
		public readonly Dictionary<string, AndroidJavaObject> children = new Dictionary<string, AndroidJavaObject>();
		public bool disposed;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			return Child<T>(fieldName);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return Child<T>(methodName);
		}

		public void Call(string methodName, params object[] args)
		{
			calls.Add(methodName);
			callArguments[methodName] = args;
		}

		public void Dispose()
		{
			disposed = true;
		}

		T Child<T>(string member)
		{
			AndroidJavaObject child;
			if (!children.TryGetValue(member, out child))
			{
				child = new AndroidJavaObject(className + "." + member);
				children[member] = child;
			}
			return (T)(object)child;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>
		/// The last class made of each name, so the host can follow the calls from it.
		/// </summary>
		public static readonly Dictionary<string, AndroidJavaClass> classes = new Dictionary<string, AndroidJavaClass>();

		public AndroidJavaClass(string className) : base(className)
		{
			classes[className] = this;
		}
	}
}
