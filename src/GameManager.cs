/*
 * Acts as the single scene-level controller that turns UI button calls and ad or purchase
 * callbacks into coordinated calls on the data, gameplay, UI and analytics/ad singletons. Awake
 * initialises those managers in order and applies the saved skin; Start then runs the loading
 * screen and opens either the pop panel or the home panel. Most actions follow one pattern: update
 * saved data, set the gameplay state, then close or open a panel with the next gameplay step in
 * its completion callback. Ad flows record a video kind in m_VideoType and set m_ShowAd so
 * BigVideoEnd can report the finished video. m_BuyAd guards purchase and restore requests so only
 * one is in flight at a time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using Toolkit;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GameManager : MonoSingleton<GameManager>
{
	/// <summary>
	/// Current skin; because it starts at DAY, UseSkin with DAY at startup swaps no sprites.
	/// </summary>
	private SkinType m_Type = SkinType.DAY;
	private bool m_Resume;

	private bool m_PopState = false;
	private float m_Timer = 0;
	private bool m_Ga_Open = false;
	private bool m_firsttouch = false;
	private bool m_OpenRank = false;

	/// <summary>
	/// Set when a purchase, restore or ad request begins; BigVideoEnd clears it.
	/// </summary>
	private bool m_ShowAd = false;
	private bool m_ShowLoad = true;

	/// <summary>
	/// True while a purchase or restore is pending; GameNoAd and Restore return early while it is
	/// set, and AdBlock clears it.
	/// </summary>
	private bool m_BuyAd = false;
	/// <summary>
	/// Tags which ad is playing so the switch in BigVideoEnd sends matching analytics; PopGameHome,
	/// PopContinueGame and PopNewGame set 1 or 2, OpenPauseAd 3, ContinueToGameOver 4, WatchAD 7
	/// and AchievementContinue 8.
	/// </summary>
	private int m_VideoType;

	protected override void Awake()
	{
		// The base singleton setup runs first so Instance is assigned before the managers below
		// can reach back to it.
		base.Awake();

		Application.targetFrameRate = 30;

		ConfigeManager.Instance.Init();
		GameDataManager.Instance.Init();
		GamePlayManager.Instance.Init();
		GameUIManager.Instance.Init();

		// Must follow the Init calls, because UseSkin reads GameDataManager and pushes the skin
		// into GameUIManager and GamePlayManager.
		UseSkin(GameDataManager.Instance.UseSkinType);
	}

	void Start()
	{
		m_firsttouch = true;
		GamePlayManager.Instance.RefreshInitInfo();

		m_ShowLoad = true;
		// The first callback shows the board behind the loading screen when saved bricks exist;
		// the second decides which panel replaces the loading screen.
		GameUIManager.Instance.ShowLoad(() =>
		{


			if (GameDataManager.Instance.BrickCount > 0)
			{
				GamePlayManager.Instance.Show();
			}
		}, () =>
		{
			m_Resume = true;
			m_Timer = Time.time;
			// Saved bricks mean a game can be resumed, so play is paused and pop panel 0 is
			// offered instead of home.
			if (GameDataManager.Instance.BrickCount > 0)
			{
				print("in this if method");
				m_ShowLoad = false;
				GamePlayManager.Instance.GamePause();
				GameUIManager.Instance.OpenPopPanel(0, () =>
				{
				}, 0f);
			}
			else
			{
				print("in this else method");
				GameUIManager.Instance.OpenHomePanel(() =>
				{
					Debug.Log("Opening Home Panel");
					GamePlayManager.Instance.Show();
					m_ShowLoad = false;
				}, 0f);
			}
		});
	}

	public void StopCourse()
	{
		GameUIManager.Instance.StopCourse();
	}

	public void CompleteCourse()
	{
		GameDataManager.Instance.CompleteCourse();
		GameUIManager.Instance.HideCourse();
	}

	public void GameStart()
	{
		GamePlayManager.Instance.Show();
		GamePlayManager.Instance.RefreshInitInfo();

		// Course false means the tutorial has not been completed, so the game starts in tutorial
		// mode with the course overlay.
		if (!GameDataManager.Instance.Course)
		{
			GameUIManager.Instance.CloseHomePanel(() =>
			{
				Debug.Log("Game With Courese");
				GamePlayManager.Instance.GameStartWithCourse();
				GameUIManager.Instance.ShowCourse();
			}, 0f);
		}
		else
		{
			Debug.Log("Game Without Courese");
			// The gameplay start is passed as the close callback, so play begins only after the
			// home panel has finished closing.
			GameUIManager.Instance.CloseHomePanel(GamePlayManager.Instance.GameStart, 0f);
		}
	}

	public void GamePause()
	{
		// Pausing is ignored while the tutorial is still running (Course false).
		if (GameDataManager.Instance.Course)
		{
			GameUIManager.Instance.OpenPausePanel(() =>
				{
					// The board is hidden only if the UI reports, once the pause panel is open,
					// that it covers the screen.
					if (GameUIManager.Instance.UIState())
						GamePlayManager.Instance.Hide();
				}, 0f);
			GamePlayManager.Instance.GamePause();
		}
	}

	public void GameExit()
	{
		Application.Quit();
	}

	public void GamePlay()
	{
		GamePlayManager.Instance.Show();

		GameUIManager.Instance.ClosePausePanel(() =>
		{
			GamePlayManager.Instance.GamePlay();
		}, 0f);
	}

	public void GameRestart()
	{
		// Records a zero-score game over with the continue flag set before restarting, then marks
		// the tutorial done so the restart skips it.
		GameDataManager.Instance.SaveDataForGameOver(0, (int)GamePlayManager.GameState.GameOver, true);
		if (!GameDataManager.Instance.Course)
			GameDataManager.Instance.CompleteCourse();

		// Restart only acts from Pause or GameOver; in any other state the data is saved but
		// nothing restarts.
		if (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause)
		{
			GamePlayManager.Instance.Show();
			GamePlayManager.Instance.RefreshInitInfo();
			GameUIManager.Instance.CloseCurrentPanel(() =>
			{
				GamePlayManager.Instance.GameStart();
			}, 0f);
		}
		else if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameOver)
		{
			GamePlayManager.Instance.Show();
			GamePlayManager.Instance.RefreshInitInfo();
			GameUIManager.Instance.CloseCurrentPanel(() =>
			{
				GamePlayManager.Instance.GameStart();
			}, 0f);
		}
	}

	public void GameHome()
	{
		GameUIManager.Instance.CloseCurrentPanel(null, 0f);
		// The 0.4 s delay applies only when leaving from Pause, giving the pause panel time to
		// close first.
		GameUIManager.Instance.OpenHomePanel(null, (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause) ? 0.4f : 0f);
		GamePlayManager.Instance.GameHome();
	}

	public void GameRank()
	{
		// Each state sends its own analytics event before the leaderboard opens; other states send
		// none.
		if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameStart)
		{
			GAEvent.Instance.GameRank();
		}
		else if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameOver)
		{
			GAEvent.Instance.End_Rank();
		}
		else if (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause)
		{
			GAEvent.Instance.Stop_Rank();
		}
		GAEvent.Instance.ShowGameCenter();
		m_OpenRank = true;
	}

	public void PauseRank()
	{
		GAEvent.Instance.Stop_Rank();
		GAEvent.Instance.ShowGameCenter();
		m_OpenRank = true;
	}

	public void PauseContinue()
	{
		GamePlay();
	}

	public void PuaseHome()
	{
		GamePlayManager.Instance.GameHome();
		GameDataManager.Instance.SaveDataForGameOver(0, (int)GamePlayManager.GameState.GameOver, true);
		GameUIManager.Instance.CloseCurrentPanel(null, 0f);
		GameUIManager.Instance.OpenHomePanel(() =>
		{

		}, 0.4f);
	}

	public void PauseRestart()
	{
		GameDataManager.Instance.SaveDataForGameOver(0, (int)GamePlayManager.GameState.GameOver, true);
		if (!GameDataManager.Instance.Course)
			GameDataManager.Instance.CompleteCourse();

		GamePlayManager.Instance.Show();
		GamePlayManager.Instance.RefreshInitInfo();
		GameUIManager.Instance.CloseCurrentPanel(() =>
		{
			GamePlayManager.Instance.GameStart();
		}, 0f);
	}

	public void GameNoAd()
	{
		// Requires ads to be active and no purchase pending; m_BuyAd stays set until AdBlock runs.
		if (GameDataManager.Instance.AD && !m_BuyAd)
		{
			m_BuyAd = true;
			m_ShowAd = true;

			if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameStart)
			{
				GAEvent.Instance.GameNOAds();
			}
			else if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameOver)
			{
				GAEvent.Instance.End_No_Ads();
			}
			else if (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause)
			{
				GAEvent.Instance.Stop_No_Ads();
			}
			GAEvent.Instance.NoAD();
		}
	}

	/// <summary>
	/// Purchase result callback: true removes ads, refreshes the visible panel and hides the
	/// banner; either result clears m_BuyAd so another attempt is possible.
	/// </summary>
	public void AdBlock(bool state = true)
	{
		if (state)
		{
			GameDataManager.Instance.NoAD();
			GameUIManager.Instance.RefreshCurrentPanel();
			GAEvent.Instance.HideBanner();
		}
		m_BuyAd = false;
	}

	public void GamePhoneShake()
	{
		GameDataManager.Instance.PhoneShakeState(true);
		GameUIManager.Instance.RefreshCurrentPanel();
	}

	/// <summary>
	/// Turning vibration off logs the screen it happened on, while turning it on logs nothing.
	/// </summary>
	public void GameNOPhoneShake()
	{
		if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameStart)
		{
			GAEvent.Instance.GameShock();
		}
		else if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameOver)
		{
			GAEvent.Instance.End_Shock();
		}
		else if (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause)
		{
			GAEvent.Instance.Stop_Shock();
		}
		GameDataManager.Instance.PhoneShakeState(false);
		GameUIManager.Instance.RefreshCurrentPanel();
	}

	public void GameAudio()
	{
		GameDataManager.Instance.AudioState(true);
		GameUIManager.Instance.RefreshCurrentPanel();
	}

	public void GameNoAudio()
	{
		GameDataManager.Instance.AudioState(false);
		GameUIManager.Instance.RefreshCurrentPanel();
	}

	public void GameStore()
	{
		GameUIManager.Instance.OpenStorePanel(null, 0f);
	}

	public void CloseGameStore()
	{
		GameUIManager.Instance.CloseStorePanel(null, 0f);
	}

	public void WatchAD()
	{
		// The game is paused and the panel timer stopped before any ad runs, so the countdown
		// cannot expire during the video.
		GamePlayManager.Instance.GamePause();
		GameUIManager.Instance.TimerState(false);


		// With ads off (AD false) the reward is granted at once with no video.
		if (!GameDataManager.Instance.AD)
		{
			ContinueGame();
			return;
		}
		if (GameDataManager.Instance.MeetDayTwoCondition())
		{
			GAEvent.Instance.DayTwoADEvent();
		}
		GameUIManager.Instance.ShowLoading(() =>
		{
			GAEvent.Instance.ShowVideo();
			// m_VideoType 7 is set inside the loading callback, after the video request, and has
			// no case in BigVideoEnd; the reward path ends in RewardVideoEnd instead.
			m_ShowAd = true;
			m_VideoType = 7;
		}, 0f);
	}

	public void ContinueGame()
	{
		GameUIManager.Instance.TimerState(false);
		// Gameplay resumes only after the current panel has closed.
		GameUIManager.Instance.CloseCurrentPanel(() =>
		{
			GamePlayManager.Instance.ContinueGame();
		}, 0f);
	}

	public void GameShare()
	{
		GAEvent.Instance.End_Share();

		GAEvent.Instance.Share();
	}

	public void OpenContinuePanel()
	{
		// Play is held first, then the screenshot is taken before the continue panel opens so the
		// capture shows the board.
		GamePlayManager.Instance.WaitGameContinue();
		ConfigeManager.Instance.CaptureScreenshot(() =>
		{
			GameUIManager.Instance.OpenContinuePanel(null, 0f);
		});
	}
	public void GameOver()
	{
		// Saves the score with the continue flag before ending play, so the stored result does not
		// depend on what the panels do next.
		GameDataManager.Instance.SaveDataForGameOver(GamePlayManager.Instance.Score, (int)GamePlayManager.GameState.GameOver, GamePlayManager.Instance.BoolContinueGame);
		GamePlayManager.Instance.GameOver();
		ConfigeManager.Instance.CaptureScreenshot(() =>
		{


			GameUIManager.Instance.OpenGameOverPanel(() =>
			{
				if (GameUIManager.Instance.UIState())
					GamePlayManager.Instance.Hide();
				// The grade prompt appears only if the player has not rated and GradeTimer is a
				// positive multiple of 5: 5 or 10 shows it, while 0 or 7 does not.
				if (!GameDataManager.Instance.Grade && GameDataManager.Instance.GradeTimer > 0 && GameDataManager.Instance.GradeTimer % 5 == 0)
				{
					GameUIManager.Instance.OpenGradePanel(null, 0f);
				}
			}, 0f);

		});
	}

	public void ContinueToGameOver()
	{
		GameUIManager.Instance.TimerState(false);
		// Passing false for the continue flag records that the offered continue was declined.
		GameDataManager.Instance.SaveDataForGameOver(GamePlayManager.Instance.Score, (int)GamePlayManager.GameState.GameOver, false);
		GameUIManager.Instance.CloseCurrentPanel(() =>
		{

			GamePlayManager.Instance.GameOver();
			GameUIManager.Instance.OpenGameOverPanel(
				() =>
				{
				if (GameUIManager.Instance.UIState())
						GamePlayManager.Instance.Hide();
					if (!GameDataManager.Instance.Grade && GameDataManager.Instance.GradeTimer > 0 && GameDataManager.Instance.GradeTimer % 5 == 0)
					{
						GameUIManager.Instance.OpenGradePanel(null, 0f);
					}

				// The three callbacks handle a big ad being ready (tag 4, loading screen, then
				// ad), the ad-free branch, and the no-ad branch, as their analytics names show.
				GAEvent.Instance.ShowBigEndAd(() =>
				{
					m_VideoType = 4;
					GameUIManager.Instance.ShowLoading(() =>
					{
						GAEvent.Instance.ShowBigAd(GAEvent.EAdName.end);
					}, 0f);
					m_ShowAd = true;
				}, () =>
				{
					GAEvent.Instance.Ads_BigEnd_All();
				}, () =>
				{
					GAEvent.Instance.Ads_NO_ALL();
				});
		}, 0f);
		}, 0f);

		// These analytics calls run right away, before the panel close and game over finish.
		GAEvent.Instance.Continueing_Skip();
		GAEvent.Instance.EveryGameTime();
		GAEvent.Instance.Score(GamePlayManager.Instance.Score);
		GAEvent.Instance.SubmitScore(GamePlayManager.Instance.Score);
		GAEvent.Instance.DayGameTime(GameDataManager.Instance.MaxGameTimes);
	}


	public void UseSkin(SkinType type)
	{
		// Sprites swap only when the type changes and GameDataManager accepts it; the store panel
		// closes either way.
		if (m_Type != type)
		{
			if (GameDataManager.Instance.UseSkin(type))
			{
				m_Type = type;
				// Includes inactive children (true) so hidden panels are reskinned too.
				foreach (Image img in gameObject.GetComponentsInChildren<Image>(true))
				{
					if (img.sprite != null)
					{
						// Each replacement sprite is looked up by the current texture name, so the
						// new skin's textures must use the same names as the old ones.
						Sprite sprite = ConfigeManager.Instance.GetSpriteByName(img.sprite.texture.name);
						if (sprite != null)
						{
							img.sprite = sprite;
							Button btn = img.gameObject.GetComponent<Button>();

							if (btn != null)
							{
								// Buttons are resized to the new texture size, e.g. a 120x80
								// texture gives a 120x80 sizeDelta.
								btn.transform.GetComponent<RectTransform>().sizeDelta = Vector2.right * img.sprite.texture.width + Vector2.up * img.sprite.texture.height;
							}
						}
					}
				}
				GameUIManager.Instance.UseSkin(type);
				GamePlayManager.Instance.UseSkin(type);
				GAEvent.Instance.UseSkin(type);
			}
		}
		GameUIManager.Instance.CloseStorePanel(null, 0f);
	}

	public void UnlockSkin(SkinType type, int price)
	{
		// UnlockSkin in GameDataManager decides whether the price is paid; on failure the store
		// shows a hint and the skin stays unchanged.
		if (GameDataManager.Instance.UnlockSkin(type, price))
		{
			GameUIManager.Instance.UnlockSkin(type);
			UseSkin(type);
		}
		else
		{
			GameUIManager.Instance.StoreHint();
		}
	}

	public void GradeGame(int starCount)
	{
		// 4 or more stars opens the URL only after the panel has closed; 3 or fewer closes it at
		// once and opens email, both marking the game as rated.
		if (starCount > 3)
		{
			GameUIManager.Instance.CloseGradePanel(() =>
			{
				GameDataManager.Instance.GradeIt();
				GAEvent.Instance.OpenUrl();
			}, 0f);
		}
		else
		{
			GameUIManager.Instance.CloseGradePanel(null, 0f);
			GameDataManager.Instance.GradeIt();
			GAEvent.Instance.EmailTo();
		}
	}

	public void GradeLater()
	{
		GameUIManager.Instance.CloseGradePanel(null, 0f);
	}

	void OnApplicationFocus(bool focus)
	{
	}

	void OnApplicationPause()
	{
	}

	public void CollectMoney()
	{
		GameDataManager.Instance.CollectMoney();
	}

	public void Restore()
	{
		// Same one-at-a-time guard as GameNoAd, but without the AD check.
		if (!m_BuyAd)
		{
			m_BuyAd = true;
			if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameStart)
			{
				GAEvent.Instance.GameRestore();
			}
			else if (GamePlayManager.Instance.State == GamePlayManager.GameState.GameOver)
			{
				GAEvent.Instance.End_Restore();
			}
			else if (GamePlayManager.Instance.State == GamePlayManager.GameState.Pause)
			{
				GAEvent.Instance.End_Restore();
			}
			m_ShowAd = true;
			GAEvent.Instance.Restore();
		}
	}

	void Update()
	{
		// m_firsttouch is set in Start and cleared by the first mouse or touch release.
		if (m_firsttouch && Input.GetMouseButtonUp(0))
		{
			m_firsttouch = false;
		}
	}

	public void BigVideoEnd(bool state = true)
	{
		// Called when a full-screen ad closes; it resets the ad timer and clears m_ShowAd before
		// reporting the tagged video.
		GAEvent.Instance.ResetTimer();
		GAEvent.Instance.CloseAd();
		m_ShowAd = false;
		switch (m_VideoType)
		{
			case 1:
				GAEvent.Instance.Open();
				GAEvent.Instance.Video_Open(GameDataManager.Instance.GameDay(), GameDataManager.Instance.OpenVideo);
				break;
			case 2:
				GAEvent.Instance.Resume();
				GAEvent.Instance.Video_Resume(GameDataManager.Instance.GameDay(), GameDataManager.Instance.ResumeVideo);
				break;
			case 3:
				GAEvent.Instance.Pause();
				GAEvent.Instance.Video_Pause(GameDataManager.Instance.GameDay(), GameDataManager.Instance.PauseVideo);
				break;
			case 4:
				GAEvent.Instance.BigEnd();
				GAEvent.Instance.Video_BigEnd(GameDataManager.Instance.GameDay(), GameDataManager.Instance.BigEndVideo);
				break;
			case 5:
				// Tag 5 also restarts the game after the video, unlike the other cases, which only
				// send analytics.
				GAEvent.Instance.Restart();
				GAEvent.Instance.Pause();
				GAEvent.Instance.Video_Pause(GameDataManager.Instance.GameDay(), GameDataManager.Instance.PauseVideo);
				GamePlayManager.Instance.GameStart();
				break;
			case 6:
				GAEvent.Instance.BackToMenu();
				GAEvent.Instance.Pause();
				GAEvent.Instance.Video_Pause(GameDataManager.Instance.GameDay(), GameDataManager.Instance.PauseVideo);
				break;
			case 8:
				GAEvent.Instance.Middle();
				GAEvent.Instance.Video_Middle(GameDataManager.Instance.GameDay(), GameDataManager.Instance.MiddleVideo);
				break;
		}

	}

	/// <summary>
	/// state true means the reward was earned, so the game continues; otherwise it goes to game
	/// over as if the player had skipped.
	/// </summary>
	public void RewardVideoEnd(bool state = true)
	{
		GAEvent.Instance.CloseAd();
		if (state)
		{
			ContinueGame();
			GAEvent.Instance.Continue();
			GAEvent.Instance.Continueing_Video();
			GAEvent.Instance.Video_Continue(GameDataManager.Instance.GameDay(), GameDataManager.Instance.ContinueVideo);
		}
		else
		{

			ContinueToGameOver();
		}
	}

	void OpenPauseAd()
	{
		// The same three-callback form as the end ad: ready, ad-free, no ad.
		GAEvent.Instance.ShowPauseAd(() =>
		{
			GameUIManager.Instance.ShowLoading(() =>
			{
				m_VideoType = 3;
				GAEvent.Instance.ShowBigAdForPause();
				m_ShowAd = true;
			}, 0f);
		}, () =>
		{
			GAEvent.Instance.Ads_Pause_ALL();
			GAEvent.Instance.Ads_BackToMenu_All();
		}, () =>
		{
			GAEvent.Instance.Ads_NO_ALL();
		});
	}

    /// <summary>
    /// state 0 and 1 pick the analytics event; other values send none but still go home.
    /// </summary>
    public void PopGameHome(int state)
    {
        if (state == 0)
        {
            GAEvent.Instance.Pop_BackToMenu();
        }
        else if (state == 1)
        {
            GAEvent.Instance.Pop_BackToMenu_Resume();
        }
        // Ends the resumable game by saving a zero-score game over, so the next launch does not
        // offer it again.
        GameDataManager.Instance.SaveDataForGameOver(0, (int)GamePlayManager.GameState.GameOver, true);
        GamePlayManager.Instance.GameHome();
        GameUIManager.Instance.CloseCurrentPanel(null, 0f);
        GameUIManager.Instance.OpenHomePanel(() =>
        {
            m_PopState = false;
            GAEvent.Instance.ShowOpenAd(() =>
            {
                // state 0 gives tag 1 (Open) and any nonzero state gives tag 2 (Resume) in
                // BigVideoEnd.
                m_VideoType = (state!=0)?2:1;
                GameUIManager.Instance.ShowLoading(() =>
                {
                    GAEvent.Instance.ShowBigAd(GAEvent.EAdName.open);
                }, 0f);
                m_ShowAd = true;
            }, () =>
            {
                if(state == 1) GAEvent.Instance.Ads_Open_All();
            }, () =>
            {
                GAEvent.Instance.Ads_NO_ALL();
            });

        }, 0.4f);
    }

    public void PopContinueGame(int state)
    {
        if(state == 0)
        {
            GAEvent.Instance.Pop_Continue();
        }
        else if(state == 1)
        {
            GAEvent.Instance.Pop_Continue_Resume();
        }

        // Course false restarts in tutorial mode with the overlay; the open ad is offered only
        // after the panel closes.
        if (GameDataManager.Instance.Course)
        {
            GamePlayManager.Instance.GameStart();
        }
        else
        {
            GamePlayManager.Instance.GameStartWithCourse();
            GameUIManager.Instance.ShowCourse();
        }
        GameUIManager.Instance.CloseCurrentPanel(() =>
        {
            m_PopState = false;
            GAEvent.Instance.ShowOpenAd(() =>
            {
                m_VideoType = (state != 0)?2:1;
                GameUIManager.Instance.ShowLoading(() =>
                {
                    GAEvent.Instance.ShowBigAd(GAEvent.EAdName.open);
                }, 0f);
                m_ShowAd = true;
            }, () =>
            {
                if(state == 1) GAEvent.Instance.Ads_Open_All();
            }, () =>
            {
                GAEvent.Instance.Ads_NO_ALL();
            });
        }, 0f);
    }

    public void PopNewGame(int state)
    {
        if(state == 0)
        {
            GAEvent.Instance.Pop_NewGame();
        }
        else if(state == 1)
        {
            GAEvent.Instance.Pop_NewGame_Resume();
        }
        // Unlike PopContinueGame, the stored game is cleared and the board rebuilt before
        // starting.
        GameDataManager.Instance.SaveDataForGameOver(0, (int)GamePlayManager.GameState.GameOver, true);
        GamePlayManager.Instance.Show();
        GamePlayManager.Instance.RefreshInitInfo();

        if (GameDataManager.Instance.Course)
        {
            GamePlayManager.Instance.GameStart();
        }
        else
        {
            GamePlayManager.Instance.GameStartWithCourse();
            GameUIManager.Instance.ShowCourse();
        }
        GameUIManager.Instance.CloseCurrentPanel(() =>
        {
            m_PopState = false;
            GAEvent.Instance.ShowOpenAd(() =>
            {
                m_VideoType = (state != 0)?2:1;
                GameUIManager.Instance.ShowLoading(() =>
                {
                    GAEvent.Instance.ShowBigAd(GAEvent.EAdName.open);
                }, 0f);
                m_ShowAd = true;
            }, () =>
            {
                if(state == 1) GAEvent.Instance.Ads_Open_All();
            }, () =>
            {
                GAEvent.Instance.Ads_NO_ALL();
            });
        }, 0f);
    }

    public void AchievementContinue()
    {
        GamePlayManager.Instance.GameStart();
        GameUIManager.Instance.CloseCurrentPanel(() =>
        {
            // The end ad plays only if FetchBigAd reports one is ready; tag 8 is then reported as
            // Middle in BigVideoEnd.
            if (GAEvent.Instance.FetchBigAd(GAEvent.EAdName.end))
            {
                m_VideoType = 8;
                GameUIManager.Instance.ShowLoading(() =>
                {
                    GAEvent.Instance.ShowBigAd(GAEvent.EAdName.end);
                }, 0f);
                m_ShowAd = true;
            }
        }, 0f);
    }
}
