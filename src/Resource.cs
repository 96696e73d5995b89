/// <summary>
/// Grid element with no behaviour beyond the registration IGameElement gives it.
/// </summary>
public class Resource : IGameElement
{
}
