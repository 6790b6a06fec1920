/*
 * Builds one Scene, then turns each non-blank line of standard input into a game action. Do checks
 * the action and carries it out, returning an error text or null. When it returns null, State
 * prints a one-line snapshot of the boards, buttons, crowns, energy, pick-up effect and remaining
 * coins. The static scene field is set once in Main and read by every other method, so Do, Tap and
 * State depend on Main having built it first.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the scene, reading one player action a line from standard
/// input until it ends, and prints the state after each.
/// </summary>
static class Program
{
	/// <summary>
	/// Passed to Scene as the level's checkpoint brick and echoed in the banner line.
	/// </summary>
	const int CheckpointBrick = 10;
	static Scene scene;

	static void Main()
	{
		// Energy 1 pays for one continue, since GameContinueCurrentLevel subtracts one; 0.8 is the
		// pick-up animation's length in seconds.
		scene = new Scene(CheckpointBrick, 1, 0.8f);
		BELNERENInfocCalls.GameShowStart();
		BELNERENInfocCalls.DancingBallPublic();
		Console.WriteLine("checkpoint brick " + CheckpointBrick + "; actions: play, coin, wait SECONDS, fail BRICK PERCENT [CROWN...], win, ok, video, back, watched, skipped, close, escape");
		string line;
		// The loop ends only at end of input, so GameShowClose runs then and no action quits
		// early.
		while((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries makes runs of spaces harmless; a blank line yields no words and
			// prints nothing.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length > 0)
			{
				// On success Do returns null, so the state snapshot is printed instead of an
				// error.
				Console.WriteLine(Do(words) ?? State());
			}
		}
		BELNERENInfocCalls.GameShowClose();
	}

	/// <summary>
	/// Carries out one action; returns what was wrong with it, or null.
	/// </summary>
	static string Do(string[] words)
	{
		ContinueFromCheckpointController board = scene.continueBoard;
		// Every word after the first must parse as an invariant-culture number, so "fail 12 40 1
		// 0.5" gives {12, 40, 1, 0.5}, whatever the machine's locale.
		float[] numbers = new float[words.Length - 1];
		for(int i=0;i<numbers.Length;i++)
		{
			if(!float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
			{
				// One bad argument rejects the whole action before anything runs.
				return "malformed action: " + string.Join(" ", words);
			}
		}
		// This check comes before the argument count is looked at, so "coin 1" off the game board
		// reports the ball, not a malformed action.
		if((words[0] == "coin" || words[0] == "fail" || words[0] == "win") && BoardManager.Instance.currentBoard != BoardManager.Board.game)
		{
			return "the ball is not in play";
		}
		// The key joins the action word and its argument count, so "wait 2" becomes "wait/1"; a
		// wrong count matches no case and falls through.
		switch(words[0] + "/" + numbers.Length)
		{
			case "play/0":
				GameManager.Instance.StartLevel();
				return null;
			case "coin/0":
				// Takes the first coin, in array order, whose object is still active.
				Coin coin = Array.Find(scene.coins, c => c.gameObject.activeSelf);
				if(coin == null)
				{
					return "no coin left";
				}
				// The ball's collider goes in as OnTriggerEnter's argument, as a physics contact
				// would pass it.
				coin.gameObject.SendMessage("OnTriggerEnter", scene.ball);
				return null;
			case "wait/1":
				scene.Wait(numbers[0]);
				return null;
			case "win/0":
				GameManager.Instance.levelWin = true;
				return null;
			case "ok/0":
				return Tap(board.okButtonObj, board.OkButton);
			case "video/0":
				return Tap(board.videoAdButtonObj, board.ShowVideoButton);
			case "back/0":
				return Tap(scene.backButtonObj, board.BackButton);
			case "watched/0":
			case "skipped/0":
				if(!RewardedVideoAds.IsOpen)
				{
					return "no video is open";
				}
				// The word picks the outcome: "watched" closes the video as seen to its end,
				// "skipped" as closed early.
				RewardedVideoAds.Close(words[0] == "watched");
				return null;
			case "close/0":
				if(BoardManager.Instance.currentBoard != BoardManager.Board.energy)
				{
					return "the energy panel is not open";
				}
				GameManager.Instance.ShowEnergyPanel(false);
				return null;
			case "escape/0":
				// Engine.Frame clears held keys at its end, so BoardManager.Update sees exactly
				// one press during the frame below.
				Engine.PressKey(KeyCode.Escape);
				Engine.Frame(Scene.FrameTime);
				return null;
		}
		// The count of 2 to 5 covers the brick, the percent and up to three crown fills; the int
		// cast truncates, so 12.7 becomes brick 12.
		if(words[0] == "fail" && numbers.Length >= 2 && numbers.Length <= 5)
		{
			scene.Fail((int)numbers[0], numbers[1], numbers[2..]);
			return null;
		}
		// A known action word with the wrong argument count is reported as malformed; any other
		// word is reported as unknown.
		if(Array.IndexOf(new[] { "play", "coin", "wait", "fail", "win", "ok", "video", "back", "watched", "skipped", "close", "escape" }, words[0]) >= 0)
		{
			return "malformed action: " + string.Join(" ", words);
		}
		return "unknown action: " + words[0];
	}

	/// <summary>
	/// A tap reaches a button of the continue board only while it is on screen.
	/// </summary>
	static string Tap(GameObject button, Action click)
	{
		// All three must hold: the continue board is current, its controls are shown, and the
		// button itself is active.
		if(BoardManager.Instance.currentBoard != BoardManager.Board.continueFromCheckpoint || !scene.continueBoardRoot.controls.activeSelf || !button.activeSelf)
		{
			return button.name + " is not on screen";
		}
		click();
		return null;
	}

	static string State()
	{
		ContinueFromCheckpointController board = scene.continueBoard;
		string crowns = board.loseCrownsTxtObj.activeSelf ? "on" : "off";
		foreach(UnityEngine.UI.Image fill in board.crownFill)
		{
			crowns += " " + F(fill.fillAmount);
		}
		SpriteRenderer glow = scene.pickUp.glowRend;
		return "board=" + BoardManager.Instance.currentBoard
			+ " buttons=" + (scene.continueBoardRoot.controls.activeSelf ? "on" : "off")
			+ " clock=" + F(board.clockFill.fillAmount)
			+ " ok=" + (board.okButtonObj.activeSelf ? "on" : "off")
			+ " video=" + (board.videoAdButtonObj.activeSelf ? "on" : "off")
			+ " crowns=" + crowns
			+ " energy=" + EnergyManager.Instance.CurrentEnergy
			+ " pickup=" + (scene.pickUp.gameObject.activeSelf ? "on" : "off")
			+ " glow=" + (glow.enabled ? "on" : "off") + " alpha=" + F(glow.color.a) + " scale=" + F(glow.transform.localScale.x)
			+ " coins=" + Array.FindAll(scene.coins, c => c.gameObject.activeSelf).Length;
	}

	/// <summary>
	/// Rounds to two decimals with a dot, so 0.333 prints as 0.33.
	/// </summary>
	static string F(float value)
	{
		return value.ToString("0.00", CultureInfo.InvariantCulture);
	}
}
