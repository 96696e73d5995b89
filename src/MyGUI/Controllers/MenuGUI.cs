/*
 * Row-and-column keyboard navigation over rows of ItemGUI entries. Enabling registers the menu
 * with ManagerMenusController, selects the start item and subscribes to up, bottom, left, right
 * and use commands from ControlManager; disabling undoes the registration and the subscriptions.
 * Each action first checks getStateBlock, so only the most recently registered menu reacts. All
 * movement methods share one cursor, currElemtRow and currElemtLine, and selection unselects every
 * item before selecting the one under the cursor.
 */
using UnityEngine;
using Controls;
using System.Collections.Generic;
using UnityEngine.UI;
using Utils.Delegates;

namespace MyGUI.Controllers{
	[System.Serializable]
	public class ListItemsGUI{
		public List<ItemGUI> items = new List<ItemGUI>();
		public bool resetIndexInLine;
		public bool resetIndexInCurrentLine;
		public bool skipLine;
		public bool isRememberLine;
		public int indexRemeberElement;
	}
	
	public class MenuGUI : MonoBehaviour, IMenuGUIController {

		[SerializeField]
		private ItemGUI startItem;

		/// <summary>
		/// Copy of the inspector start item taken in Awake; OnEnable puts it back if setStartItem
		/// has since cleared startItem, for example with an item that is not an ItemGUI.
		/// </summary>
		private ItemGUI defaultItem;

		[SerializeField]
		private List<ListItemsGUI> itemsGUI = new List<ListItemsGUI>();

		private RectTransform rectTransform;

		/// <summary>
		/// Current row index; currElemtLine is the column within that row.
		/// </summary>
		private int currElemtRow;
		private int currElemtLine;
		private int numFramePress;

		/// <summary>
		/// Declared but not used.
		/// </summary>
		private readonly int NUM_FRAME_TO_PRESS_BUTTON = 35;
		
		void Awake () {
			if(startItem != null) {
				defaultItem = startItem;
			}
			rectTransform = GetComponent<RectTransform>();
			initElements();
		}

		public int GetLayerIndex() {
			return rectTransform.GetSiblingIndex();
		}

		public void initElements(){
			for (int i = 0; i < itemsGUI.Count; i++) {
				List<ItemGUI> items = itemsGUI[i].items;
				for (int j = 0; j < items.Count; j++) {
					if(items[j] != null) {
						items[j].init(this);
					}
				}
			}
		}

		#region IMenuGUIController implementation

		public void addItem (IItemInterface itemGUI, 
		                     int numRow = 0, 
		                     bool rememberElement = false) {
			// Grows the list only up to the requested row. With Count 2 and numRow 2 one row is
			// added; with numRow 3 none is added and the indexing below throws
			// ArgumentOutOfRangeException.
			if(numRow <= itemsGUI.Count) {
				while(numRow > itemsGUI.Count-1) {
					itemsGUI.Add(new ListItemsGUI());
				}
			}
			itemsGUI[numRow].items.Add(itemGUI as ItemGUI);
			// Each add overwrites the row's remember flag, so the last item added to a row decides
			// it.
			itemsGUI[numRow].isRememberLine = rememberElement;
			
			itemGUI.init(this);
		}

		public void SetResetIndexInCurrentLine(int numRow = 0) {
			itemsGUI[numRow].resetIndexInCurrentLine = true;
		}

		public void setStartItem (IItemInterface itemGUI) {
			startItem = itemGUI as ItemGUI;
		}

		
		void OnEnable () {
			if(startItem == null && defaultItem != null) {
				startItem = defaultItem;
			}
			// Registration comes first because selectThisItem returns early while this menu is not
			// in the registry and therefore blocked.
			registerMenu();
			selectFirstItem();
			registerActions();
		}
		
		private void selectFirstItem() {
			selectThisItem(startItem);
		}


		void OnDisable () {
			unregisterMenu();
			unregisterActions();
		}
		
		/// <summary>
		/// Returns null instead of throwing when the cursor lies outside the rows or past the end
		/// of its row.
		/// </summary>
		private IItemInterface currentItem {
			get{
				if(itemsGUI.Count == 0) {
					return null;
				}
				if(currElemtRow>=itemsGUI.Count || currElemtLine>=itemsGUI[currElemtRow].items.Count) {
					return null;
				}
				return itemsGUI[currElemtRow].items[currElemtLine];
			}
		}

