/*
 * A tab tied to an ItemGUI and a Button on the same GameObject; selecting the item or clicking the
 * button opens it. Opening asks the manager to close every other tab first, then shows this tab's
 * content and substrate. Without a manager from SetManager, opening does nothing.
 */
using UnityEngine;
using Utils.Delegates;
using UnityEngine.UI;

namespace MyGUI.Controllers{
	public class TabItemGUI : MonoBehaviour {

		[SerializeField]
		private GameObject content;

		private TabItemGUIManager tabItemGUIManager;

		[SerializeField]
		private GameObject activateSubstrate;

		void Awake () {
			// Needs both ItemGUI and Button on this GameObject; if either is missing, GetComponent
			// returns null and this line throws.
			GetComponent<ItemGUI>().AddListenerSelect(SelectItemGUI);
			GetComponent<Button>().onClick.AddListener(OpenThisTab);
		}

		private void SelectItemGUI(GameObject go) {
			OpenThisTab();
		}

		public void SetManager(TabItemGUIManager tabItemGUIManager) {
			this.tabItemGUIManager = tabItemGUIManager;
		}

		internal void OpenThisTab() {
			if(tabItemGUIManager == null) {
				return;
			}
			tabItemGUIManager.CloseOtherTabs(this);
			content.SetActive(true);
			if(activateSubstrate != null) {
				activateSubstrate.SetActive(true);
			}
		}

		internal void CloseThisTab() {
			content.SetActive(false);
			if(activateSubstrate != null){
				activateSubstrate.SetActive(false);
			}
		}
	}
}
