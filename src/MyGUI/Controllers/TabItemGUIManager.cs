/*
 * Gives each serialized tab a reference back to this manager in Awake, and closes every tab except
 * the one passed in, compared with Equals.
 */
using UnityEngine;

namespace MyGUI.Controllers{
	public class TabItemGUIManager : MonoBehaviour {

		[SerializeField]
		private TabItemGUI[] tabs;

		void Awake () {
			InitTabs();
		}

		private void InitTabs() {
			foreach (TabItemGUI tab in tabs)
			{
				tab.SetManager(this);
			}
		}

		public void CloseOtherTabs(TabItemGUI tabItemGUI) {
			foreach (TabItemGUI tab in tabs)
			{
				if(!tab.Equals(tabItemGUI)) {
					tab.CloseThisTab();
				}
			}
		}
	}
}
