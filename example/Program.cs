// The start: does the Unity player's part. It points Application.persistentDataPath at a folder (the first
// argument, else ./data), creates the GameManager object, runs frames, and reads typed lines:
// "Method args..." calls that public method of GameManager, as the scene's buttons and the play do;
// "wait SECONDS" runs that many seconds of frames. After each line it prints the open panels, the play
// state and score, and the money and skin in use. It ends at the end of input or at Application.Quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "data");
bool quit = false;
Application.quitting += () => quit = true;
new GameObject("GameManager").AddComponent<GameManager>();
UnityPlayer.Frame();

string line;
while (!quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	if (words[0] == "wait")
	{
		UnityPlayer.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
	}
	else
	{
		MethodInfo method = typeof(GameManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance);
		if (method == null)
		{
			Console.WriteLine("no such method: " + words[0]);
			continue;
		}
		object[] values;
		try
		{
			values = method.GetParameters().Select((p, i) => i + 1 < words.Length
				? (p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, words[i + 1]) : Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture))
				: p.HasDefaultValue ? p.DefaultValue : throw new ArgumentException("no " + p.Name + " given")).ToArray();
		}
		catch (Exception e)
		{
			Console.WriteLine("cannot call: " + e.Message);
			continue;
		}
		method.Invoke(GameManager.Instance, values);
	}
	UnityPlayer.Run(0.1f);

	List<string> open = new List<string>();
	if (GameObject.Find("Board") != null)
		open.Add("Board");
	foreach (Transform panel in GameManager.Instance.transform)
	{
		if (panel.gameObject.activeSelf)
			open.Add(panel.gameObject.name);
	}
	Console.WriteLine("> panels: " + string.Join(" ", open) + " | state: " + GamePlayManager.Instance.State + " score: " + GamePlayManager.Instance.Score
		+ " | money: " + PlayerPrefs.GetInt("Money") + " skin: " + GameDataManager.Instance.UseSkinType);
}
