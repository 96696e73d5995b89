/*
 * Declares the menu side, which an item hands to itself to be selected.
 */
namespace MyGUI.Controllers
{
	public interface IMenuGUIController
	{
		void selectThisItem(IItemInterface item);
	}
}
