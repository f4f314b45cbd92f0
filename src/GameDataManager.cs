/*
 * Reads and writes the player's saved values in PlayerPrefs under fixed keys: skin choice and
 * unlocks, money, settings, day counters and the unfinished game. Each getter reads PlayerPrefs
 * afresh, so nothing is cached here. Today, the local date as a count of whole days, drives the
 * first-day mark, the day number and the daily game count.
 */
using System;
using UnityEngine;
using Toolkit;

// The saved player data, kept in PlayerPrefs.
public class GameDataManager : MonoSingleton<GameDataManager>
{
	public void Init()
	{
		// FirstDay is written only once, so later launches keep the day of the first launch.
		if (!PlayerPrefs.HasKey("FirstDay"))
		{
			PlayerPrefs.SetInt("FirstDay", Today());
		}
	}

	public SkinType UseSkinType
	{
		// With no UseSkin key, the DAY skin is in use.
		get { return (SkinType)PlayerPrefs.GetInt("UseSkin", (int)SkinType.DAY); }
	}

	public bool IsUnlocked(SkinType type)
	{
		// DAY is always unlocked; any other skin needs its Skin<TYPE> key set to 1, which
		// UnlockSkin does.
		return type == SkinType.DAY || PlayerPrefs.GetInt("Skin" + type) == 1;
	}

	public bool UseSkin(SkinType type)
	{
		if (!IsUnlocked(type))
			return false;
		PlayerPrefs.SetInt("UseSkin", (int)type);
		return true;
	}

	public bool UnlockSkin(SkinType type, int price)
	{
		// With 50 money and a price of 50 the skin unlocks and the money drops to 0; with 40 money
		// it returns false and nothing changes.
		int money = PlayerPrefs.GetInt("Money");
		if (money < price)
			return false;
		PlayerPrefs.SetInt("Money", money - price);
		PlayerPrefs.SetInt("Skin" + type, 1);
		return true;
	}

	public void CollectMoney()
	{
		// The last game's winnings move into the money and are zeroed, so a second call adds
		// nothing.
		PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt("GameMoney"));
		PlayerPrefs.SetInt("GameMoney", 0);
	}

	public bool Course
	{
		get { return PlayerPrefs.GetInt("Course") == 1; }
	}

	public void CompleteCourse()
	{
		PlayerPrefs.SetInt("Course", 1);
	}

	public bool AD
	{
		// Ads count as on until NoAD stores 0.
		get { return PlayerPrefs.GetInt("AD", 1) == 1; }
	}

	public void NoAD()
	{
		PlayerPrefs.SetInt("AD", 0);
	}

	public bool Audio
	{
		get { return PlayerPrefs.GetInt("Audio", 1) == 1; }
	}

	public void AudioState(bool state)
	{
		PlayerPrefs.SetInt("Audio", state ? 1 : 0);
	}

	public bool PhoneShake
	{
		get { return PlayerPrefs.GetInt("PhoneShake", 1) == 1; }
	}

	public void PhoneShakeState(bool state)
	{
		PlayerPrefs.SetInt("PhoneShake", state ? 1 : 0);
	}

	public bool Grade
	{
		get { return PlayerPrefs.GetInt("Grade") == 1; }
	}

	public void GradeIt()
	{
		PlayerPrefs.SetInt("Grade", 1);
	}

	// Games ended.
	public int GradeTimer
	{
		get { return PlayerPrefs.GetInt("GradeTimer"); }
	}

	// Games ended today.
	public int MaxGameTimes
	{
		// The count holds only on the day stored in GameTimesDay; on a new day it reads 0, and the
		// next game over writes 1.
		get { return PlayerPrefs.GetInt("GameTimesDay") == Today() ? PlayerPrefs.GetInt("MaxGameTimes") : 0; }
	}

	// 1 on the day of the first launch.
	public int GameDay()
	{
		// A missing FirstDay counts as today. After a first launch on day N, this returns 2 on day
		// N+1, which MeetDayTwoCondition checks for.
		return Today() - PlayerPrefs.GetInt("FirstDay", Today()) + 1;
	}

	public bool MeetDayTwoCondition()
	{
		return GameDay() == 2;
	}

	// Ads of each kind shown. Each is read once, when an ad of its kind has closed: the count takes it in.
	public int OpenVideo
	{
		get { return CountVideo("OpenVideo"); }
	}

	public int ResumeVideo
	{
		get { return CountVideo("ResumVideo"); }
	}

	public int PauseVideo
	{
		get { return CountVideo("PauseVideo"); }
	}

	public int BigEndVideo
	{
		get { return CountVideo("BigEndVideo"); }
	}

	public int MiddleVideo
	{
		get { return CountVideo("MiddleVideo"); }
	}

	public int ContinueVideo
	{
		get { return CountVideo("ContineuVideo"); }
	}

	// The saved unfinished game: its bricks (0 when none), score and whether its one continue was used.
	public int BrickCount
	{
		get { return PlayerPrefs.GetInt("BrickCount"); }
	}

	public int GameScore
	{
		get { return PlayerPrefs.GetInt("GameScore"); }
	}

	public bool GameContinue
	{
		get { return PlayerPrefs.GetInt("GameContinue") == 1; }
	}

	public void SaveDataForGameOver(int score, int state, bool continued)
	{
		PlayerPrefs.SetInt("GameScore", score);
		PlayerPrefs.SetInt("GameContinue", continued ? 1 : 0);
		// The bookkeeping runs only when the state passed is GameOver and GamePlayManager is not
		// yet in GameOver, so this must be called before GamePlayManager.GameOver. Clearing
		// BrickCount drops the saved game, and the score becomes the GameMoney that CollectMoney
		// later adds to the money.
		if (state == (int)GamePlayManager.GameState.GameOver && GamePlayManager.Instance.State != GamePlayManager.GameState.GameOver)
		{
			PlayerPrefs.SetInt("BrickCount", 0);
			PlayerPrefs.SetInt("GameMoney", score);
			PlayerPrefs.SetInt("GradeTimer", GradeTimer + 1);
			PlayerPrefs.SetInt("MaxGameTimes", MaxGameTimes + 1);
			PlayerPrefs.SetInt("GameTimesDay", Today());
		}
	}

	private int CountVideo(string key)
	{
		// Each read adds one: reading the same property twice counts two ads.
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
		return PlayerPrefs.GetInt(key);
	}

	private static int Today()
	{
		// Whole days since DateTime's zero, by the local date.
		return (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay);
	}
}
