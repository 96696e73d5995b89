/*
 * Scrolls a horizontal strip of ItemGUI entries so the selected one is in view. Each item's select
 * listener records its index and, if the item lies outside the visible window, tweens the
 * content's local x with iTween, ignoring timescale, just far enough to fit it. NextItem and
 * LastItem step the index with wrap-around, ask the item to select itself through its menu and
 * show only the substrate object at that index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace MyGUI.Controllers{
	public class ScrollViewForItemsGUI : MonoBehaviour{
		
		[SerializeField]
		private RectTransform scrollview;
		[SerializeField]
		private RectTransform content;
		[SerializeField]
		private List<ItemGUI> items;
		[SerializeField]
		private GameObject[] activateSubstrates;

		private float defaultPosX;
		private int curIndex = 0;
		
		/// <summary>
		/// Overwritten from the scroll view rect at the start of every SelectItem before it is
		/// read.
		/// </summary>
		private float width = -99999.984F;
		
		void Awake () {
			Init();
		}

		void Init() {
			foreach (ItemGUI item in items)
			{
				item.AddListenerSelect(SelectItem);
			}
		}

		public void NextItem() {
			curIndex++;
			if(curIndex >= items.Count) {
				curIndex = 0;
			}
			ActivateCurItem();
		}
		
		public void LastItem() {
			curIndex--;
			if(curIndex < 0) {
				curIndex = items.Count-1;
			}
			ActivateCurItem();
		}

		private void ActivateCurItem() {
			HideActivateSubstrates();
			// Selection goes through the item's menu; if the menu accepts it, the select listener
			// runs SelectItem, which recomputes curIndex.
			items[curIndex].selectThisItem();
			// The substrate array may be shorter than items or contain gaps; those indexes show no
			// substrate.
			if(curIndex < activateSubstrates.Length && activateSubstrates[curIndex] != null) {
				activateSubstrates[curIndex].SetActive(true);
			}
		}

		private void HideActivateSubstrates() {
			foreach (var sub in activateSubstrates)
			{
				if(sub != null) {
					sub.SetActive(false);
				}
			}
		}
		
		private void CalculateCurrentIndex(GameObject go) {
			for (int i = 0; i < items.Count; i++)
			{
				if(items[i].gameObject.Equals(go)) {
					curIndex = i;
					break;
				}
			}
		}

		private void SelectItem(GameObject go) {
			CalculateCurrentIndex(go);
			
			width = scrollview.rect.width;
			defaultPosX = -width/2;
			
			float newX = content.localPosition.x;
			float delta = 0;
			
			// Example: viewport width 400 gives defaultPosX -200. With content x -200 this is 0,
			// and for a 100-wide item the right limit is 0+400-100 = 300. An item at x 350 gives
			// delta 50, so content moves to -250. With content x -500 the left limit is 300, and
			// an item at 250 gives delta -50, so content moves to -450.
			float contentDefPosX = Mathf.Abs(defaultPosX-content.localPosition.x);
			float contentDefPosXwithWidth = contentDefPosX + width - go.GetComponent<RectTransform>().rect.width;
			if(go.transform.localPosition.x > contentDefPosXwithWidth) {
				delta = go.transform.localPosition.x - contentDefPosXwithWidth;
				newX -= delta;
				
				iTween.Stop(content.gameObject);
				iTween.MoveTo(content.gameObject,
				              iTween.Hash("x",newX,
				            		      "time",0.25f,
				                	      "islocal", true,
				               		      "ignoretimescale", true));
			} else if(go.transform.localPosition.x < contentDefPosX) {
				delta = go.transform.localPosition.x - contentDefPosX;
				newX -= delta;
				
				iTween.Stop(content.gameObject);
				iTween.MoveTo(content.gameObject,
				              iTween.Hash("x",newX,
				            		      "time",0.25f,
				                 		  "islocal", true,
				               		      "ignoretimescale", true));
			}
		}
	}
}
