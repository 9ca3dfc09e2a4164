// The start: plays Unity's part for the game's scripts. It builds the three scenes of the build
// list as the inspector wires them, runs frames at a fixed step and passes on a command a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float Step = 1f / 32;
	static MonoBehaviour manager;
	static GameObject[] panels;

	public static void Main()
	{
		Boot();
		Console.WriteLine(State());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line.Trim());
			Console.WriteLine(State());
		}
	}

	public static void Boot()
	{
		Engine.Levels = new[] { "Loading", "Menu", "GamePlay" };
		Engine.Build = Build;
		Engine.Load(0);
		Frame();
	}

	static void Build(string scene)
	{
		GameObject overlay = new GameObject("loading");
		if (scene == "Loading")
		{
			manager = overlay.AddComponent<loading>();
			panels = new GameObject[0];
			return;
		}
		overlay.SetActive(false);
		if (scene == "Menu")
		{
			menumanager menu = new GameObject("menumanager").AddComponent<menumanager>();
			panels = new[] { menu.Menupanel = new GameObject("Menupanel"), menu.levelpanel = new GameObject("levelpanel"),
				menu.optionpanel = new GameObject("optionpanel"), menu.escapepanel = new GameObject("escapepanel") };
			menu.loading = overlay;
			manager = menu;
			return;
		}
		gamemanager game = new GameObject("gamemanager").AddComponent<gamemanager>();
		game.panel = "gamepanel";
		panels = new[] { game.gamepanel = new GameObject("gamepanel"), game.pausepanel = new GameObject("pausepanel"),
			game.levelcompletepanel = new GameObject("levelcompletepanel"), game.gameoverpanel = new GameObject("gameoverpanel") };
		game.cfpp = new GameObject("cfpp");
		game.player = new GameObject("Player") { tag = "Player" };
		game.loading = overlay;
		game.timerText = new Text();
		game.Eagle = new Text();
		game.Totalenemy = 3;
		for (int i = 1; i <= 12; i++)
			new GameObject("p" + i).transform.position = new Vector3(i * 10, 0, 0);
		manager = game;
	}

	/// <summary>
	/// Runs one frame, and the new scene's first frame when that one changed the scene.
	/// </summary>
	static void Frame()
	{
		if (Engine.Frame(Step))
			Engine.Frame(Step);
	}

	/// <summary>
	/// A public method of the scene's manager presses that button; escape holds Back for one
	/// frame; wait N runs N seconds of frames.
	/// </summary>
	public static void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds))
		{
			for (int i = 0; i < seconds / Step && !Engine.quit; i++)
				Frame();
			return;
		}
		MethodInfo button = words.Length == 1 ? manager.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : null;
		if (words.Length == 1 && words[0] == "escape")
			Input.held = KeyCode.Escape;
		else if (button != null)
			button.Invoke(manager, null);
		else
		{
			Console.WriteLine("unknown command: " + command);
			return;
		}
		Frame();
		Input.held = KeyCode.None;
	}

	public static string State()
	{
		string state = Engine.Levels[Application.loadedLevel] + ": " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name));
		if (manager is gamemanager game)
			state += " | timer " + game.timerText.text + " eagles " + game.Eagle.text + " crows " + Engine.scene.Count(o => o.name == "CROW(Clone)");
		return state;
	}
}
