/*
 * A menu entry that switches between selected and unselected skin objects and tells listeners when
 * it changes. Button clicks and pointer hover both go through the owning menu's selectThisItem,
 * and the menu calls select or unselect back, so the item does not mark itself selected on input.
 * Hover is ignored when flagged, on mobile, while the cursor is hidden, and for ten frames after
 * each enable. On mobile the unselected skins are shown whatever the state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Utils.Delegates;
using Controls;

namespace MyGUI.Controllers{
	public class ItemGUI : MonoBehaviour, IItemInterface, IPointerEnterHandler {

		[SerializeField]
		private GameObject SelectedSkin;
		[SerializeField]
		private GameObject UnselectedSkin;
		[SerializeField]
		private bool ignorePointerEnter;
		[SerializeField]
		private GameObject[] AdditionalSelectedSkin;
		[SerializeField]
		private GameObject[] AdditionalUnselectedSkin;

		private bool _selected;
		/// <summary>
		/// The setter reapplies the skins on every assignment, even when the value does not change.
		/// </summary>
		private bool selected
		{
			get{
				return _selected;
			}
			set{
				_selected = value;
				setSkin(_selected);
			}
		}

		private IMenuGUIController menuGUI;
		private CallbackGO selectListeners;
		private CallbackGO unselectListeners;
		/// <summary>
		/// Starts true, so hover does nothing until UnblockPointerEnter has finished; OnDisable
		/// sets it back to true for the next enable.
		/// </summary>
		private bool blockOnPointerEnter = true;

		void Awake () {
			addEvents();
			// Cached once and reused for each yield in UnblockPointerEnter; Awake runs before the
			// first OnEnable, so it is set before the coroutine starts.
			waitForEndOfFrame = new WaitForEndOfFrame();
		}
		
		private WaitForEndOfFrame waitForEndOfFrame;
		private void OnDisable(){
			blockOnPointerEnter = true;
		}
		
		private void OnDestroy() {
			selectListeners   = null;
			unselectListeners = null;
		}
		
		private void OnEnable() {
			StartCoroutine(UnblockPointerEnter());
		}
		
		/// <summary>
		/// Hover selection is allowed only after ten end-of-frame yields, so hover events in the
		/// frames right after enabling are ignored.
		/// </summary>
		IEnumerator UnblockPointerEnter(){
			for (byte i = 0; i < 10; i++) {
				yield return waitForEndOfFrame;
			}
			blockOnPointerEnter = false;
		}

		public void setSelectedSkin(GameObject skin){
			SelectedSkin = skin;
		}

		public void setUnselectedSkin(GameObject skin){
			UnselectedSkin = skin;
		}

		public void init(IMenuGUIController menuGUI){
			this.menuGUI = menuGUI;
		}

		public void OnPointerEnter (PointerEventData eventData){
			if(ignorePointerEnter || StateItemForPlatform.IsMobile() || blockOnPointerEnter || !Cursor.visible){
				return;
			}
			// Hovering an item that is already selected does not go back through the menu.
			if(!selected){
				selectThisItem();
			}
		}
		
		public void addEvents(){
			Button btn = this.GetComponent<Button>();
			if(btn!=null) {
				// The click goes through the menu rather than calling select, so the menu can
				// unselect the others and move its cursor.
				btn.onClick.AddListener(selectThisItem);
			}
		}
		/// <summary>
		/// Until init has given a menu, this does nothing.
		/// </summary>
		public void selectThisItem(){
			if(menuGUI != null){
				menuGUI.selectThisItem(this);
			}
		}
		public void select(){
			selected = true;
			if(selectListeners != null) {
				selectListeners(this.gameObject);
			}
		}
		public void unselect(){
			selected = false;
			if(unselectListeners != null) {
				unselectListeners(this.gameObject);
			}
		}
		public void ActivateSelectedSkin(){
			SelectedSkin.SetActive(true);
		}
		public void DeactivateSelectedSkin(){
			SelectedSkin.SetActive(false);
		}

		private void setSkin(bool showSelect){
			// On mobile, showSelect is ignored: selected skins are hidden and unselected skins
			// shown. Extra skins are only changed when their main skin is set.
			if(StateItemForPlatform.IsMobile()) {
				if(SelectedSkin != null) {
					SelectedSkin.SetActive(false);
					if(AdditionalSelectedSkin != null && AdditionalSelectedSkin.Length>0) {
						foreach (GameObject skin in AdditionalSelectedSkin)
						{
							skin.SetActive(false);
						}
					}
				}
				if(UnselectedSkin != null) {
					UnselectedSkin.SetActive(true);
					if(AdditionalUnselectedSkin != null && AdditionalUnselectedSkin.Length>0) {
						foreach (GameObject skin in AdditionalUnselectedSkin)
						{
							skin.SetActive(true);
						}
					}
				}
				return;
			}

			if(SelectedSkin != null) {
				SelectedSkin.SetActive(showSelect);
				if(AdditionalSelectedSkin != null && AdditionalSelectedSkin.Length>0) {
					foreach (GameObject skin in AdditionalSelectedSkin)
					{
						skin.SetActive(showSelect);
					}
				}
			}
			if(UnselectedSkin != null) {
				UnselectedSkin.SetActive(!showSelect);
				if(AdditionalUnselectedSkin != null && AdditionalUnselectedSkin.Length>0) {
					foreach (GameObject skin in AdditionalUnselectedSkin)
					{
						skin.SetActive(!showSelect);
					}
				}
			}
		}

		public bool isSelected(){
			return selected;
		}

		/// <summary>
		/// Only an interactable Button is invoked, which runs selectThisItem through the listener
		/// from addEvents plus any other onClick listeners.
		/// </summary>
		public void dispatchSelect () {
			Button btn = this.GetComponent<Button>();
			if(btn!=null && btn.interactable) {
				btn.onClick.Invoke();
			}
		}



		/// <summary>
		/// Delegates combine with +=, so a listener added twice runs twice; OnDestroy drops all of
		/// them.
		/// </summary>
		public void AddListenerSelect(CallbackGO listener) {
			selectListeners += listener;
		}
		
		public void AddListenerUnselect(CallbackGO listener) {
			unselectListeners += listener;
		}
	}
}
