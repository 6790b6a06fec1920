/*
 * Holds the player's energy in a singleton; HasEnergy is true only while it is above zero.
 */
using UnityEngine;

public class EnergyManager : MonoBehaviour 
{
	private static EnergyManager instance = null;
	public static EnergyManager Instance 
	{ 
		get { return instance; }
	}

	public int CurrentEnergy;

	void Awake()
	{
		instance = this;
	}

	public bool HasEnergy()
	{
		return CurrentEnergy > 0;
	}
}
