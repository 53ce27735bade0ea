/*
 * Base for tabbed windows. Tab buttons are the children of btnsPanel, named "btn" plus their
 * index. Clicking a button parses that index and passes it to tablePanel. setSelectIndex slides
 * btnShade to index times the spacing of the first two buttons and swaps the button sprites. The
 * spacing is measured from btns[0] and btns[1], so at least two buttons are required. For example,
 * buttons at x 0 and 120 put tab 2's shade at 240.
 */
using UnityEngine;

public class TablePanelHandler : UIHandler {

	public const string BTN = "btn";
	public Transform btnsPanel;
	public Transform btnShade;
	public TablePanel tablePanel;
	
	protected float btnDistance;
	protected Transform[] btns;
	protected int btnNum;
	
	
	protected override void init() {
		btnNum = btnsPanel.childCount;
		btns = new Transform[btnNum];
		for(int i = 0; i < btnNum; i++) {
			btns[i] = btnsPanel.GetChild(i);
			UIEventListener.Get(btns[i].gameObject).onClick = setSelectIndex;
		}
		btnDistance = btns[1].localPosition.x - btns[0].localPosition.x;
		// Selects the first tab before base.init; subclasses that override setSelectIndex must set
		// up their own state before calling this.
		setSelectIndex(0);
		base.init ();
	}	
	
	public virtual void setSelectIndex(int index) {
		if(btnShade != null){
			btnShade.localPosition = new Vector3(index * btnDistance, 0, 0);
		}
		for(int i = 0; i < btnNum; i++) {
			if(i == index) {
				UITool.setSelectedPngName(btns[i]);
			} else {
				UITool.setUnSelectedPngName(btns[i]);
			}
		}
	}
	
	protected void setSelectIndex(GameObject o){
		string name = o.name;
		int index = int.Parse(name.Substring(BTN.Length, name.Length - BTN.Length));
		tablePanel.setSelectIndex(index);
	}
}
