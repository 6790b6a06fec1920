/*
 * Builds a fresh level scene. One Managers object carries every manager and controller, and four
 * boards go into BoardManager.boards at their Board index. The scene also holds the continue
 * board's clock, buttons and crowns, the coin pick-up effect, three coins and the ball. Wait and
 * Fail then drive it. Wait runs whole frames of fixed length, and Fail places the ball on a brick
 * at a progress before reporting the loss to GameManager. Building a Scene first destroys the
 * previous one's objects, so only the latest Scene's fields point at live objects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene's part, which the Unity editor does for the game: the level's objects, made of the
/// game's classes and wired as the scene wires them, with blank placeholders for the art.
/// </summary>
public class Scene
{
	/// <summary>
	/// Each frame advances game time by exactly FrameTime, about 0.033 seconds, regardless of real
	/// elapsed time.
	/// </summary>
	public const int FramesPerSecond = 30;
	public const float FrameTime = 1f / FramesPerSecond;

	public readonly ContinueFromCheckpointController continueBoard;
	public readonly UIBoard continueBoardRoot;
	public readonly GameObject backButtonObj;
	public readonly CoinPickUp pickUp;
	public readonly Coin[] coins = new Coin[3];
	public readonly Collider ball;

	public Scene(int checkpointBrick, int energy, float pickUpAnimationLength)
	{
		// Must come first: it destroys the old scene's objects and clears held keys, so later
		// lookups and frames see only this scene.
		Engine.NewScene();
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<GameManager>();
		SoundManager sound = managers.AddComponent<SoundManager>();
		sound.audioSource = managers.AddComponent<AudioSource>();
		// The clip order must match SoundManager.Sound, coin then buttonDown, because Play indexes
		// clips by the enum value.
		sound.clips = new AudioClip[] { new AudioClip { name = "coin" }, new AudioClip { name = "buttonDown" } };
		managers.AddComponent<GameOverBoard>();
		// currentLevelInfo comes from a field initializer, so it can be set here before any Awake
		// has run.
		managers.AddComponent<LevelManager>().currentLevelInfo.checkpointBrickID = checkpointBrick;
		managers.AddComponent<GameplayProgressController>();
		managers.AddComponent<PlayerMovingTowards>();
		managers.AddComponent<PerfectTimeManager>().crownFill = Crowns("Crown");
		managers.AddComponent<GameTimer>();
		managers.AddComponent<EnergyManager>().CurrentEnergy = energy;
		managers.AddComponent<PluginsBinding>();
		continueBoard = managers.AddComponent<ContinueFromCheckpointController>();

		BoardManager boardManager = managers.AddComponent<BoardManager>();
		// Twenty slots, so that continueFromCheckpoint, whose value is 19, fits; the slots between
		// 3 and 18 stay null.
		boardManager.boards = new UIBoard[20];
		boardManager.boards[(int)BoardManager.Board.game] = Board("GameBoard", true);
		boardManager.boards[(int)BoardManager.Board.gameOver] = Board("GameOverBoard", false);
		boardManager.boards[(int)BoardManager.Board.energy] = Board("EnergyBoard", false);
		// Also kept in a field, because Tap and State read its controls.
		continueBoardRoot = Board("ContinueFromCheckpointBoard", false);
		boardManager.boards[(int)BoardManager.Board.continueFromCheckpoint] = continueBoardRoot;

		// Under the continue board: the clock, the buttons and the crowns.
		continueBoard.clockFill = new GameObject("Clock").AddComponent<Image>();
		continueBoard.okButtonObj = new GameObject("OkButton");
		continueBoard.videoAdButtonObj = new GameObject("VideoAdButton");
		backButtonObj = new GameObject("BackButton");
		continueBoard.crownFill = Crowns("BoardCrown");
		// crowns holds the GameObjects of the same three Images as crownFill, index for index.
		continueBoard.crowns = new GameObject[continueBoard.crownFill.Length];
		for(int i=0;i<continueBoard.crowns.Length;i++)
		{
			continueBoard.crowns[i] = continueBoard.crownFill[i].gameObject;
		}
		continueBoard.loseCrownsTxtObj = new GameObject("LoseCrownsText");

		GameObject effect = new GameObject("CoinPickUp");
		pickUp = effect.AddComponent<CoinPickUp>();
		pickUp.fbxAnim = effect.AddComponent<Animation>();
		pickUp.fbxAnim.clipLength = pickUpAnimationLength;
		pickUp.glowRend = new GameObject("Glow").AddComponent<SpriteRenderer>();
		pickUp.lookAtTrans = new GameObject("Camera").transform;
		// The point the pick-up effect is given to face.
		pickUp.lookAtTrans.position = new Vector3(0f, 5f, -10f);

		for(int i=0;i<coins.Length;i++)
		{
			coins[i] = new GameObject("Coin").AddComponent<Coin>();
			// Coin i sits at x = i % 2, z = 5(i + 1): (0,0,5), (1,0,10) and (0,0,15).
			coins[i].transform.position = new Vector3(i % 2, 0f, 5f * (i + 1));
		}
		ball = new GameObject("Ball").AddComponent<Collider>();

		// The first frame wakes and starts every behaviour.
		Engine.Frame(FrameTime);
	}

	static UIBoard Board(string name, bool shown)
	{
		UIBoard board = new GameObject(name).AddComponent<UIBoard>();
		board.controls = new GameObject(name + "Controls");
		// Only the game board starts shown; the other boards start inactive until SwitchBoard
		// shows them.
		board.gameObject.SetActive(shown);
		return board;
	}

	static Image[] Crowns(string name)
	{
		// Always three crowns, both for the in-game set and for the continue board's set.
		Image[] fills = new Image[3];
		for(int i=0;i<fills.Length;i++)
		{
			fills[i] = new GameObject(name).AddComponent<Image>();
		}
		return fills;
	}

	/// <summary>
	/// Runs frames for that many seconds.
	/// </summary>
	public void Wait(float seconds)
	{
		// Rounds to whole frames: 0.5 seconds runs 15 frames, and 0.01 seconds (0.3 frames) runs
		// none.
		for(int i=0;i<System.Math.Round(seconds * FramesPerSecond);i++)
		{
			Engine.Frame(FrameTime);
		}
	}

	/// <summary>
	/// The ball falls on that brick at that progress, with the in-game crowns filled as given.
	/// </summary>
	public void Fail(int brick, float percent, params float[] crownFills)
	{
		// A new Brick replaces the current one, with only arrayDepth set.
		PlayerMovingTowards.Instance.currentPlayerBrick = new Brick { arrayDepth = brick };
		GameplayProgressController.Instance.currentProgress = percent;
		// The loop runs over the in-game crowns, so missing values become 0 and values past the
		// third are ignored; Fail(12, 40, 1) fills 1, 0, 0.
		for(int i=0;i<PerfectTimeManager.Instance.crownFill.Length;i++)
		{
			PerfectTimeManager.Instance.crownFill[i].fillAmount = i < crownFills.Length ? crownFills[i] : 0f;
		}
		// Called last, so whatever LevelFailed reads already holds this failure's brick, progress
		// and crowns.
		GameManager.Instance.LevelFailed();
	}
}
