/// <summary>
/// Settings of the game's config, with their defaults.
/// </summary>
public static class ParametersFromConfig
{
	// Seconds the continue board counts down; 0 or less turns the countdown off.
	public static int GAME_CONTINUE_FROM_CHECKPOINT_BOARD_TIME_IN_SEC = 5;
	// The continue board offers the video at the first continue in a row and every this many after.
	public static int GAME_CONTINUE_FROM_CHECKPOINT_VIDEOAD_INTERWAL = 2;
}
