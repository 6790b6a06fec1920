/*
 * A singleton whose Show switches BoardManager to the game-over board, hiding whichever board was
 * current.
 */
using UnityEngine;

public class GameOverBoard : MonoBehaviour 
{
	private static GameOverBoard instance = null;
	public static GameOverBoard Instance 
	{ 
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	public void Show()
	{
		BoardManager.Instance.SwitchBoard(BoardManager.Board.gameOver);
	}
}
