// Stand-in for the Unity engine: only what src/ calls and what the host needs to drive it.
// It draws and plays nothing; each change a player would see prints one line.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Time.invokes.Add((Time.time + time, this, methodName));
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
			{
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			}
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components)
			{
				Call(component, methodName, value);
			}
		}

		internal static void Call(Component target, string methodName, object value)
		{
			// A component without the method is skipped silently here, unlike Unity's SendMessage,
			// which by default logs an error when no component on the object has a method of that
			// name.
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Sprite
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public bool mute
		{
			set { Console.WriteLine(gameObject.name + (value ? " muted" : " playing")); }
		}
	}

	public static class AudioListener
	{
		public static float volume
		{
			set { Console.WriteLine("listener volume " + value); }
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs are kept only in memory for this process, unlike Unity, which stores them so they
		/// remain across runs.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return prefs.GetValueOrDefault(key) as string ?? "";
		}

		public static void SetString(string key, string value)
		{
			Save(key, value);
		}

		public static void SetInt(string key, int value)
		{
			Save(key, value);
		}

		static void Save(string key, object value)
		{
			prefs[key] = value;
			Console.WriteLine("saved " + key + " = " + value);
		}
	}

	public static class Input
	{
		// The key the host holds down for the current frame.
		internal static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Environment.Exit(0);
		}
	}

	public static class Time
	{
		public static float time;
		internal static List<(float due, MonoBehaviour target, string methodName)> invokes = new();

		// Lets seconds pass, running each Invoke as it falls due, in time order.
		internal static void Pass(float seconds)
		{
			float end = time + seconds;
			while (invokes.Count > 0)
			{
				var next = invokes[0];
				foreach (var invoke in invokes)
				{
					if (invoke.due < next.due)
					{
						next = invoke;
					}
				}
				if (next.due > end)
				{
					break;
				}
				invokes.Remove(next);
				time = next.due;
				GameObject.Call(next.target, next.methodName, null);
			}
			time = end;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite
		{
			set { Console.WriteLine(gameObject.name + " sprite " + value.name); }
		}
	}

	public class Button : Component
	{
		public Image image;
		bool isInteractable = true;

		public bool interactable
		{
			set
			{
				if (value != isInteractable)
				{
					Console.WriteLine(gameObject.name + (value ? " interactable" : " not interactable"));
				}
				isInteractable = value;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene asked for and not yet built by the host; -1 when none.
		internal static int requested = -1;

		public static void LoadSceneAsync(int sceneBuildIndex)
		{
			// Nothing is loaded here: the index is only recorded for the host to build. Unlike
			// Unity, no AsyncOperation is returned.
			requested = sceneBuildIndex;
			Console.WriteLine("load scene " + sceneBuildIndex);
		}
	}
}
