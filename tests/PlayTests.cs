using System.IO;
using UnityEngine;

public class PlayTests
{
	/// <summary>
	/// GameStart is the state while a game is being played.
	/// </summary>
	private static readonly GamePlayManager.GameState Playing = GamePlayManager.GameState.GameStart;
	private static readonly GamePlayManager.GameState Paused = GamePlayManager.GameState.Pause;
	private static readonly GamePlayManager.GameState Over = GamePlayManager.GameState.GameOver;

	[Fact]
	public void FirstStartRunsTheCourseAndPauseWaitsForIt()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		game.GameStart();
		Game.Run();
		Assert.True(Game.IsOpen("Course"));
		Assert.False(Game.IsOpen("HomePanel"));

		// Pause is ignored while the course is open: no panel, and the state stays playing.
		game.GamePause();
		Game.Run();
		Assert.False(Game.IsOpen("PausePanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);

		game.StopCourse();
		Assert.False(Game.IsOpen("Course"));
		Assert.False(GameDataManager.Instance.Course);
	}

	[Fact]
	public void CompletedCourseIsSavedAndNextStartIsPlain()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		game.GameStart();
		game.CompleteCourse();
		Assert.False(Game.IsOpen("Course"));

		// Launched again without NewData, so the saved course flag is read.
		game = Game.Launch();
		game.GameStart();
		Game.Run();
		Assert.False(Game.IsOpen("Course"));
		Assert.False(Game.IsOpen("HomePanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
	}

	[Fact]
	public void PauseHidesBoardAndPlayGoesOn()
	{
		GameManager game = Game.Playing();
		game.GamePause();
		Game.Run();
		Assert.True(Game.IsOpen("PausePanel"));
		Assert.False(Game.IsOpen("Board"));
		Assert.Equal(Paused, GamePlayManager.Instance.State);

		game.PauseContinue();
		Game.Run();
		Assert.False(Game.IsOpen("PausePanel"));
		Assert.True(Game.IsOpen("Board"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
	}

	[Fact]
	public void RestartRecordsTheEndedGameAndStartsAFreshOne()
	{
		GameManager game = Game.SavedGame(300);
		// The game has to be played before GameOver, so the saved game is taken up first.
		game.PopContinueGame(0);
		Game.Run();
		game.GameOver();
		Game.Run();
		game.GameRestart();
		Game.Run();
		Assert.False(Game.IsOpen("GameOverPanel"));
		Assert.True(Game.IsOpen("Board"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
		// GradeTimer counts ended games: this restart after game over counts one.
		Assert.Equal(1, GameDataManager.Instance.GradeTimer);
		game.CollectMoney();
		// The ended game scored 300, so 300 is collected.
		Assert.Equal(300, PlayerPrefs.GetInt("Money"));

		game.GamePause();
		Game.Run();
		game.GameRestart();
		Game.Run();
		Assert.False(Game.IsOpen("PausePanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
		// A restart from pause counts an ended game too.
		Assert.Equal(2, GameDataManager.Instance.GradeTimer);
	}

	[Fact]
	public void PauseRestartDuringTheCourseCompletesIt()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		game.GameStart();
		Game.Run();
		game.PauseRestart();
		Game.Run();
		Assert.True(GameDataManager.Instance.Course);
		// Restarting from pause while the course runs completes the course and counts one ended
		// game.
		Assert.Equal(1, GameDataManager.Instance.GradeTimer);
		Assert.Equal(Playing, GamePlayManager.Instance.State);
	}

	[Fact]
	public void HomeFromPauseOpensHomeAfterItsDelay()
	{
		GameManager game = Game.Playing();
		game.GamePause();
		Game.Run();
		game.GameHome();
		// Home opens only after a delay: not yet at 0.2 s, open by 0.5 s.
		Game.Run(0.2f);
		Assert.False(Game.IsOpen("PausePanel"));
		Assert.False(Game.IsOpen("HomePanel"));
		Game.Run(0.3f);
		Assert.True(Game.IsOpen("HomePanel"));

		game.GameStart();
		Game.Run();
		game.GamePause();
		Game.Run();
		game.PuaseHome();
		Game.Run(0.5f);
		Assert.True(Game.IsOpen("HomePanel"));
		// Only one of the two trips home is counted.
		Assert.Equal(1, GameDataManager.Instance.GradeTimer);
	}

	[Fact]
	public void ContinuePanelTakesThePictureAndContinueUsesTheGamesOne()
	{
		GameManager game = Game.Playing();
		game.OpenContinuePanel();
		Game.Run();
		Assert.True(Game.IsOpen("ContinuePanel"));
		Assert.True(File.Exists(ConfigeManager.Instance.ScreenshotPath));
		Assert.Equal(Paused, GamePlayManager.Instance.State);

		game.ContinueGame();
		// 6 s is past the continue countdown, which ends between 4.5 and 5.5 s.
		Game.Run(6f);
		Assert.False(Game.IsOpen("ContinuePanel"));
		Assert.False(Game.IsOpen("GameOverPanel"));
		Assert.True(GamePlayManager.Instance.BoolContinueGame);
		Assert.Equal(Playing, GamePlayManager.Instance.State);
	}

	[Fact]
	public void CountdownEndGoesToGameOverAndSavesTheScore()
	{
		GameManager game = Game.SavedGame(300);
		game.PopContinueGame(0);
		game.OpenContinuePanel();
		// The countdown has not ended at 4.5 s.
		Game.Run(4.5f);
		Assert.True(Game.IsOpen("ContinuePanel"));

		Game.Run(1f);
		Assert.False(Game.IsOpen("ContinuePanel"));
		Assert.True(Game.IsOpen("GameOverPanel"));
		Assert.Equal(Over, GamePlayManager.Instance.State);
		// When the countdown ends the saved bricks are cleared, but the score is kept.
		Assert.Equal(0, GameDataManager.Instance.BrickCount);
		Assert.Equal(300, GameDataManager.Instance.GameScore);
	}

	[Fact]
	public void RatingPanelOpensAtEveryFifthEndedGameWhileNotRated()
	{
		GameManager game = Game.Playing();
		// Four ended games show no rating panel; the fifth does.
		for (int i = 1; i < 5; i++)
		{
			game.GameOver();
			Game.Run();
			Assert.False(Game.IsOpen("GradePanel"));
			game.GameRestart();
			Game.Run();
		}
		game.GameOver();
		Game.Run();
		Assert.Equal(5, GameDataManager.Instance.GradeTimer);
		Assert.True(Game.IsOpen("GameOverPanel"));
		Assert.True(Game.IsOpen("GradePanel"));

		// Later closes only the rating panel; game over stays open.
		game.GradeLater();
		Assert.False(Game.IsOpen("GradePanel"));
		Assert.True(Game.IsOpen("GameOverPanel"));

		game.GameRestart();
		Game.Run();
		game.GameOver();
		Game.Run();
		Assert.Equal(6, GameDataManager.Instance.GradeTimer);
		// 6 is not a multiple of 5.
		Assert.False(Game.IsOpen("GradePanel"));

		game.GradeGame(5);
		// Set to 9 so the next ended game makes 10, a multiple of 5, yet once rated no panel
		// opens.
		PlayerPrefs.SetInt("GradeTimer", 9);
		game.GameRestart();
		Game.Run();
		game.ContinueToGameOver();
		Game.Run();
		Assert.Equal(10, GameDataManager.Instance.GradeTimer);
		Assert.True(Game.IsOpen("GameOverPanel"));
		Assert.False(Game.IsOpen("GradePanel"));
	}

	[Fact]
	public void PopChoicesAtLaunch()
	{
		GameManager game = Game.SavedGame(300);
		game.PopContinueGame(0);
		Game.Run();
		Assert.False(Game.IsOpen("PopPanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
		Assert.Equal(300, GamePlayManager.Instance.Score);

		// The brick count is set again because the last choice cleared it.
		PlayerPrefs.SetInt("BrickCount", 12);
		game = Game.Launch();
		game.PopNewGame(0);
		Game.Run();
		Assert.False(Game.IsOpen("PopPanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
		Assert.Equal(0, GamePlayManager.Instance.Score);
		Assert.Equal(0, GameDataManager.Instance.BrickCount);

		PlayerPrefs.SetInt("BrickCount", 12);
		game = Game.Launch();
		game.PopGameHome(0);
		Game.Run(0.5f);
		Assert.False(Game.IsOpen("PopPanel"));
		Assert.True(Game.IsOpen("HomePanel"));
		Assert.Equal(0, GameDataManager.Instance.BrickCount);
	}

	[Fact]
	public void AchievementContinueClosesThePanelAndPlays()
	{
		GameManager game = Game.Playing();
		game.GamePause();
		Game.Run();
		game.AchievementContinue();
		Game.Run();
		Assert.False(Game.IsOpen("PausePanel"));
		Assert.Equal(Playing, GamePlayManager.Instance.State);
	}

	[Fact]
	public void GameExitQuits()
	{
		GameManager game = Game.Playing();
		bool quit = false;
		// The quitting event is the sign that the game quit.
		Application.quitting += () => quit = true;
		game.GameExit();
		Assert.True(quit);
	}
}
