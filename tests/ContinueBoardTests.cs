/*
 * Exercises the continue-from-checkpoint board that a fall opens: whether it is offered, which of
 * its OK or video buttons shows, its crowns, and the countdown clock that ends in game over. It
 * also covers the OK, video and back paths that lead back to play. Each test gets a fresh
 * constructor run, which sets a 5 s board time and a video interval of 2, then starts a level with
 * checkpoint brick 10 and 1 energy. Play rebuilds that scene when a test needs other values.
 */
using UnityEngine;
using Xunit;

public class ContinueBoardTests
{
	Scene scene;
	ContinueFromCheckpointController board;

	public ContinueBoardTests()
	{
		ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC = 5;
		ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_VIDEOAD_INTERWAL = 2;
		Play(10, 1);
	}

	void Play(int checkpointBrick, int energy)
	{
		scene = new Scene(checkpointBrick, energy, 0.8f);
		board = scene.continueBoard;
		GameManager.Instance.StartLevel();
	}

	static BoardManager.Board CurrentBoard
	{
		get { return BoardManager.Instance.currentBoard; }
	}

	[Theory]
	[InlineData(10, 10, 99.5f, true)]
	[InlineData(10, 9, 60f, false)]
	[InlineData(0, 12, 60f, false)]
	[InlineData(10, 12, 100f, false)]
	public void FallOffersTheBoardOnlyPastTheCheckpointBelowFullProgress(int checkpointBrick, int brick, float percent, bool offered)
	{
		// A fall at the checkpoint below 100% offers the board. Brick 9 is before checkpoint 10,
		// checkpoint 0 offers none, and 100% progress goes to game over.
		Play(checkpointBrick, 1);
		scene.Fail(brick, percent);
		Assert.Equal(offered, board.CanShow());
		Assert.Equal(offered ? BoardManager.Board.continueFromCheckpoint : BoardManager.Board.gameOver, CurrentBoard);
	}

	[Fact]
	public void OkOrVideoFollowsTheContinuesInARowUntilAFreshStart()
	{
		EnergyManager.Instance.CurrentEnergy = 10;
		// With an interval of 2, the continues in a row alternate OK, video, OK, video.
		foreach(bool video in new[] { false, true, false, true })
		{
			scene.Fail(12, 60f);
			Assert.Equal(video, board.videoAdButtonObj.activeSelf);
			Assert.Equal(!video, board.okButtonObj.activeSelf);
			GameManager.Instance.GameContinueCurrentLevel();
		}
		// A fall before the checkpoint ends the attempt; play starts a fresh one.
		scene.Fail(5, 60f);
		GameManager.Instance.StartLevel();
		scene.Fail(12, 60f);
		Assert.True(board.okButtonObj.activeSelf);
	}

	[Fact]
	public void CrownsShowWithTheGameFillsOrHideUnderAFifth()
	{
		scene.Fail(12, 60f, 0.9f, 0.5f, 0.3f);
		Assert.True(board.loseCrownsTxtObj.activeSelf);
		Assert.All(board.crowns, crown => Assert.True(crown.activeSelf));
		Assert.Equal(new[] { 0.9f, 0.5f, 0.3f }, System.Array.ConvertAll(board.crownFill, fill => fill.fillAmount));

		board.BackButton();
		GameManager.Instance.StartLevel();
		// With the best fill at 0.1, below 0.2, the crowns and their text stay hidden.
		scene.Fail(12, 60f, 0.1f, 0f, 0f);
		Assert.False(board.loseCrownsTxtObj.activeSelf);
		Assert.All(board.crowns, crown => Assert.False(crown.activeSelf));
	}

	[Fact]
	public void CountdownFillsTheClockThenOpensGameOverOnlyFromThisBoard()
	{
		scene.Fail(12, 60f);
		scene.Wait(2.5f);
		// The clock fills over the 5 s board time, so 2.5 s gives 0.5, and 5.1 s in total passes
		// the end and opens game over.
		Assert.Equal(0.5, board.clockFill.fillAmount, 0.05);
		Assert.Equal(BoardManager.Board.continueFromCheckpoint, CurrentBoard);
		scene.Wait(2.6f);
		Assert.Equal(BoardManager.Board.gameOver, CurrentBoard);

		GameManager.Instance.StartLevel();
		scene.Fail(12, 60f);
		scene.Wait(4f);
		// Restarting 4 s into the countdown leaves the board; when its 5 s end passes 1 s later,
		// the game board must stay.
		GameManager.Instance.StartLevel();
		scene.Wait(2f);
		Assert.Equal(BoardManager.Board.game, CurrentBoard);
	}

