using System;
using System.IO;
using UnityEngine;
using Toolkit;

public class ConfigeManager : MonoSingleton<ConfigeManager>
{
	private string m_ScreenshotPath;

	public string ScreenshotPath
	{
		get { return m_ScreenshotPath; }
	}

	public void Init()
	{
		m_ScreenshotPath = Path.Combine(Application.persistentDataPath, "Screenshot.png");
	}

	public void CaptureScreenshot(Action callback)
	{
		ScreenCapture.CaptureScreenshot(m_ScreenshotPath);
		callback();
	}

	// The sprite of that name in the skin in use: Resources/<SKIN>/<name>; null when the skin has none.
	public Sprite GetSpriteByName(string name)
	{
		return Resources.Load<Sprite>(GameDataManager.Instance.UseSkinType + "/" + name);
	}
}
