using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part for one test at a time: the engine stand-in's state is static.
public abstract class EngineTest
{
	protected readonly StringWriter printed = new StringWriter();

	protected EngineTest()
	{
		GameObject.live.Clear();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
		PlayerPrefs.DeleteAll();
		GUI.click = null;
		Input.pressed = KeyCode.None;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.loadedLevelName = null;
		Application.hasQuit = false;
		Console.SetOut(printed);
		Console.SetError(printed);
	}

	protected static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	// A GuiTemp as the scene holds it, with blank art; screen picks the screen it draws.
	protected static GuiTemp Gui(Action<GuiTemp> screen)
	{
		GuiTemp gui = Make<GuiTemp>("GUI");
		gui.gameObject.AddComponent<AudioSource>();
		gui.imgs = Enumerable.Range(0, 18).Select(i => new Texture { name = "img" + i }).ToArray();
		gui.GoldStyle = new GUIStyle();
		gui.SliderStyle = new GUIStyle();
		gui.GoldSize = 20;
		gui.SliderSize = 30;
		gui.ButtonClicked = new AudioClip { length = 0.5f };
		screen(gui);
		gui.gameObject.SendMessage("Start");
		return gui;
	}

	// One OnGUI pass, with a click at (x, y) when given.
	protected static void Frame(Component component, float x = -1, float y = -1)
	{
		GUI.drawn.Clear();
		GUI.click = new Vector3(x, y, 0);
		component.gameObject.SendMessage("OnGUI");
	}

	protected static bool Drew(string text)
	{
		return GUI.drawn.Any(d => d.Contains(" " + text + " at "));
	}
}
