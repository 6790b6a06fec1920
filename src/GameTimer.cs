using UnityEngine;

/// <summary>
/// The level's step timer; the gameplay that runs it is not in this project.
/// </summary>
public class GameTimer : MonoBehaviour 
{
	private static GameTimer instance = null;
	public static GameTimer Instance 
	{ 
		get { return instance; }
	}

	// The step the level starts from.
	public int startStep;

	void Awake()
	{
		instance = this;
	}
}
