/*
 * Relays NGUI press and drag events to the UIDraggablePanel on each child of a TablePanel. The
 * first movement of a gesture locks it to one axis: a horizontal drag moves every panel together,
 * a vertical one moves only the selected panel. init must run before any press arrives, either
 * from Start when tablePanel is assigned in the inspector or from a caller.
 */
using System;
using UnityEngine;

public class MultiDraggablePanel : MonoBehaviour
{
		public TablePanel tablePanel;
		public bool allowHorizontalDrag = true;

		private Vector2 mLastPos;
		private UIDraggablePanel[] dragPanels;

		public MultiDraggablePanel ()
		{
				
		}
	
		// Use this for initialization
		void Start ()
		{
				if (tablePanel != null) {
						init (tablePanel);
				}
		}

		public void init (TablePanel tablePanel)
		{
				this.tablePanel = tablePanel;
				int count = tablePanel.transform.childCount;
				// Indexed by child order; a child without a UIDraggablePanel leaves a null slot.
				dragPanels = new UIDraggablePanel[count];
				for (int i=0; i<count; i++) {
						dragPanels [i] = tablePanel.transform.GetChild (i).GetComponent<UIDraggablePanel> ();		
				}
		}

		public void init (TablePanel tablePanel, bool allowHorizontalDrag)
		{
				init (tablePanel);
				this.allowHorizontalDrag = allowHorizontalDrag;
		}

		void OnPress (bool pressed)
		{
				tablePanel.Press (pressed);
				if (pressed) {
						// Baseline for deciding the axis of this gesture.
						mLastPos = UICamera.currentTouch.totalDelta;
						foreach (UIDraggablePanel panel in dragPanels) {
								panel.restrictWithinPanel = false;
						}
				}
				foreach (UIDraggablePanel panel in dragPanels) {
						if (enabled && NGUITools.GetActive (gameObject)) {
								panel.Press (pressed);
						}
				}
		}

		public void OnDrag ()
		{
				if (enabled && NGUITools.GetActive (gameObject)) {
						if (tablePanel.dragStart) {
								if (tablePanel.isVerticalDrag ()) {
										dragPanels [tablePanel.getSelectIndex ()].Drag ();
								} else {
										foreach (UIDraggablePanel panel in dragPanels) {
												panel.Drag ();
										}
								}
						} else {
								Vector2 currentTouch = UICamera.currentTouch.totalDelta;
								Vector2 delta = currentTouch - mLastPos;
								int deltaX = (int)Math.Abs (delta.x);
								int deltaY = (int)Math.Abs (delta.y);
								// Components are truncated to int, so at least one whole unit of
								// movement is needed. For example, delta (12.7, -3.2) gives 12 and
								// 3, a horizontal drag when allowed.
								if (deltaX + deltaY > 0) {
										tablePanel.dragStart = true;
										if (deltaX > deltaY && allowHorizontalDrag) {
												foreach (UIDraggablePanel panel in dragPanels) {
														panel.scale.Set (1, 0, 0);
														panel.Drag ();
												}
												tablePanel.setVerticalDrag (false);
										} else {
												tablePanel.setVerticalDrag (true);
												dragPanels [tablePanel.getSelectIndex ()].scale.Set (0, 1, 0);
												// Only content that fits is kept within the panel;
												// taller content stays unrestricted from the press.
												if (!tablePanel.checkTableItemsHightIsOverPanelHight ()) {
														dragPanels [tablePanel.getSelectIndex ()].restrictWithinPanel = true;
												}  
												dragPanels [tablePanel.getSelectIndex ()].Drag ();
										}
								}
						}
				}
		}
}
