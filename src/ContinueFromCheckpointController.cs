/*
 * Runs the continue-from-checkpoint board. Show sets the buttons and crowns through UpdateBoard,
 * switches to the board and starts Timer, which shows GameOverBoard if the board is still current
 * when time runs out. OK continues when energy remains and otherwise opens the energy panel; the
 * video button requests a reward video whose result arrives through VideoWatchedSuccess or
 * VideoWatchFailOrCancel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ContinueFromCheckpointController : MonoBehaviour 
{
	private static ContinueFromCheckpointController instance = null;
	public static ContinueFromCheckpointController Instance 
	{ 
		get 
		{
			if (instance == null) 
			{
				instance = FindObjectOfType(typeof(ContinueFromCheckpointController)) as ContinueFromCheckpointController;
				if(instance == null)
				{
					return null;
				}
			}
			return instance; 
		}
	}

	public Image clockFill;
	public GameObject okButtonObj;
	public GameObject videoAdButtonObj;

	int showCounter;
	public GameObject[] crowns;
	public Image[] crownFill;
	public GameObject loseCrownsTxtObj;
	bool blockInput;
	public bool restartLeveAfterEnergyPanelClose;

	void Start()
	{
		GameManager.Instance.OnGameStart += HandleGameStart;
	}

	void HandleGameStart ()
	{
		// A continued start adds one and any other start resets to 0; BackButton clears
		// continueGame, so the next start after it resets the count.
		if(GameManager.Instance.continueGame)
		{
			showCounter += 1;
		}
		else
		{
			showCounter = 0;
		}
	}

	public bool CanShow()
	{
		int percent = (int)GameplayProgressController.Instance.currentProgress;
		// True only when the level has a checkpoint, truncated progress is below 100 and the
		// player's brick depth has reached the checkpoint ID: with checkpoint 40, depth 35 gives
		// false and depth 40 gives true.
		return LevelManager.Instance.currentLevelInfo.checkpointBrickID > 0 && 
			   percent < 100 &&  
			   !(PlayerMovingTowards.Instance.currentPlayerBrick.arrayDepth < LevelManager.Instance.currentLevelInfo.checkpointBrickID);
	}

	public void Show()
	{
		UpdateBoard();
		
		BoardManager.Instance.SwitchBoard(BoardManager.Board.continueFromCheckpoint);
		
		clockFill.fillAmount = 0f;

		// StopCoroutine with a name stops coroutines started by that name, so calling Show again
		// never leaves two timers running.
		StopCoroutine("Timer");
		if(ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC > 0)
        {
			StartCoroutine("Timer");
        }
		blockInput = false;
	}

	IEnumerator Timer()
	{
		float duration = ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC;
		// Unscaled time keeps the countdown running while Time.timeScale is 0; with a 5 second
		// duration the clock is half filled after 2.5 seconds.
		float startTime = Time.unscaledTime;
		float endTime = startTime + duration;
		float currentTime = startTime;
		

		do
		{
			clockFill.fillAmount = (currentTime-startTime)/duration;

			currentTime += Time.unscaledDeltaTime;
			yield return null;
		}
		while(currentTime < endTime);
		// The loop exits before drawing its last step, so the clock is snapped full.
		clockFill.fillAmount = 1f;

		if(BoardManager.Instance.currentBoard == BoardManager.Board.continueFromCheckpoint)//just plan B : in case user clicks "restart level" some ms before time is up, we do not show "GameOverBoard"
		{
			GameOverBoard.Instance.Show();
		}
	}

	/// <summary>
	/// With an interval of 3, counts 1, 4 and 7 show the video button and other counts the OK
	/// button; a count of 0 gives (0-1)%3 = -1 in C#, so the OK button.
	/// </summary>
	void UpdateBoard()
	{
		//ok or reward
		if(showCounter == 1 || (showCounter-1)%ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_VIDEOAD_INTERWAL == 0)
		{
			okButtonObj.SetActive(false);
			videoAdButtonObj.SetActive(true);
		}
		else
		{
			okButtonObj.SetActive(true);
			videoAdButtonObj.SetActive(false);
		}
		
		//crowns
		if(PerfectTimeManager.Instance.crownFill[0].fillAmount < 0.2f)
		{
			// Under a fifth full, the crowns and warning stay hidden; otherwise each crownFill[i]
			// copies PerfectTimeManager's matching fill, so that array needs at least as many
			// entries.
			loseCrownsTxtObj.SetActive(false);

			for(int i=0;i<crowns.Length;i++)
			{
				crowns[i].SetActive(false);
			}
		}
		else
		{
			loseCrownsTxtObj.SetActive(true);

			for(int i=0;i<crowns.Length;i++)
			{
				crowns[i].SetActive(true);
			}

			for(int i=0;i<crownFill.Length;i++)
			{
				crownFill[i].fillAmount = PerfectTimeManager.Instance.crownFill[i].fillAmount;
			}
		}
	}
	
	public void BackButton()
	{
		GameManager.Instance.continueGame = false;
		GameTimer.Instance.startStep = 0;
		SoundManager.Instance.Play(SoundManager.Sound.buttonDown);
		StopCoroutine("Timer");
		GameOverBoard.Instance.Show();

	}
	
	public void OkButton()
	{
		SoundManager.Instance.Play(SoundManager.Sound.buttonDown);
		StopCoroutine("Timer");
		if(EnergyManager.Instance.HasEnergy())
		{
			HideBoardAndContinueGame();
		}
		else
		{
			clockFill.fillAmount = 0f;
			// This flag makes the later HideBoardAndContinueGame continue directly, skipping the
			// crown animation.
			restartLeveAfterEnergyPanelClose = true;
			GameManager.Instance.ShowEnergyPanel(true);
		}

	}

	public void ShowVideoButton()
	{
		SoundManager.Instance.Play(SoundManager.Sound.buttonDown);
		// The click sound plays even while blocked; blockInput stops a second video request until
		// a success or fail callback clears it.
		if(blockInput)
		{
			return;
		}
		StopCoroutine("Timer");
		PluginsBinding.Instance.ShowVideo(PluginsBinding.BonusType.checkpoint, 0.5f);
		blockInput = true;
	}

	public void VideoWatchedSuccess()
	{
		blockInput = false;
		if(!EnergyManager.Instance.HasEnergy())
		{
			EnergyManager.Instance.CurrentEnergy++;
		}
		HideBoardAndContinueGame();
	}

	public void VideoWatchFailOrCancel()
	{
		blockInput = false;
		// After a failed or cancelled video the countdown restarts from an empty clock, unless it is
		// turned off.
		if(ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC > 0)
		{
			StartCoroutine("Timer");
		}
	}

	public void HideBoardAndContinueGame()
	{
		BoardManager.Instance.blockBackButton = true;
		BoardManager.Instance.boards[(int)BoardManager.Board.continueFromCheckpoint].HideControls();
		if(!restartLeveAfterEnergyPanelClose && loseCrownsTxtObj.activeSelf)
		{
			StopCoroutine("HideAnim");
			StartCoroutine("HideAnim");
		}
		else
		{
			GameManager.Instance.GameContinueCurrentLevel();
			BoardManager.Instance.blockBackButton = false;
		}
		// The flag is read above before it is cleared, so the next board goes back to the animated
		// path.
		if (restartLeveAfterEnergyPanelClose)
		{
			restartLeveAfterEnergyPanelClose = false;
		}
	}
	IEnumerator HideAnim()
	{
		// Drains crowns from last to first at three fill units per scaled second, about 0.3 s for
		// a full one, and only then continues the level and frees the back button.
		for(int i=crownFill.Length-1;i>=0;i--)
		{
			while(crownFill[i].fillAmount>0.1f)
			{
				crownFill[i].fillAmount -= Time.deltaTime*3f;
				yield return null;
			}
			crownFill[i].fillAmount = 0f;
		}
		GameManager.Instance.GameContinueCurrentLevel();
		BoardManager.Instance.blockBackButton = false;
	}
}
