using System;
using System.IO;
using UnityEngine;
using Toolkit;

public class ConfigeManager : MonoSingleton<ConfigeManager>
{
	private string m_ScreenshotPath;
	private Action m_Callback;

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
		File.Delete(m_ScreenshotPath);
		ScreenCapture.CaptureScreenshot(m_ScreenshotPath);
		m_Callback += callback;
	}

	// The engine writes the picture at the end of the frame: call back once it is there.
	void Update()
	{
		if (m_Callback != null && File.Exists(m_ScreenshotPath))
		{
			Action callback = m_Callback;
			m_Callback = null;
			callback();
		}
	}

	// The sprite of that name in the skin in use: Resources/<SKIN>/<name>; null when the skin has none.
	public Sprite GetSpriteByName(string name)
	{
		return Resources.Load<Sprite>(GameDataManager.Instance.UseSkinType + "/" + name);
	}
}
