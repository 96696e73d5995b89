/*
 * Declares a menu item: the menu it is given at init, and its selection.
 */
namespace MyGUI.Controllers
{
	public interface IItemInterface
	{
		void init(IMenuGUIController menu);
		void select();
		void dispatchSelect();
	}
}
