using UnityEngine;

/// <summary>
/// Starts and continues the current level, and decides what follows when the ball falls.
/// </summary>
public class GameManager : MonoBehaviour 
{
	private static GameManager instance = null;
	public static GameManager Instance 
	{ 
		get { return instance; }
	}

	/// <summary>
	/// Raised at every start of the level; continueGame tells a continue from a fresh start.
	/// </summary>
	public event System.Action OnGameStart;

	[HideInInspector]
	public bool levelWin;
	[HideInInspector]
	public bool continueGame;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The play button: a fresh start of the level, so no continue is counted.
	/// </summary>
	public void StartLevel()
	{
		continueGame = false;
		BeginLevel();
	}

	void BeginLevel()
	{
		levelWin = false;
		BoardManager.Instance.SwitchBoard(BoardManager.Board.game);
		if(OnGameStart != null)
		{
			OnGameStart();
		}
	}

	/// <summary>
	/// Starts the failed level again from its checkpoint; each continue costs one energy.
	/// </summary>
	public void GameContinueCurrentLevel()
	{
		EnergyManager.Instance.CurrentEnergy--;
		continueGame = true;
		BeginLevel();
	}

	/// <summary>
	/// The ball has fallen: the continue board is offered when it can show, else the game is over.
	/// </summary>
	public void LevelFailed()
	{
		if(ContinueFromCheckpointController.Instance.CanShow())
		{
			ContinueFromCheckpointController.Instance.Show();
		}
		else
		{
			GameOverBoard.Instance.Show();
		}
	}

	/// <summary>
	/// Opens the energy panel, or closes it: with energy again after the continue board asked for it,
	/// the level continues; otherwise the continue board is back with its clock stopped.
	/// </summary>
	public void ShowEnergyPanel(bool show)
	{
		ContinueFromCheckpointController continueBoard = ContinueFromCheckpointController.Instance;
		if(show)
		{
			BoardManager.Instance.SwitchBoard(BoardManager.Board.energy);
		}
		else if(continueBoard.restartLeveAfterEnergyPanelClose && EnergyManager.Instance.HasEnergy())
		{
			continueBoard.HideBoardAndContinueGame();
		}
		else
		{
			continueBoard.restartLeveAfterEnergyPanelClose = false;
			BoardManager.Instance.SwitchBoard(BoardManager.Board.continueFromCheckpoint);
		}
	}
}