	[Fact]
	public void NoCountdownWhenItsTimeIsZero()
	{
		ParametersFromConfig.GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC = 0;
		scene.Fail(12, 60f);
		scene.Wait(6f);
		Assert.Equal(0f, board.clockFill.fillAmount);
		Assert.Equal(BoardManager.Board.continueFromCheckpoint, CurrentBoard);

		// Nor after a cancelled video.
		GameManager.Instance.GameContinueCurrentLevel();
		scene.Fail(12, 60f);
		board.ShowVideoButton();
		scene.Wait(0.6f);
		RewardedVideoAds.Close(false);
		scene.Wait(1f);
		Assert.Equal(0f, board.clockFill.fillAmount);
		Assert.Equal(BoardManager.Board.continueFromCheckpoint, CurrentBoard);
	}

	[Fact]
	public void BackKeyOnTheBoardIsItsBackButton()
	{
		GameManager.Instance.GameContinueCurrentLevel();
		GameTimer.Instance.startStep = 40;
		scene.Fail(12, 60f);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame(Scene.FrameTime);
		Assert.Equal(BoardManager.Board.gameOver, CurrentBoard);
		Assert.False(GameManager.Instance.continueGame);
		Assert.Equal(0, GameTimer.Instance.startStep);
	}

	[Fact]
	public void OkWithEnergyDrainsTheCrownsLastToFirstThenContinues()
	{
		scene.Fail(12, 60f, 1f, 0.5f, 0.3f);
		board.OkButton();
		Assert.False(scene.continueBoardRoot.controls.activeSelf);
		scene.Wait(0.1f);
		Assert.Equal(1f, board.crownFill[0].fillAmount);
		// After 0.1 s the last crown is empty, the middle one is partly drained and the first is
		// untouched, so the drain runs last to first.
		Assert.InRange(board.crownFill[1].fillAmount, 0.1f, 0.49f);
		Assert.Equal(0f, board.crownFill[2].fillAmount);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame(Scene.FrameTime);
		Assert.Equal(BoardManager.Board.continueFromCheckpoint, CurrentBoard);

		scene.Wait(1f);
		Assert.Equal(new[] { 0f, 0f, 0f }, System.Array.ConvertAll(board.crownFill, fill => fill.fillAmount));
		Assert.Equal(BoardManager.Board.game, CurrentBoard);
		Assert.True(GameManager.Instance.continueGame);
		// The continue spent the single energy, and the back button is unblocked again.
		Assert.Equal(0, EnergyManager.Instance.CurrentEnergy);
		Assert.False(BoardManager.Instance.blockBackButton);
	}

	[Fact]
	public void OkWithoutEnergyOpensTheEnergyPanelWhoseCloseContinuesOnlyWithEnergy()
	{
		Play(10, 0);
		scene.Fail(12, 60f, 1f, 1f, 1f);
		// Waiting 1 s first lets the clock run, so the 0 after OK shows that opening the energy
		// panel stopped and reset it.
		scene.Wait(1f);
		board.OkButton();
		Assert.Equal(BoardManager.Board.energy, CurrentBoard);
		Assert.Equal(0f, board.clockFill.fillAmount);

		// Closing the panel with no energy returns to the board, whose clock stays at 0 even after
		// 6 s.
		GameManager.Instance.ShowEnergyPanel(false);
		scene.Wait(6f);
		Assert.Equal(BoardManager.Board.continueFromCheckpoint, CurrentBoard);
		Assert.Equal(0f, board.clockFill.fillAmount);
		// A later video continue drains the crowns again.
		Assert.False(board.restartLeveAfterEnergyPanelClose);

		board.OkButton();
		EnergyManager.Instance.CurrentEnergy = 1;
		GameManager.Instance.ShowEnergyPanel(false);
		Assert.Equal(BoardManager.Board.game, CurrentBoard);
		Assert.Equal(0, EnergyManager.Instance.CurrentEnergy);
		// Continuing through the energy panel spends the energy but leaves every crown at 1,
		// unlike the OK drain.
		Assert.All(board.crownFill, fill => Assert.Equal(1f, fill.fillAmount));
	}

	[Fact]
	public void VideoIgnoresASecondTapAndContinuesOnlyWhenWatched()
	{
		scene.Fail(12, 60f);
		GameManager.Instance.GameContinueCurrentLevel();
		scene.Fail(12, 60f);
		Assert.True(board.videoAdButtonObj.activeSelf);

		board.ShowVideoButton();
		scene.Wait(0.6f);
		Assert.True(RewardedVideoAds.IsOpen);
		board.ShowVideoButton();
		RewardedVideoAds.Close(false);
		scene.Wait(1f);
		Assert.False(RewardedVideoAds.IsOpen);
		// 0.2 is 1 s of the 5 s clock, the second waited after the cancelled ad; the 0.6 s the ad
		// was open does not count.
		Assert.Equal(0.2, board.clockFill.fillAmount, 0.05);

		board.ShowVideoButton();
		scene.Wait(0.6f);
		RewardedVideoAds.Close(true);
		Assert.Equal(BoardManager.Board.game, CurrentBoard);
		// A watched video returns to play, and energy still drops from 1 to 0.
		Assert.Equal(0, EnergyManager.Instance.CurrentEnergy);
	}
}
