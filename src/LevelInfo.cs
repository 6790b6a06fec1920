/// <summary>
/// Data of one level; a checkpointBrickID of 0 means it has no checkpoint.
/// </summary>
[System.Serializable]
public class LevelInfo
{
	public int checkpointBrickID;
}
