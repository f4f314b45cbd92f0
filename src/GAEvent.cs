/*
 * Reports play events as analytics events and drives interstitials, reward videos, the no-ads
 * purchase, the leaderboard and sharing through IxlatorIAPSDK's static calls. Awake registers this
 * object with the plug-in, so its answers arrive at OnPurchase, OnBigAdClose, OnVideoFinish and
 * OnVideoInterrupt, and each of these hands the result to GameManager. FetchBigAd and ShowAd allow
 * an interstitial only while the saved AD setting is on and at least 30 seconds have passed since
 * the last ResetTimer.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using TallaFen.Tools.IAP;
using Toolkit;

// Analytics, ads, purchases and social, all through IxlatorIAPSDK; the plug-in's answers come back to the
// callbacks that this object subscribes.
public class GAEvent : MonoSingleton<GAEvent>
{
	public enum EAdName
	{
		open,
		end,
	}

	/// <summary>
	/// These are the seconds FetchBigAd waits after ResetTimer: with m_Timer reset at 100, ads
	/// become available from 130.
	/// </summary>
	private const float AD_INTERVAL = 30f;
	private const string NO_ADS_ID = "noads";
	private const string APP_NAME = "Brick";
	private const string APP_ID = "com.ixlator.brick";
	private const string LEADERBOARD = "score";

	// The last ad closed; the first ad need not wait.
	private float m_Timer = -AD_INTERVAL;

	protected override void Awake()
	{
		base.Awake();
		// The video callbacks go straight to the two methods, but the purchase and ad-hide answers
		// are found by method name on this object's name, so renaming OnPurchase, OnBigAdClose or
		// the object stops them arriving.
		IxlatorIAPSDK.setIncentivizedVedioCallBack(gameObject.name, OnVideoFinish, OnVideoInterrupt);
		IxlatorIAPSDK.setPurchaseSuccCallBack_android(gameObject.name, "OnPurchase", null);
		IxlatorIAPSDK.subscribeUnityCallBackFunctions(IxlatorIAPSDK.CALLBACK_TYPE_ADS_HIDE, gameObject.name, "OnBigAdClose");
	}

	/// <summary>
	/// Send takes the calling method's name as the event name, so each parameterless method here
	/// sends exactly its own name, and renaming one renames its event.
	/// </summary>
	public void Ads_BackToMenu_All()
	{
		Send(null);
	}

	public void Ads_BigEnd_All()
	{
		Send(null);
	}

	public void Ads_NO_ALL()
	{
		Send(null);
	}

	public void Ads_Open_All()
	{
		Send(null);
	}

	public void Ads_Pause_ALL()
	{
		Send(null);
	}

	public void BackToMenu()
	{
		Send(null);
	}

	public void BigEnd()
	{
		Send(null);
	}

	public void Continue()
	{
		Send(null);
	}

	public void Continueing_Skip()
	{
		Send(null);
	}

	public void Continueing_Video()
	{
		Send(null);
	}

	public void DayTwoADEvent()
	{
		Send(null);
	}

	public void End_No_Ads()
	{
		Send(null);
	}

	public void End_Rank()
	{
		Send(null);
	}

	public void End_Restore()
	{
		Send(null);
	}

	public void End_Share()
	{
		Send(null);
	}

	public void End_Shock()
	{
		Send(null);
	}

	public void EveryGameTime()
	{
		Send(null);
	}

	public void GameNOAds()
	{
		Send(null);
	}

	public void GameRank()
	{
		Send(null);
	}

	public void GameRestore()
	{
		Send(null);
	}

	public void GameShock()
	{
		Send(null);
	}

	public void Middle()
	{
		Send(null);
	}

	public void Open()
	{
		Send(null);
	}

	public void Pause()
	{
		Send(null);
	}

	public void Pop_BackToMenu()
	{
		Send(null);
	}

	public void Pop_BackToMenu_Resume()
	{
		Send(null);
	}

	public void Pop_Continue()
	{
		Send(null);
	}

	public void Pop_Continue_Resume()
	{
		Send(null);
	}

	public void Pop_NewGame()
	{
		Send(null);
	}

	public void Pop_NewGame_Resume()
	{
		Send(null);
	}

	public void Restart()
	{
		Send(null);
	}

	public void Resume()
	{
		Send(null);
	}

	public void Stop_No_Ads()
	{
		Send(null);
	}

	public void Stop_Rank()
	{
		Send(null);
	}

	public void Stop_Shock()
	{
		Send(null);
	}

	/// <summary>
	/// The value is joined with an underscore: Score(120) sends Score_120.
	/// </summary>
	public void Score(int score)
	{
		Send(score.ToString());
	}

	public void DayGameTime(int times)
	{
		Send(times.ToString());
	}

	public void UseSkin(SkinType type)
	{
		Send(type.ToString());
	}

	/// <summary>
	/// Day and count form one suffix: Video_Open(2, 3) sends Video_Open_2_3.
	/// </summary>
	public void Video_Open(int day, int count)
	{
		Send(day + "_" + count);
	}

	public void Video_Resume(int day, int count)
	{
		Send(day + "_" + count);
	}

	public void Video_Pause(int day, int count)
	{
		Send(day + "_" + count);
	}

	public void Video_BigEnd(int day, int count)
	{
		Send(day + "_" + count);
	}

	public void Video_Middle(int day, int count)
	{
		Send(day + "_" + count);
	}

	public void Video_Continue(int day, int count)
	{
		Send(day + "_" + count);
	}

	/// <summary>
	/// The enum value's name is the placement, open or end.
	/// </summary>
	public bool FetchBigAd(EAdName name)
	{
		return FetchBigAd(name.ToString());
	}

	public void ShowBigAd(EAdName name)
	{
		IxlatorIAPSDK.showBigAdWithPlacement(name.ToString());
	}

	public void ShowBigAdForPause()
	{
		IxlatorIAPSDK.showBigAdWithPlacement("pause");
	}

	public void ShowVideo()
	{
		IxlatorIAPSDK.showIncentivizedVideo();
	}

	public void ShowOpenAd(Action show, Action all, Action none)
	{
		ShowAd(EAdName.open.ToString(), show, all, none);
	}

	public void ShowPauseAd(Action show, Action all, Action none)
	{
		ShowAd("pause", show, all, none);
	}

	public void ShowBigEndAd(Action show, Action all, Action none)
	{
		ShowAd(EAdName.end.ToString(), show, all, none);
	}

	public void HideBanner()
	{
		IxlatorIAPSDK.hideBanner();
	}

	public void CloseAd()
	{
		GameUIManager.Instance.HideLoading();
	}

	/// <summary>
	/// From this moment FetchBigAd answers false for AD_INTERVAL seconds.
	/// </summary>
	public void ResetTimer()
	{
		m_Timer = Time.time;
	}

	public void NoAD()
	{
		// The answer comes back to OnPurchase, which passes success or failure to
		// GameManager.AdBlock.
		IxlatorIAPSDK.purchase(NO_ADS_ID, IxlatorIAPSDK.PARAM_PURCHASE_ITEM_TYPE_NORAML);
	}

	public void Restore()
	{
		IxlatorIAPSDK.restorePurchase();
	}

	public void ShowGameCenter()
	{
		IxlatorIAPSDK.showGameCenter();
	}

	public void SubmitScore(int score)
	{
		IxlatorIAPSDK.submitScoreToCatagory(score, LEADERBOARD);
	}

	public void Share()
	{
		// Shares the file at ConfigeManager's screenshot path, which exists only after a
		// CaptureScreenshot has written it.
		IxlatorIAPSDK.shareApp(APP_NAME, ConfigeManager.Instance.ScreenshotPath, APP_NAME, APP_ID);
	}

	// The game's store page, to rate it.
	public void OpenUrl()
	{
		IxlatorIAPSDK.openUrl("market://details?id=" + APP_ID);
	}

	public void EmailTo()
	{
		IxlatorIAPSDK.emailTo();
	}

	// With ads on: all, then show when an ad can be shown, else none.
	private void ShowAd(string placement, Action show, Action all, Action none)
	{
		// With ads off, none of the three callbacks runs.
		if (!GameDataManager.Instance.AD)
			return;
		all();
		// FetchBigAd checks AD again, then the interval and the placement; 10 seconds after
		// ResetTimer it answers false, so none runs after all.
		if (FetchBigAd(placement))
			show();
		else
			none();
	}

	private bool FetchBigAd(string placement)
	{
		// Because && stops early, the plug-in is asked only when ads are on and the interval has
		// passed.
		return GameDataManager.Instance.AD && Time.time - m_Timer >= AD_INTERVAL && IxlatorIAPSDK.isBigAdAvailableWithPlacement(placement) == 1;
	}

	// The event under the name of the member that sends it, its values joined to it.
	private void Send(string values, [CallerMemberName] string name = null)
	{
		// Without values the name stands alone: Open() sends Open.
		IxlatorIAPSDK.gameAnalyticsEvent(values == null ? name : name + "_" + values);
	}

	// message: id|success|isRestore
	private void OnPurchase(string message)
	{
		// Only the second field, the success flag, is read; int.Parse throws when it is not a
		// number, and AdBlock is then not called.
		string[] answer = message.Split(IxlatorIAPSDK.SEPERATOR_TEST_FUNCTION_PARAMS[0]);
		GameManager.Instance.AdBlock(int.Parse(answer[1]) == IxlatorIAPSDK.FLAG_PURCHASE_SUCCESS);
	}

	private void OnBigAdClose()
	{
		// Reached by name through the ads-hide subscription made in Awake.
		GameManager.Instance.BigVideoEnd();
	}

	private void OnVideoFinish(string tag)
	{
		// The tag is not read, so any finished video counts as rewarded.
		GameManager.Instance.RewardVideoEnd(true);
	}

	private void OnVideoInterrupt(string tag)
	{
		GameManager.Instance.RewardVideoEnd(false);
	}
}
