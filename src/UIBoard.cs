using UnityEngine;

/// <summary>
/// The root of one board; its buttons sit under controls.
/// </summary>
public class UIBoard : MonoBehaviour 
{
	public GameObject controls;

	public void Show()
	{
		gameObject.SetActive(true);
		controls.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides the buttons while the board stays on screen.
	/// </summary>
	public void HideControls()
	{
		controls.SetActive(false);
	}
}
