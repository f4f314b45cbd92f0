using System;
using UnityEngine;

public class AdsTests
{
	private const string Plugin = "com.ixlator.adplugin.AdPlugIn.";

	private static GameManager OnContinuePanel()
	{
		GameManager game = Game.Playing();
		game.OpenContinuePanel();
		Game.Run();
		return game;
	}

	[Fact]
	public void WatchedRewardVideoContinuesTheGame()
	{
		GameManager game = OnContinuePanel();
		game.WatchAD();
		Assert.True(Game.IsOpen("Loading"));
		Assert.Equal(1, Game.Logged(Plugin + "showIncentivizedVideo()"));

		Game.Run(6f);
		Assert.False(Game.IsOpen("Loading"));
		Assert.False(Game.IsOpen("ContinuePanel"));
		Assert.False(Game.IsOpen("GameOverPanel"));
		Assert.True(GamePlayManager.Instance.BoolContinueGame);
		Assert.Equal(GamePlayManager.GameState.GameStart, GamePlayManager.Instance.State);
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Continueing_Video)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_Continue_1_1)"));
		Assert.Equal(0, Game.Logged("DayTwoADEvent"));
	}

	[Fact]
	public void InterruptedRewardVideoGoesToGameOver()
	{
		GameManager game = OnContinuePanel();
		AndroidJavaClass.InterruptVideo = true;
		game.WatchAD();
		Game.Run();

		Assert.True(Game.IsOpen("GameOverPanel"));
		Assert.False(Game.IsOpen("ContinuePanel"));
		Assert.False(GamePlayManager.Instance.BoolContinueGame);
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Continueing_Skip)"));
	}

	[Fact]
	public void OnTheSecondDayWatchingSendsTheDayTwoEvent()
	{
		Game.NewData();
		PlayerPrefs.SetInt("Course", 1);
		PlayerPrefs.SetInt("FirstDay", (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay) - 1);
		GameManager game = Game.Launch();
		game.GameStart();
		game.OpenContinuePanel();
		game.WatchAD();
		Game.Run();

		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(DayTwoADEvent)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_Continue_2_1)"));
	}

	[Fact]
	public void WithAdsOffThereIsNoAdAndWatchingContinuesAtOnce()
	{
		Game.NewData();
		PlayerPrefs.SetInt("Course", 1);
		PlayerPrefs.SetInt("AD", 0);
		GameManager game = Game.Launch();
		game.GameStart();
		game.OpenContinuePanel();
		game.WatchAD();
		Assert.False(Game.IsOpen("ContinuePanel"));
		Assert.True(GamePlayManager.Instance.BoolContinueGame);

		game.OpenContinuePanel();
		game.ContinueToGameOver();
		game.AchievementContinue();
		Game.Run();
		Assert.Equal(0, Game.Logged("showIncentivizedVideo"));
		Assert.Equal(0, Game.Logged("showBigAd"));
		Assert.Equal(0, Game.Logged("Ads_"));
	}

	[Fact]
	public void EndAdWaitsForTheIntervalSinceTheLastAd()
	{
		GameManager game = OnContinuePanel();
		game.ContinueToGameOver();
		Assert.True(Game.IsOpen("Loading"));
		Assert.Equal(1, Game.Logged(Plugin + "showBigAdWithPlacement(end)"));
		Game.Run();
		Assert.False(Game.IsOpen("Loading"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(BigEnd)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_BigEnd_1_1)"));

		game.GameRestart();
		game.OpenContinuePanel();
		game.ContinueToGameOver();
		Game.Run();
		Assert.Equal(1, Game.Logged("showBigAdWithPlacement(end)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Ads_NO_ALL)"));

		Game.Run(30f);
		game.GameRestart();
		game.OpenContinuePanel();
		game.ContinueToGameOver();
		Game.Run();
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_BigEnd_1_2)"));
	}

	[Fact]
	public void OpenAdAfterThePopChoiceAndMiddleAdAfterAchievement()
	{
		GameManager game = Game.SavedGame(0);
		game.PopNewGame(0);
		Game.Run();
		Assert.Equal(1, Game.Logged(Plugin + "showBigAdWithPlacement(open)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_Open_1_1)"));

		Game.Run(30f);
		game.AchievementContinue();
		Game.Run();
		Assert.Equal(1, Game.Logged(Plugin + "showBigAdWithPlacement(end)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Video_Middle_1_1)"));
	}

	[Fact]
	public void UnpaidNoAdsPurchaseLeavesAdsOnAndCanBeTriedAgain()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		game.GameNoAd();
		Game.Run();
		Assert.True(GameDataManager.Instance.AD);
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(GameNOAds)"));

		game.GameNoAd();
		Game.Run();
		Assert.Equal(2, Game.Logged(Plugin + "purchase(noads, 0)"));
		Assert.True(GameDataManager.Instance.AD);
	}

	[Fact]
	public void PaidNoAdsPurchaseTurnsAdsOffForGood()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		AndroidJavaClass.AnswerPaid = true;
		game.GameNoAd();
		Game.Run();

		Assert.False(GameDataManager.Instance.AD);
		Assert.False(GameManager.Instance.transform.Find("HomePanel/NoAds").gameObject.activeSelf);
		Assert.Equal(1, Game.Logged(Plugin + "hideBanner()"));
		Game.Launch();
		Assert.False(GameDataManager.Instance.AD);
	}

	[Fact]
	public void RestoreAnswersThroughThePurchasePath()
	{
		GameManager game = Game.Playing();
		game.GamePause();
		game.Restore();
		Game.Run();
		Assert.Equal(1, Game.Logged(Plugin + "restorePurchase()"));
		Assert.True(GameDataManager.Instance.AD);

		AndroidJavaClass.AnswerPaid = true;
		game.Restore();
		Game.Run();
		Assert.False(GameDataManager.Instance.AD);
	}

	[Fact]
	public void RankSendsTheEventForTheStateAndScoreGoesToTheLeaderboard()
	{
		GameManager game = Game.SavedGame(300);
		game.PopContinueGame(0);
		game.GameRank();
		game.PauseRank();
		game.OpenContinuePanel();
		game.ContinueToGameOver();
		game.GameRank();

		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(GameRank)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Stop_Rank)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(End_Rank)"));
		Assert.Equal(3, Game.Logged(Plugin + "showGameCenter()"));
		Assert.Equal(1, Game.Logged(Plugin + "submitScoreToCatagory(300, score)"));
		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(Score_300)"));
	}

	[Fact]
	public void ShareSendsTheScreenPicture()
	{
		GameManager game = Game.Playing();
		game.GameOver();
		Assert.Equal(System.IO.File.Exists(ConfigeManager.Instance.ScreenshotPath), Game.IsOpen("GameOverPanel"));
		Game.Run();
		Assert.True(Game.IsOpen("GameOverPanel") && System.IO.File.Exists(ConfigeManager.Instance.ScreenshotPath));
		game.GameShare();

		Assert.Equal(1, Game.Logged("gameAnalyticsEvent(End_Share)"));
		Assert.Equal(1, Game.Logged(Plugin + "shareApp(Brick, " + ConfigeManager.Instance.ScreenshotPath + ", "));
	}

	[Fact]
	public void GradeOpensTheStorePageAboveThreeStarsElseFeedbackMail()
	{
		GameManager game = Game.Playing();
		game.GradeGame(4);
		Assert.True(GameDataManager.Instance.Grade);
		Assert.Equal(1, Game.Logged(Plugin + "openUrl(market://details?id="));

		game = Game.Playing();
		game.GradeGame(3);
		Assert.True(GameDataManager.Instance.Grade);
		Assert.Equal(1, Game.Logged("Application.OpenURL(mailto:feedback@example.com?subject=Feedback)"));
	}
}
