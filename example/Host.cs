// Host example: does the Unity player's part for the scripts in src/. It builds each scene's objects,
// sends Awake, Start and Update, and turns the commands read from standard input into button clicks,
// key presses and passing time (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	static List<GameObject> scene;

	public static void Main()
	{
		SceneManager.LoadSceneAsync(1);
		LoadRequested();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "Escape")
			{
				Input.keyDown = KeyCode.Escape;
				Send("Update", null, true);
				Input.keyDown = KeyCode.None;
			}
			else if (words[0] == "wait")
			{
				Time.Pass(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (words[0] == "load")
			{
				SceneManager.LoadSceneAsync(int.Parse(words[1]));
			}
			else
			{
				Send(words[0], words.Length > 1 ? int.Parse(words[1]) : null, false);
			}
			LoadRequested();
		}
	}

	static void Send(string methodName, object value, bool activeOnly)
	{
		foreach (GameObject gameObject in scene)
		{
			if (gameObject.activeSelf || !activeOnly)
			{
				gameObject.SendMessage(methodName, value);
			}
		}
	}

	// Drops the old scene and its pending Invokes, builds the one asked for, then sends Awake and Start.
	static void LoadRequested()
	{
		while (SceneManager.requested >= 0)
		{
			int index = SceneManager.requested;
			SceneManager.requested = -1;
			Time.invokes.Clear();
			scene = new List<GameObject>();
			if (index == 1)
			{
				menuManager menu = Add("menu", true).AddComponent<menuManager>();
				menu.exitPanel = Add("exitPanel", false);
				menu.settingsPanel = Add("settingsPanel", false);
				audio music = menu.gameObject.AddComponent<audio>();
				GameObject musicButton = Add("musicButton", true);
				music.musicButton = musicButton.AddComponent<Button>();
				music.musicButton.image = musicButton.AddComponent<Image>();
				music.MusicOn = new Sprite { name = "MusicOn" };
				music.MusicOff = new Sprite { name = "MusicOff" };
				music.MusicAudio = Add("music", true).AddComponent<AudioSource>();
				Add("lights", true).AddComponent<blinkinglights>();
			}
			else if (index == 2)
			{
				ModesManager modes = Add("modes", true).AddComponent<ModesManager>();
				modes.Next_btn = Add("Next_btn", true);
				modes.Next_btn.AddComponent<Button>().interactable = false;
				foreach (string name in new[] { "oneWaySelected", "twoWaySelected", "timeAttackSelected", "bombSelected", "sunnySelected", "nightSelected", "rainySelected", "stageNextBtn" })
				{
					typeof(ModesManager).GetField(name).SetValue(modes, Add(name, false));
				}
			}
			Send("Awake", null, true);
			Send("Start", null, true);
		}
	}

	static GameObject Add(string name, bool active)
	{
		GameObject gameObject = new GameObject(name) { activeSelf = active };
		scene.Add(gameObject);
		return gameObject;
	}
}
