/// <summary>
/// A brick of the level's path; arrayDepth is its place along the path.
/// </summary>
[System.Serializable]
public class Brick
{
	public int arrayDepth;
}
