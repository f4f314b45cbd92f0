using System;
using System.IO;
using UnityEngine;

// The game and the engine stand-in keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the start example does: a data folder, the GameManager object, frames.
static class Game
{
	public static StringWriter Log;

	// A new data folder, as on a new phone, and a plug-in that answers as it does by default.
	public static void NewData()
	{
		// A new random folder under the temp path on each call, so nothing an earlier test wrote
		// there is found.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		AndroidJavaClass.AnswerPaid = false;
		AndroidJavaClass.InterruptVideo = false;
	}

	// Launches on the current data folder and runs until loading has ended.
	public static GameManager Launch()
	{
		// Cleared before the GameManager object is made, so objects from an earlier launch are
		// gone.
		UnityPlayer.Clear();
		// A new log per launch: Logged and the log checks see only output since this launch.
		Log = new StringWriter();
		Console.SetOut(Log);
		new GameObject("GameManager").AddComponent<GameManager>();
		// 1.5 s of frames lets loading end; at 0.5 s the load panel is still up.
		UnityPlayer.Run(1.5f);
		return GameManager.Instance;
	}

	// Launches with the course done and starts a game from home.
	public static GameManager Playing()
	{
		NewData();
		PlayerPrefs.SetInt("Course", 1);
		GameManager game = Launch();
		game.GameStart();
		Run();
		return game;
	}

	// Launches on a saved game with bricks and that score, the course done: the pop panel opens.
	public static GameManager SavedGame(int score)
	{
		NewData();
		PlayerPrefs.SetInt("Course", 1);
		PlayerPrefs.SetInt("BrickCount", 12);
		PlayerPrefs.SetInt("GameScore", score);
		return Launch();
	}

	public static void Run(float seconds = 0.1f)
	{
		UnityPlayer.Run(seconds);
	}

	// How many times the log holds the text.
	public static int Logged(string text)
	{
		// Parts minus one is the count: "aba" split on "a" gives 3 parts, so 2.
		return Log.ToString().Split(text).Length - 1;
	}

	public static bool IsOpen(string name)
	{
		// GameObject.Find sees only active objects, so a hidden panel counts as closed.
		return GameObject.Find(name) != null;
	}
}
