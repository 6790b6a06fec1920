using UnityEngine;

/// <summary>
/// Moves the ball along the bricks; the gameplay that sets currentPlayerBrick is not in this project.
/// </summary>
public class PlayerMovingTowards : MonoBehaviour 
{
	private static PlayerMovingTowards instance = null;
	public static PlayerMovingTowards Instance 
	{ 
		get { return instance; }
	}

	public Brick currentPlayerBrick = new Brick();

	void Awake()
	{
		instance = this;
	}
}
