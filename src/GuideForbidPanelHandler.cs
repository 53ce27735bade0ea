using UnityEngine;

/// <summary>
/// Guide overlay that covers the screen with a full-size collider, frames one target control,
/// points a finger at it and forwards a click on the frame to that control. It blocks the Esc
/// button from initData until close. The static GUIDE_GO holds the current target and is shared by
/// every instance. With needBackGroud, a copy of the target's parent is placed inside the overlay
/// so it shows above the background; only one copy is kept at a time.
/// </summary>
public class GuideForbidPanelHandler : UIHandler {

	public const int CENTER = 0;

	public const int LEFT_DOWN = 1;

	public const int RIGHT_UP = -1;

	private bool autoClose = true;

	static GameObject GUIDE_GO;

	private UITool.VoidDelegate method;

	private Transform activeItem ;
	
	public void initData(Transform item, UITool.VoidDelegate method, bool needBackGroud = false, bool autoClose = true, int alignX = 0 , int alignY = 0){

		WindowManager.instance.forbiddenEscBtn ();

		this.method = method;
		this.autoClose = autoClose;
		BoxCollider col = transform.GetComponent<BoxCollider>();
		// Sizing the collider to the screen makes it catch clicks everywhere outside the frame.
		col.size = new Vector3 (DataManager.gameInfo.width, DataManager.gameInfo.high, 0);
		transform.FindChild ("BackGroud").gameObject.SetActive (needBackGroud);
		
		Transform selectedFrame = transform.FindChild ("SelectedFrame");
		if (item != null) {
			GUIDE_GO = item.gameObject;
			Vector3 itemPos = UITool.getPosition (item);
			Vector3 itemSize = UITool.multiply (UITool.getScale (item),  item.GetComponent<BoxCollider> () .size);
			selectedFrame.localPosition = new Vector3 (itemPos.x , itemPos.y , -50);
			// Align values move the frame by half the item size: for a 200x80 item, alignX 1 and
			// alignY -1 move it 100 right and 40 down.
			selectedFrame.localPosition = selectedFrame.localPosition + new Vector3 (itemSize.x / 2 * alignX  , itemSize.y / 2 *  alignY);
			// The frame is 10 units larger than the item in width and height.
			selectedFrame.localScale = itemSize + new Vector3 (10 , 10 , 0);
			UIEventListener.Get (selectedFrame.gameObject).onClick = clickGuideBtn;
			UITool.showFinger (FingerHandler.FINGER_CLICK , selectedFrame.localPosition.x, selectedFrame.localPosition.y , false );

			if( needBackGroud ){
				if( activeItem != null ){
					Destroy( activeItem.gameObject);
				}
				// The copied parent sits at z -1. Any UIPanel on the copy is removed, so it draws
				// inside this overlay's panel.
				activeItem = Instantiate(item.parent) as Transform;
				activeItem.parent = transform;
				itemPos = UITool.getPosition (item.parent);
				activeItem.localPosition = new Vector3(itemPos.x , itemPos.y , -1);
				activeItem.localScale = item.parent.localScale;
				if( activeItem.GetComponent<UIPanel>() != null ){
					Destroy( activeItem.GetComponent<UIPanel>());
				}
			}else if( activeItem != null ){
				Destroy( activeItem.gameObject);
			}
		} else {
			GUIDE_GO = null;
			UIEventListener.Get (selectedFrame.gameObject).onClick = null;
			if( activeItem != null ){
				Destroy( activeItem.gameObject);
			}
		}
	}
	
	/// <summary>
	/// After forwarding the click it clears the target and the frame's handler so a second click
	/// does nothing. It then hides the finger, closes if autoClose, and calls the callback last.
	/// </summary>
	void clickGuideBtn(GameObject o) {
		// 直接触发点击事件，传入引导按钮,用于兼容有移动和无移动的确定按钮
		if ( GUIDE_GO != null) {
			if( UIEventListener.Get( GUIDE_GO).onClick != null ){
				UIEventListener.Get( GUIDE_GO).onClick( GUIDE_GO );
			}else{
				// Targets without an UIEventListener click handler are triggered through their
				// ButtonClick component.
				GUIDE_GO.GetComponent<ButtonClick>().onClick();
			}
			GUIDE_GO = null;
			UIEventListener.Get (transform.FindChild ("SelectedFrame").gameObject).onClick = null;
		}
		UITool.hideFinger ();
		if (autoClose) {
			close();
		} 
		if( method != null ){
			method();
		}
	}

	public override  void close ()
	{
		// Releases the Esc block taken in initData before the base close.
		WindowManager.instance.releaseForbiddenEscBtn ();
		base.close ();
	}

	public override bool needWaveEffect() {
		return false;
	}


	protected override void playSound ()
	{
		
	}

}
