/*
 * Popup shown the first time a good is obtained: it fills its labels from PropTool and plays a
 * prop-collect effect when it closes. initData must run before close, because closeEffect reads
 * the stored goodsType and the prop icon.
 */
using UnityEngine;
using System.Collections;

public class FirstGetPropHandler : UIHandler {

	//道具
	public UILabel propName;
	public UILabel propertyDesc;
	public UILabel propertyName;
	public UISprite title;
	public PropItemHandler prop;

	private GoodsType goodsType;

	bool isClose;

	public void initData(GoodsType goodsType){
		// Goods whose same-type is PROP get the prop title; every other type gets the monster
		// title.
		if (PropTool.getGoodSameType ((int)goodsType) == (int)GoodsSameType.PROP) {
			  title.spriteName = "FirstProp";
		}else{
			title.spriteName = "FirstMonster";
		}
		propName.text = PropTool.getGoodName (goodsType);
		propertyDesc.text = PropTool.getGoodDesc((int)goodsType);
		propertyName.text = LanguageResources.get("PROPERTY_NAME_LABEL" );
		// The preview item always shows a count of 1.
		prop.initData (new PropInfo ((int)goodsType, 1));
		this.goodsType = goodsType;
	}



	public override void close ()
	{
		// The flag makes only the first close start the effect, so repeated clicks do not add the
		// prop twice.
		if (!isClose) {
			WindowManager.instance.StartCoroutine (closeEffect ());
			isClose = true;
		}

	}

	/// <summary>
	/// This method has no yield statements, so its body runs immediately when called and
	/// StartCoroutine runs only the enumerator returned by yieldClose.
	/// </summary>
	IEnumerator closeEffect(){
		if (PropTool.getGoodSameType ((int)goodsType) == (int)GoodsSameType.PROP) {
			// For props, opens the senceBottom window and starts its AddProp animation from this
			// popup's icon transform.
			WindowManager.instance.StartCoroutine (WindowManager.instance.CreatWindow(WindowType.senceBottom, 0f).GetComponent<SceneForUiHandler>().AddProp(prop.icon.transform, goodsType, false));
		}
		return yieldClose (0.2f);
	}

}
