/*
 * Drives the game through Program the way a player would. Boot builds the loading scene, Run
 * presses a button of the current manager or waits some seconds, and State reports the scene, its
 * active panels and, in play, the timer, eagle and crow counts, which the tests compare with what
 * they expect. Output captures printed lines so URL and PlayerPrefs messages can be checked. The
 * last test calls ArrayExt directly.
 */
using System;
using System.IO;
using com.ootii.Collections;
using UnityEngine;
using Xunit;

// One class: the scripts keep static state, so the tests run one after another.
public class GameTests
{
	public GameTests()
	{
		// Game over leaves timeScale at 0, which would make every later frame's deltaTime zero and
		// stop all timers in the next test. iscomplete and quit are static too and would likewise
		// carry over.
		Time.timeScale = 1;
		gamemanager.iscomplete = false;
		Engine.quit = false;
	}

	static void Menu()
	{
		Program.Boot();
		Program.Run("wait 2");
	}

	static void Level(string button)
	{
		Menu();
		Program.Run(button);
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	static string Output(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Program.Run(command);
		// Puts a fresh standard-output writer back with AutoFlush, so later lines are not held in
		// a buffer.
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		return output.ToString();
	}

	[Fact]
	public void LoadingOpensTheMenuAfterTwoSeconds()
	{
		Program.Boot();
		// Boot ran one frame, and wait 1.9 runs 61 more (1.9 × 32 = 60.8, and the loop counts up
		// to 60). That is 62 frames of 1/32 s, about 1.94 s, still short of two seconds. Wait 0.2
		// then adds 7 frames, about 2.16 s in all.
		Program.Run("wait 1.9");
		Assert.Equal("Loading: ", Program.State());
		Program.Run("wait 0.2");
		Assert.Equal("Menu: Menupanel", Program.State());
	}

	[Fact]
	public void MenuShowsOnePanelAtATime()
	{
		Menu();
		string[] steps = { "play", "levelpanel", "Nobutton", "levelpanel", "setting", "optionpanel", "back", "Menupanel",
			"escape", "escapepanel", "Nobutton", "Menupanel" };
		// steps holds pairs of a command and the one panel expected to be active after it.
		for (int i = 0; i < steps.Length; i += 2)
		{
			Program.Run(steps[i]);
			Assert.Equal("Menu: " + steps[i + 1], Program.State());
		}
		Assert.False(Engine.quit);
		Program.Run("yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RateusAndMoregameOpenTheStore()
	{
		Menu();
		string output = Output("rateus", "moregame");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game", output);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", output);
	}

	[Fact]
	public void LevelsSetTimerEaglesAndCrows()
	{
		Level("level4B");
		Assert.Equal(4, menumanager.levelno);
		Assert.Equal("GamePlay: gamepanel | timer 1:29 eagles 6 crows 6", Program.State());
		Program.Run("Mainmenu");
		Program.Run("level12B");
		Assert.Equal("GamePlay: gamepanel | timer 1:39 eagles 3 crows 3", Program.State());
	}

	[Fact]
	public void CountdownEndsInGameOver()
	{
		Level("level2B");
		Program.Run("wait 5");
		Assert.Equal("GamePlay: gamepanel | timer 1:04 eagles 4 crows 4", Program.State());
		Program.Run("wait 65");
		Assert.Equal("GamePlay: gameoverpanel | timer 0:00 eagles 4 crows 4", Program.State());
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTheTimerAndResumeGoesOn()
	{
		Level("level1B");
		Program.Run("pause");
		Program.Run("wait 2");
		Assert.Equal("GamePlay: pausepanel | timer 0:49 eagles 2 crows 2", Program.State());
		Program.Run("resume");
		Program.Run("wait 1");
		Assert.Equal("GamePlay: gamepanel | timer 0:48 eagles 2 crows 2", Program.State());
	}

	[Fact]
	public void NoEaglesLeftCompletesTheLevel()
	{
		Level("level1B");
		// Sets the static eagle count to zero directly instead of playing the level out.
		gamemanager.totaleagle = 0;
		Assert.Contains("PlayerPrefs level2 = 1", Output("wait 0.9"));
		Assert.Contains("GamePlay: gamepanel", Program.State());
		Program.Run("wait 0.2");
		Assert.Contains("GamePlay: levelcompletepanel", Program.State());
	}

	[Fact]
	public void RestartMainmenuAndNext()
	{
		Level("level3B");
		Program.Run("pause");
		Program.Run("restart");
		Program.Run("wait 1");
		Assert.Equal("GamePlay: gamepanel | timer 1:14 eagles 5 crows 5", Program.State());
		Program.Run("Mainmenu");
		Assert.Equal("Menu: Menupanel", Program.State());
		Program.Run("level3B");
		Program.Run("Next");
		Assert.Equal("Menu: levelpanel", Program.State());
	}

	[Fact]
	public void ArrayExtRemovesSortsAndFinds()
	{
		int[] numbers = { 4, 1, 3, 2 };
		int[] before = numbers;
		// Index 4 is past the end of a four-item array, so the array is left as it was and the
		// reference does not change.
		ArrayExt.RemoveAt(ref numbers, 4);
		Assert.Same(before, numbers);
		ArrayExt.RemoveAt(ref numbers, 1);
		Assert.Equal(new[] { 4, 3, 2 }, numbers);
		numbers.Sort((a, b) => a - b);
		Assert.Equal(new[] { 2, 3, 4 }, numbers);
		string[] names = { "a", null, "b" };
		Assert.True(names.Contains("b"));
		Assert.True(names.Contains(null));
		Assert.False(names.Contains("c"));
	}
}
