/*
 * Holds the play state, the current score and the used-continue flag, and shows or hides the Board
 * image, a child of this object. Init creates the board hidden with the Skin sprite.
 * RefreshInitInfo loads the score and the continue from the saved game. The state methods only
 * switch GameState; nothing here changes the score.
 */
using UnityEngine;
using UnityEngine.UI;
using Toolkit;

// The board and the game's state. The brick play itself is not here: a game's score comes from the saved game.
public class GamePlayManager : MonoSingleton<GamePlayManager>
{
	public enum GameState
	{
		GameStart,
		Pause,
		GameOver,
	}

	private GameState m_State = GameState.GameStart;
	private int m_Score;
	private bool m_ContinueGame;
	private Image m_Board;

	public GameState State
	{
		get { return m_State; }
	}

	public int Score
	{
		get { return m_Score; }
	}

	// The game's one continue is used.
	public bool BoolContinueGame
	{
		get { return m_ContinueGame; }
	}

	public void Init()
	{
		GameObject board = new GameObject("Board");
		board.transform.SetParent(transform);
		m_Board = board.AddComponent<Image>();
		m_Board.sprite = ConfigeManager.Instance.GetSpriteByName("Skin");
		board.SetActive(false);
	}

	public void RefreshInitInfo()
	{
		// A saved game exists only while BrickCount is above 0; otherwise the score starts at 0
		// and the continue counts as unused.
		bool saved = GameDataManager.Instance.BrickCount > 0;
		m_Score = saved ? GameDataManager.Instance.GameScore : 0;
		m_ContinueGame = saved && GameDataManager.Instance.GameContinue;
	}

	public void Show()
	{
		m_Board.gameObject.SetActive(true);
	}

	public void Hide()
	{
		m_Board.gameObject.SetActive(false);
	}

	public void GameStart()
	{
		m_State = GameState.GameStart;
	}

	public void GameStartWithCourse()
	{
		m_State = GameState.GameStart;
	}

	public void GamePause()
	{
		m_State = GameState.Pause;
	}

	public void GamePlay()
	{
		m_State = GameState.GameStart;
	}

	public void GameHome()
	{
		m_State = GameState.GameStart;
	}

	public void WaitGameContinue()
	{
		m_State = GameState.Pause;
	}

	public void ContinueGame()
	{
		m_ContinueGame = true;
		m_State = GameState.GameStart;
	}

	public void GameOver()
	{
		m_State = GameState.GameOver;
	}

	public void UseSkin(SkinType type)
	{
		// The sprite comes from the saved skin, not from type, so GameDataManager.UseSkin must
		// store the skin first; a skin without a Skin sprite keeps the old one.
		Sprite sprite = ConfigeManager.Instance.GetSpriteByName("Skin");
		if (sprite != null)
		{
			m_Board.sprite = sprite;
		}
	}
}
