using UnityEngine;

/// <summary>
/// The run's progress through the level; the gameplay that sets it is not in this project.
/// </summary>
public class GameplayProgressController : MonoBehaviour 
{
	private static GameplayProgressController instance = null;
	public static GameplayProgressController Instance 
	{ 
		get { return instance; }
	}

	// Percent of the level passed.
	public float currentProgress;

	void Awake()
	{
		instance = this;
	}
}
