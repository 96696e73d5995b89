/// <summary>
/// Marks a tile shown on a page of a PageViewer.
/// </summary>
public interface ItemIPageinfo
{
}
