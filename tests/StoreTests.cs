/*
 * Tests of the store and settings flows, driven through GameManager actions. Tests set PlayerPrefs
 * keys such as Money or SkinNIGHT before Game.Launch. They then check panel visibility, saved
 * values, GameDataManager state and logged analytics events. Launching again without Game.NewData
 * checks what survives in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreTests
{
	/// <summary>
	/// Transform.Find takes a slash-separated child path and returns null when nothing matches, so
	/// a wrong path fails with a NullReferenceException rather than an assertion.
	/// </summary>
	private static Transform Find(string path)
	{
		return GameManager.Instance.transform.Find(path);
	}

	[Fact]
	public void StoreOpensOverTheCurrentPanelAndClosesBackToIt()
	{
		Game.NewData();
		GameManager game = Game.Launch();
		game.GameStore();
		Assert.True(Game.IsOpen("StorePanel"));
		// The store opens on top of the home panel, so both count as open.
		Assert.True(Game.IsOpen("HomePanel"));

		game.CloseGameStore();
		Assert.False(Game.IsOpen("StorePanel"));
		// Toggling audio after closing shows the home panel responds again.
		game.GameNoAudio();
		Assert.False(Find("HomePanel/Audio").gameObject.activeSelf);
	}

	[Fact]
	public void UsingAnUnlockedSkinReskinsAndLastsToTheNextLaunch()
	{
		Game.NewData();
		PlayerPrefs.SetInt("SkinNIGHT", 1);
		GameManager game = Game.Launch();
		// No skin has been applied yet, so the button's size is zero until a skin with sprites is
		// used.
		Assert.Equal(new Vector2(0f, 0f), Find("HomePanel/Button").GetComponent<RectTransform>().sizeDelta);
		game.GameStore();
		game.UseSkin(SkinType.NIGHT);

		Assert.Equal(SkinType.NIGHT, GameDataManager.Instance.UseSkinType);
		// NIGHT sprites are 140 pixels wide and NEON's are 160, so the texture width identifies
		// which skin reached each panel and the board.
		Assert.Equal(140, Find("HomePanel/Button").GetComponent<Image>().sprite.texture.width);
		Assert.Equal(new Vector2(140f, 50f), Find("PausePanel/Button").GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(140, GamePlayManager.Instance.transform.Find("Board").GetComponent<Image>().sprite.texture.width);
		// Only the skin in use shows its Use marker.
		Assert.True(Find("StorePanel/NIGHT/Use").gameObject.activeSelf);
		Assert.False(Find("StorePanel/DAY/Use").gameObject.activeSelf);
		Assert.Contains("gameAnalyticsEvent(UseSkin_NIGHT)", Game.Log.ToString());
		Assert.False(Game.IsOpen("StorePanel"));

		// No NewData here, so the chosen skin must come back from saved data.
		Game.Launch();
		Assert.Equal(new Vector2(140f, 50f), Find("HomePanel/Button").GetComponent<RectTransform>().sizeDelta);
		Assert.True(Find("StorePanel/NIGHT/Use").gameObject.activeSelf);

		// A saved skin in use that has no sprites: the board starts blank, and a skin chosen then reskins it.
		PlayerPrefs.SetInt("UseSkin", 0);
		game = Game.Launch();
		game.UseSkin(SkinType.NIGHT);
		Assert.Equal(140, GamePlayManager.Instance.transform.Find("Board").GetComponent<Image>().sprite.texture.width);
	}

	[Fact]
	public void LockedSkinIsRefusedAndBuyingItUsesIt()
	{
		Game.NewData();
		PlayerPrefs.SetInt("Money", 500);
		GameManager game = Game.Launch();
		game.GameStore();
		// NEON is locked, so the default DAY stays in use and its Lock overlay stays shown.
		game.UseSkin(SkinType.NEON);
		Assert.Equal(SkinType.DAY, GameDataManager.Instance.UseSkinType);
		Assert.True(Find("StorePanel/NEON/Lock").gameObject.activeSelf);

		game.GameStore();
		// Buying at 300 from 500 leaves 200 and switches straight to NEON.
		game.UnlockSkin(SkinType.NEON, 300);
		Assert.Equal(SkinType.NEON, GameDataManager.Instance.UseSkinType);
		Assert.Equal(200, PlayerPrefs.GetInt("Money"));
		Assert.False(Find("StorePanel/NEON/Lock").gameObject.activeSelf);
		Assert.Equal(160, Find("HomePanel/Button").GetComponent<Image>().sprite.texture.width);
	}

	[Fact]
	public void TooLittleMoneySpendsNothingAndShowsTheHint()
	{
		Game.NewData();
		PlayerPrefs.SetInt("Money", 100);
		GameManager game = Game.Launch();
		game.GameStore();
		// 100 is below the 300 price, so the store stays open showing the Hint.
		game.UnlockSkin(SkinType.NEON, 300);

		Assert.Equal(100, PlayerPrefs.GetInt("Money"));
		Assert.False(GameDataManager.Instance.IsUnlocked(SkinType.NEON));
		Assert.True(Find("StorePanel/Hint").gameObject.activeSelf);
		Assert.True(Game.IsOpen("StorePanel"));
	}

	[Fact]
	public void CollectMoneyAddsTheLastGamesEarningsOnce()
	{
		GameManager game = Game.SavedGame(300);
		game.PopContinueGame(0);
		game.GameOver();
		// A second collect must add nothing, leaving the 300 earned once.
		game.CollectMoney();
		game.CollectMoney();

		Assert.Equal(300, PlayerPrefs.GetInt("Money"));
	}

	[Fact]
	public void SettingsAreKeptAcrossLaunchesAndShownByTheOpenPanel()
	{
		GameManager game = Game.Playing();
		game.GamePause();
		Game.Run();
		// Toggling off while paused hides the PausePanel icons; the relaunch below must show the
		// same off state on HomePanel.
		game.GameNOPhoneShake();
		game.GameNoAudio();
		Assert.False(Find("PausePanel/Shake").gameObject.activeSelf);
		Assert.False(Find("PausePanel/Audio").gameObject.activeSelf);
		Assert.Contains("gameAnalyticsEvent(Stop_Shock)", Game.Log.ToString());

		game = Game.Launch();
		Assert.False(Find("HomePanel/Shake").gameObject.activeSelf);
		Assert.False(Find("HomePanel/Audio").gameObject.activeSelf);
		game.GamePhoneShake();
		game.GameAudio();
		Assert.True(Find("HomePanel/Shake").gameObject.activeSelf);
		Assert.True(Find("HomePanel/Audio").gameObject.activeSelf);
		Assert.True(GameDataManager.Instance.PhoneShake);
	}
}
