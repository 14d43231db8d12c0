// Stand-in for Unity's AndroidJavaClass and AndroidJavaObject. There is no Android device here:
// each object answers a call for an object with a new object named after the call, and keeps the
// calls made on it for the host to read. As on Android, a view (an object from getDecorView) takes
// calls only from a runnable handed to runOnUiThread.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message)
		{
		}
	}

	public class AndroidJavaObject
	{
		public readonly string className;
		public readonly List<string> calls = new List<string>();
		public readonly Dictionary<string, object[]> callArguments = new Dictionary<string, object[]>();
		public readonly Dictionary<string, AndroidJavaObject> children = new Dictionary<string, AndroidJavaObject>();
		public bool disposed;
		static bool onUiThread;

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
			if (className.EndsWith(".getDecorView") && !onUiThread)
			{
				throw new AndroidJavaException("CalledFromWrongThreadException: a view is touched off the UI thread");
			}
			calls.Add(methodName);
			callArguments[methodName] = args;
			if (methodName == "runOnUiThread")
			{
				onUiThread = true;
				try
				{
					((AndroidJavaRunnable)args[0])();
				}
				finally
				{
					onUiThread = false;
				}
			}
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
