using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-game crowns for perfect timing; the gameplay that fills them is not in this project.
/// </summary>
public class PerfectTimeManager : MonoBehaviour 
{
	private static PerfectTimeManager instance = null;
	public static PerfectTimeManager Instance 
	{ 
		get { return instance; }
	}

	public Image[] crownFill;

	void Awake()
	{
		instance = this;
	}
}