		public void nextElement() {
			nextElement(0);
		}

		
		/// <summary>
		/// Declared but not used.
		/// </summary>
		private int numFrameToNext = 45;

		
		/// <summary>
		/// Moves down one row with wrap-around. numAttempt counts the rows tried: after a skipped
		/// or inactive row it recurses, and with 3 rows it gives up after 4 moves, leaving the
		/// cursor on the last row tried without selecting.
		/// </summary>
		public void nextElement(int numAttempt) {
			if(getStateBlock()) {
				return;
			}
			if(itemsGUI.Count == 0) {
				return;
			}

			// Saves the column of the row being left, for a later return to it.
			bool curStateRemember = itemsGUI[currElemtRow].isRememberLine;
			if(curStateRemember) {
				itemsGUI[currElemtRow].indexRemeberElement = currElemtLine;
			}

			if(itemsGUI[currElemtRow].resetIndexInLine) {
				resetIndexInLine();
			}

			currElemtRow++;
			if(currElemtRow >= itemsGUI.Count) {
				currElemtRow = 0;
			}

			if(itemsGUI[currElemtRow].resetIndexInCurrentLine) {
				resetIndexInLine();
			}

			// The stored column is restored only when moving from a non-remembering row into a
			// remembering one, before the checks, so a hidden or missing stored item is passed by.
			if(!curStateRemember && itemsGUI[currElemtRow].isRememberLine) {
				currElemtLine = itemsGUI[currElemtRow].indexRemeberElement;
			}
			// Moves the column to the nearest active item in the new row before that row is
			// judged.
			searchNeighBoorsInRow();
			if(itemsGUI[currElemtRow].skipLine || !activeElement(currElemtRow, currElemtLine)) {
				if(numAttempt == itemsGUI.Count) {
					return;
				}
				nextElement(++numAttempt);
				return;
			}
			selectCurrentItem();
		}

		public void lastElement() {
			lastElement(0);
		}

		/// <summary>
		/// Same steps as nextElement, moving up a row and wrapping from row 0 to the last row.
		/// </summary>
		public void lastElement(int numAttempt){
			if(getStateBlock()) {
				return;
			}
			if(itemsGUI.Count == 0) {
				return;
			}

			bool curStateRemember = itemsGUI[currElemtRow].isRememberLine;
			if(curStateRemember) {
				itemsGUI[currElemtRow].indexRemeberElement = currElemtLine;
			}

			if(itemsGUI[currElemtRow].resetIndexInLine) {
				resetIndexInLine();
			}

			currElemtRow--;
			if(currElemtRow < 0) {
				currElemtRow = itemsGUI.Count-1;
			}

			if(itemsGUI[currElemtRow].resetIndexInCurrentLine) {
				resetIndexInLine();
			}

			if(!curStateRemember && itemsGUI[currElemtRow].isRememberLine) {
				currElemtLine = itemsGUI[currElemtRow].indexRemeberElement;
			}
			searchNeighBoorsInRow();
			if(itemsGUI[currElemtRow].skipLine || !activeElement(currElemtRow, currElemtLine)) {
				if(numAttempt == itemsGUI.Count) {
					return;
				}
				lastElement(++numAttempt);
				return;
			}

			selectCurrentItem();
		}

		/// <summary>
		/// Keeps the column if its item is active; otherwise scans left from column-1 down to 0,
		/// then right from column+1, and if none is active puts the original column back. Example:
		/// column 3 in a 5-item row where only item 4 is active: 2, 1 and 0 fail, then 4 is chosen.
		/// </summary>
		private void searchNeighBoorsInRow() {
			if(currElemtLine < itemsGUI[currElemtRow].items.Count &&
			   activeElement(currElemtRow, currElemtLine)) {
				return;
			}
			bool changed = false;
			int lastElemtLine = currElemtLine;
			
			currElemtLine--;
			while(currElemtLine >= 0 && !changed) {
				if(activeElement(currElemtRow, currElemtLine)) {
					changed = true;
					break;
				}
				currElemtLine--;
			}
			if(!changed) {
				currElemtLine = lastElemtLine+1;
			}
			while(currElemtLine < itemsGUI[currElemtRow].items.Count && !changed) {
				if(activeElement(currElemtRow, currElemtLine)) {
					changed = true;
					break;
				}
				currElemtLine++;
			}
			if(!changed) {
				currElemtLine = lastElemtLine;
			}
		}
		
		/// <summary>
		/// False for a column past the row end, an empty slot or an item whose GameObject is
		/// inactive in the hierarchy.
		/// </summary>
		private bool activeElement(int currElemtRow, int currElemtLine) {
			if(currElemtLine < itemsGUI[currElemtRow].items.Count && 
			   itemsGUI[currElemtRow].items[currElemtLine] != null &&
			   itemsGUI[currElemtRow].items[currElemtLine].gameObject.activeInHierarchy) {
				return true;
			}
			return false;
		}

		public void rightElement() {
			rightElement(0);
		}

