/// <summary>
/// Marks what moves over the level's grid: the mower and the game elements.
/// </summary>
public interface IGoingObjects
{
}
