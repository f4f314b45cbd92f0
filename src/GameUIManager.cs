/*
 * Builds every panel as a child of the GameManager object at Init, so GameManager.Instance must
 * already exist; it also builds the store with a Lock and a Use mark for each SkinType. Opening
 * and closing go through Later, which runs an action at once or queues it for Update to run once
 * its time comes. Open and Close keep m_Panels in order so the last entry is the current panel.
 * Update also runs the continue countdown and calls GameManager.ContinueToGameOver when it runs
 * out. The loading and course overlays are switched directly and never enter m_Panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Toolkit;

// The panels: each a GameObject under the GameManager object, active while it is open.
public class GameUIManager : MonoSingleton<GameUIManager>
{
	private const float LOAD_TIME = 1f;
	/// <summary>
	/// Seconds the continue panel waits before the game is over.
	/// </summary>
	private const float CONTINUE_TIME = 5f;

	private GameObject m_Load;
	private GameObject m_Home;
	private GameObject m_Pause;
	private GameObject m_Store;
	private GameObject m_Grade;
	private GameObject m_Continue;
	private GameObject m_GameOver;
	private GameObject m_Pop;
	private GameObject m_Loading;
	private GameObject m_Course;

	// The open panels, the current one last.
	private List<GameObject> m_Panels = new List<GameObject>();
	/// <summary>
	/// Actions waiting to run, each with the Time.time at which it falls due.
	/// </summary>
	private List<KeyValuePair<float, Action>> m_Later = new List<KeyValuePair<float, Action>>();
	/// <summary>
	/// While this is true, Update checks m_TimerEnd; TimerState turns it off and on without moving
	/// the end.
	/// </summary>
	private bool m_Timer;
	private float m_TimerEnd;

	public void Init()
	{
		m_Load = CreatePanel("LoadPanel", false);
		m_Home = CreatePanel("HomePanel", true);
		m_Pause = CreatePanel("PausePanel", true);
		m_Store = CreatePanel("StorePanel", false);
		m_Grade = CreatePanel("GradePanel", false);
		m_Continue = CreatePanel("ContinuePanel", false);
		m_GameOver = CreatePanel("GameOverPanel", true);
		m_Pop = CreatePanel("PopPanel", false);
		m_Loading = CreatePanel("Loading", false);
		m_Course = CreatePanel("Course", false);

		foreach (SkinType type in Enum.GetValues(typeof(SkinType)))
		{
			GameObject skin = CreateChild(m_Store, type.ToString());
			// The Lock shows for skins not yet unlocked; UseSkin below sets the Use marks.
			CreateChild(skin, "Lock").SetActive(!GameDataManager.Instance.IsUnlocked(type));
			CreateChild(skin, "Use");
		}
		CreateChild(m_Store, "Hint").SetActive(false);
		UseSkin(GameDataManager.Instance.UseSkinType);
	}

	void Update()
	{
		// Due actions are taken out before any of them runs, so an action that queues another with
		// a delay does not have it run in this pass; due actions run in the order they were
		// queued.
		List<KeyValuePair<float, Action>> due = m_Later.FindAll(later => later.Key <= Time.time);
		m_Later.RemoveAll(later => later.Key <= Time.time);
		foreach (KeyValuePair<float, Action> later in due)
		{
			later.Value();
		}

		if (m_Timer && Time.time >= m_TimerEnd)
		{
			// The countdown fires once, because m_Timer is cleared before the call.
			m_Timer = false;
			GameManager.Instance.ContinueToGameOver();
		}
	}

	// The load panel: start at once, end when loading ends and the panel closes.
	public void ShowLoad(Action start, Action end)
	{
		// With no delay, the panel opens and start runs now; the close and end come LOAD_TIME
		// later.
		Open(m_Load, start, 0f);
		Close(m_Load, end, LOAD_TIME);
	}

	public void OpenHomePanel(Action callback, float delay)
	{
		Open(m_Home, callback, delay);
	}

	public void CloseHomePanel(Action callback, float delay)
	{
		Close(m_Home, callback, delay);
	}

	public void OpenPausePanel(Action callback, float delay)
	{
		Open(m_Pause, callback, delay);
	}

	public void ClosePausePanel(Action callback, float delay)
	{
		Close(m_Pause, callback, delay);
	}

	public void OpenStorePanel(Action callback, float delay)
	{
		// The not-enough-money hint is cleared each time the store opens.
		m_Store.transform.Find("Hint").gameObject.SetActive(false);
		Open(m_Store, callback, delay);
	}

	public void CloseStorePanel(Action callback, float delay)
	{
		Close(m_Store, callback, delay);
	}

	public void OpenGradePanel(Action callback, float delay)
	{
		Open(m_Grade, callback, delay);
	}

	public void CloseGradePanel(Action callback, float delay)
	{
		Close(m_Grade, callback, delay);
	}

	// The continue panel's countdown starts with it; at zero the game is over.
	public void OpenContinuePanel(Action callback, float delay)
	{
		Open(m_Continue, () =>
		{
			// The countdown starts when the panel actually opens: opened with a delay of 0.5 at
			// time 10, the game is over at 15.5 unless the timer is stopped.
			m_TimerEnd = Time.time + CONTINUE_TIME;
			m_Timer = true;
			if (callback != null)
				callback();
		}, delay);
	}

	public void TimerState(bool state)
	{
		// Turning the timer back on keeps the old end: stopped at 12 with the end at 15 and
		// resumed at 17, the game is over on the next frame.
		m_Timer = state;
	}

	public void OpenGameOverPanel(Action callback, float delay)
	{
		Open(m_GameOver, callback, delay);
	}

	public void OpenPopPanel(int state, Action callback, float delay)
	{
		Open(m_Pop, callback, delay);
	}

	public void CloseCurrentPanel(Action callback, float delay)
	{
		Later(() =>
		{
			// The panel closed is the last one when the action runs, not when this is called; with
			// no panel open, only the callback runs.
			if (m_Panels.Count > 0)
				Close(m_Panels[m_Panels.Count - 1], null, 0f);
			if (callback != null)
				callback();
		}, delay);
	}

	// A panel is open over the board.
	public bool UIState()
	{
		// Loading and Course are switched directly, so they do not count here.
		return m_Panels.Count > 0;
	}

	// The overlay before an ad, until the ad closes.
	public void ShowLoading(Action callback, float delay)
	{
		m_Loading.SetActive(true);
		Later(callback, delay);
	}

	public void HideLoading()
	{
		m_Loading.SetActive(false);
	}

	public void ShowCourse()
	{
		m_Course.SetActive(true);
	}

	public void HideCourse()
	{
		m_Course.SetActive(false);
	}

	public void StopCourse()
	{
		HideCourse();
	}

	// The open panel shows the audio, shake and ads settings.
	public void RefreshCurrentPanel()
	{
		// Only panels made with settings have Audio, Shake and NoAds children; ShowSetting skips
		// missing ones.
		if (m_Panels.Count == 0)
			return;
		Transform panel = m_Panels[m_Panels.Count - 1].transform;
		ShowSetting(panel, "Audio", GameDataManager.Instance.Audio);
		ShowSetting(panel, "Shake", GameDataManager.Instance.PhoneShake);
		ShowSetting(panel, "NoAds", GameDataManager.Instance.AD);
	}

	public void UseSkin(SkinType type)
	{
		foreach (SkinType skin in Enum.GetValues(typeof(SkinType)))
		{
			// Only the chosen skin's Use mark is shown.
			m_Store.transform.Find(skin + "/Use").gameObject.SetActive(skin == type);
		}
	}

	public void UnlockSkin(SkinType type)
	{
		m_Store.transform.Find(type + "/Lock").gameObject.SetActive(false);
	}

	// Not enough money.
	public void StoreHint()
	{
		m_Store.transform.Find("Hint").gameObject.SetActive(true);
	}

	private void Open(GameObject panel, Action callback, float delay)
	{
		Later(() =>
		{
			// Removing first moves an already open panel to the end instead of listing it twice,
			// so it becomes the current panel.
			m_Panels.Remove(panel);
			m_Panels.Add(panel);
			panel.SetActive(true);
			RefreshCurrentPanel();
			if (callback != null)
				callback();
		}, delay);
	}

	private void Close(GameObject panel, Action callback, float delay)
	{
		Later(() =>
		{
			// Any open panel can close this way, not only the current one.
			m_Panels.Remove(panel);
			panel.SetActive(false);
			if (callback != null)
				callback();
		}, delay);
	}

	// Runs the action after delay seconds of frames, at once when there is no delay.
	private void Later(Action action, float delay)
	{
		// A delay of zero or less runs the action at once, inside the caller.
		if (delay > 0f)
			m_Later.Add(new KeyValuePair<float, Action>(Time.time + delay, action));
		else
			action();
	}

	private void ShowSetting(Transform panel, string name, bool state)
	{
		Transform setting = panel.Find(name);
		if (setting != null)
			setting.gameObject.SetActive(state);
	}

	private GameObject CreatePanel(string name, bool settings)
	{
		GameObject panel = CreateChild(GameManager.Instance.gameObject, name);
		GameObject button = CreateChild(panel, "Button");
		// Each panel's button shows the Skin sprite of the skin in use at Init.
		button.AddComponent<Image>().sprite = ConfigeManager.Instance.GetSpriteByName("Skin");
		button.AddComponent<Button>();
		if (settings)
		{
			CreateChild(panel, "Audio");
			CreateChild(panel, "Shake");
			CreateChild(panel, "NoAds");
		}
		panel.SetActive(false);
		return panel;
	}

	private GameObject CreateChild(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}
}
