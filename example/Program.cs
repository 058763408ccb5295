// Plays the engine's part: builds the first scene (the menu) as its scene file would hold it, with blank
// art, starts it and runs one frame. Arguments: X Y clicks that screen point; escape presses the back key.
using System;
using System.Linq;
using UnityEngine;

class Program
{
	static void Send(string message)
	{
		foreach (GameObject obj in GameObject.live.ToArray())
		{
			obj.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	static void Main(string[] args)
	{
		Screen.width = 1920;
		Screen.height = 1080;

		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject menu = new GameObject("Menu");
		LaunchController launch = menu.AddComponent<LaunchController>();
		launch.AdFrequency = 3;
		launch.CompanyA = true;
		menu.AddComponent<AdInitializations>();
		menu.AddComponent<AudioSource>();
		GuiTemp gui = menu.AddComponent<GuiTemp>();
		gui.Menu = true;
		gui.imgs = Enumerable.Range(0, 18).Select(i => new Texture { name = "img" + i }).ToArray();
		gui.GoldStyle = new GUIStyle();
		gui.SliderStyle = new GUIStyle();
		gui.GoldSize = 20;
		gui.SliderSize = 30;
		gui.ButtonClicked = new AudioClip { name = "click", length = 0.3f };
		gui.ProjectLeader = "A. Lead";
		gui.Designer = "B. Design";
		gui.Programmer = "C. Code";
		gui.SpecialThanks = "Our testers";
		new GameObject("LoadingObject").AddComponent<LevelLoader>();

		Send("Start");
		if (args.Length >= 2)
		{
			GUI.click = new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0);
		}
		if (args.Contains("escape"))
		{
			Input.pressed = KeyCode.Escape;
		}
		Send("Update");
		Send("OnGUI");

		Console.WriteLine("Frame drew:");
		GUI.drawn.ForEach(Console.WriteLine);
		Console.WriteLine("NumberOfTimesPlayed: " + PlayerPrefs.GetInt("NumberOfTimesPlayed"));
		Console.WriteLine("Level loaded: " + (Application.loadedLevelName ?? "none"));
		if (Application.hasQuit)
		{
			Console.WriteLine("The application quit.");
		}
	}
}
