using UnityEngine;

/// <summary>
/// Holds the level being played; the loading that fills currentLevelInfo is not in this project.
/// </summary>
public class LevelManager : MonoBehaviour 
{
	private static LevelManager instance = null;
	public static LevelManager Instance 
	{ 
		get { return instance; }
	}

	public LevelInfo currentLevelInfo = new LevelInfo();

	void Awake()
	{
		instance = this;
	}
}
