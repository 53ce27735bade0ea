/*
 * 选择角色页面本地角色图标点击处理
 * 
 */
using UnityEngine;

public class SelectElement4SelectRole : MonoBehaviour {
	//图标的
	private const string ROLE = "role";
	//阴影名称
	private const string SHADE = "shade";

	public Vector3 targetScale = new Vector3(1.05f, 1.05f, 1);
	
	public  float duration = 0.2f;
	
	public  Vector3 localScale = new Vector3(1, 1, 1);
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get( gameObject).onClick = new UIEventListener.VoidDelegate( clickElement);
	}

	private void clickElement(GameObject o ){
		select();
	}

	/// <summary>
	/// Tweens the clicked icon's parent up to targetScale and hides its shade. Every sibling under
	/// the same table tweens back to localScale with its shade shown. The selection is then
	/// reported.
	/// </summary>
	public void select(bool isFirstSelect = false){
		Transform obj=transform.parent;
		Transform table = obj.parent;

		for (int i=0;i<table.childCount ; i++){

			Transform temp=table.GetChild(i);

			if(temp == obj){

				TweenScale.Begin(temp.gameObject , duration, targetScale ).method=UITweener.Method.EaseInOut ;
				temp.FindChild( SHADE).gameObject.SetActive(false);
                UITool.setSelectedPngName(temp.FindChild("RoleName"));
			}else {

				TweenScale.Begin(temp.gameObject ,duration , localScale ).method=UITweener.Method.EaseInOut ;
				temp.FindChild( SHADE).gameObject.SetActive(true);
                UITool.setUnSelectedPngName(temp.FindChild("RoleName"));
            }
		}
		onclick (obj, isFirstSelect);
	}
	
	public void onclick (Transform item, bool isFirstSelect = false)
	{
		// The index is the text after the role prefix of the item's name; for example, an item
		// named role2 gives 2. Any non-numeric suffix makes int.Parse throw.
		int selectIndex = int.Parse(item.name.Substring(ROLE.Length, item.name.Length - ROLE.Length)) ;
		// The SelectRoleHandler is expected three levels above the item, and isFirstSelect is
		// passed through unchanged.
		item.parent.parent.parent.GetComponent<SelectRoleHandler>().setSelectIndex(selectIndex, isFirstSelect);
	}
}