		public void rightElement(int numAttempt) {
			if(getStateBlock()) {
				return;
			}
			if(itemsGUI.Count == 0) {
				return;
			}
			// Rows with zero or one item ignore left and right.
			if(itemsGUI[currElemtRow].items.Count <= 1) {
				return;
			}
			currElemtLine++;
			if(currElemtLine >= itemsGUI[currElemtRow].items.Count) {
				currElemtLine = 0;
			}
			// Passes inactive items; in a 3-item row with none active, tries 0, 1 and 2 recurse,
			// and at numAttempt 3 it moves on to the next row with nextElement.
			if(!activeElement(currElemtRow, currElemtLine)) {
				if(numAttempt == itemsGUI[currElemtRow].items.Count) {
					nextElement();
				} else {
					rightElement(++numAttempt);
				}
				return;
			}
			selectCurrentItem();
		}

		public void leftElement() {
			leftElement(0);
		}

		public void leftElement(int numAttempt) {
			if(getStateBlock()) {
				return;
			}
			if(itemsGUI.Count == 0) {
				return;
			}
			if(itemsGUI[currElemtRow].items.Count <= 1) {
				return;
			}
			currElemtLine--;
			if(currElemtLine < 0) {
				currElemtLine = itemsGUI[currElemtRow].items.Count-1;
			}
			if(!activeElement(currElemtRow, currElemtLine)) {
				if(numAttempt == itemsGUI[currElemtRow].items.Count) {
					nextElement();
				} else {
					leftElement(++numAttempt);
				}
				return;
			}
			selectCurrentItem();
		}

		public void unselectElements() {
			if(getStateBlock()) {
				return;
			}
			for (int i = 0; i < itemsGUI.Count; i++) {
				List<ItemGUI> items = itemsGUI[i].items;
				for (int j = 0; j < items.Count; j++) {
					if(items[j]==null) {
						continue;
					}
					items[j].unselect();
				}
			}
		}

		/// <summary>
		/// Unselecting every item first leaves only the cursor item selected; each item's unselect
		/// listeners fire on every call.
		/// </summary>
		public IItemInterface selectCurrentItem() {
			if(getStateBlock()) {
				return null;
			}
			if(itemsGUI.Count == 0) {
				return null;
			}
			unselectElements();
			IItemInterface item = itemsGUI[currElemtRow].items[currElemtLine];
			item.select();
			
			return item;
		}
		
		public void selectThisItem(IItemInterface itemGUI) {
			if(getStateBlock()) {
				return;
			}
			if(!gameObject.activeInHierarchy) {
				return;
			}
			// break leaves only the inner loop, so if the same item appears in a later row, that
			// later position wins; if it is not found, the cursor stays and the item under it is
			// selected.
			for (int i = 0; i < itemsGUI.Count; i++) {
				for (int j = 0; j < itemsGUI[i].items.Count; j++) {
					if(itemsGUI[i].items[j]==null) {
						continue;
					}
					if(itemsGUI[i].items[j].Equals(itemGUI)) {
						currElemtRow = i;
						currElemtLine = j;
						break;
					}
				}
			}
			selectCurrentItem();
		}
		#endregion

		/// <summary>
		/// up moves to the previous row and bottom to the next.
		/// </summary>
		protected void registerActions (){
			ControlManager.AddListener(ControlManager.CommandType.up,     lastElement);
			ControlManager.AddListener(ControlManager.CommandType.bottom, nextElement);
			ControlManager.AddListener(ControlManager.CommandType.left,   leftElement);
			ControlManager.AddListener(ControlManager.CommandType.right,  rightElement);
			ControlManager.AddListener(ControlManager.CommandType.use,    clickItem);
		}

		protected void unregisterActions (){
			ControlManager.RemoveListener(ControlManager.CommandType.up,     lastElement);
			ControlManager.RemoveListener(ControlManager.CommandType.bottom, nextElement);
			ControlManager.RemoveListener(ControlManager.CommandType.left,   leftElement);
			ControlManager.RemoveListener(ControlManager.CommandType.right,  rightElement);
			ControlManager.RemoveListener(ControlManager.CommandType.use,    clickItem);
		}

		private void clickItem () {
			if(getStateBlock()) {
				return;
			}
			// Reads through currentItem's range checks, so a cursor outside the rows clicks
			// nothing.
			IItemInterface item = currentItem;
			if (item != null){
				item.dispatchSelect();
			}
		}


		public bool getStateBlock()
		{
			return ManagerMenusController.IsMenuBlock(this);
		}

		public void registerMenu()
		{
			ManagerMenusController.Register(this);
		}

		public void unregisterMenu()
		{
			ManagerMenusController.Unregister(this);
		}

		/// <summary>
		/// Only moves the column to 0; it does not select anything.
		/// </summary>
		public void resetIndexInLine() {
			currElemtLine = 0;
		}
	}
}
