/*
 * Keeps a static list of registered menus in registration order and treats only the last one as
 * unblocked, so input reaches just the menu enabled most recently.
 */
using System.Collections.Generic;

namespace MyGUI.Controllers {
	public class ManagerMenusController {
		
		private static List<MenuGUI> MenusController = new List<MenuGUI>();
		
		public static void Register(MenuGUI menuGUIController) {
			// Adds without a duplicate check; Unregister then removes only the first copy.
			MenusController.Add(menuGUIController);
		}
		
		public static void Unregister(MenuGUI menuGUIController) {
			if(MenusController.Contains(menuGUIController)) {
				MenusController.Remove(menuGUIController);
			}
		}
		
		/// <summary>
		/// A menu not in the list is blocked. Example: with [A, B], B is unblocked and A blocked;
		/// once B unregisters, A becomes the last entry and is unblocked.
		/// </summary>
		public static bool IsMenuBlock(MenuGUI curMenu) {
			if(!MenusController.Contains(curMenu)) {
				return true;
			}
			if(MenusController[MenusController.Count-1].Equals(curMenu)) {
				return false;
			}
			return true;
		}
	}
}
