using UnityEngine;

public class LaunchTests
{
	[Fact]
	public void FreshDataOpensHomeWithBoardBehind()
	{
		Game.NewData();
		Game.Launch();

		Assert.True(Game.IsOpen("HomePanel"));
		Assert.True(Game.IsOpen("Board"));
		Assert.False(Game.IsOpen("LoadPanel"));
		Assert.False(Game.IsOpen("PopPanel"));
	}

	[Fact]
	public void LoadPanelShowsUntilLoadingEnds()
	{
		Game.NewData();
		UnityPlayer.Clear();
		new GameObject("GameManager").AddComponent<GameManager>();
		// 0.5 s is short of the 1.5 s Launch runs, so loading is still under way.
		Game.Run(0.5f);

		Assert.True(Game.IsOpen("LoadPanel"));
		Assert.False(Game.IsOpen("HomePanel"));
	}

	[Fact]
	public void SavedGameWithBricksOpensPopOverPausedBoard()
	{
		// Twelve saved bricks are what make the pop panel open; the score is kept on the paused
		// board.
		Game.SavedGame(300);

		Assert.True(Game.IsOpen("PopPanel"));
		Assert.True(Game.IsOpen("Board"));
		Assert.False(Game.IsOpen("HomePanel"));
		Assert.Equal(GamePlayManager.GameState.Pause, GamePlayManager.Instance.State);
		Assert.Equal(300, GamePlayManager.Instance.Score);
	}
}
