using UnityEngine;

/// <summary>
/// Shows one board at a time and handles the device back key.
/// </summary>
public class BoardManager : MonoBehaviour 
{
	private static BoardManager instance = null;
	public static BoardManager Instance 
	{ 
		get { return instance; }
	}

	public enum Board
	{
		game = 0,
		gameOver = 1,
		energy = 2,
		continueFromCheckpoint = 19,
	}

	// Indexed by Board.
	public UIBoard[] boards;
	[HideInInspector]
	public Board currentBoard;
	// While set, the device back key does nothing.
	[HideInInspector]
	public bool blockBackButton;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		// On the continue board the back key does what its Back button does.
		if(Input.GetKeyDown(KeyCode.Escape) && !blockBackButton && currentBoard == Board.continueFromCheckpoint)
		{
			ContinueFromCheckpointController.Instance.BackButton();
		}
	}

	public void SwitchBoard(Board board)
	{
		boards[(int)currentBoard].Hide();
		currentBoard = board;
		boards[(int)board].Show();
	}
}
