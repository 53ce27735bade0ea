/*
 * Base behaviour for an item slot. initData draws the icon scaled to the slot, the count label,
 * the equipped mark and, for clothing, the filled stone holes. A click on the background selects
 * the slot and opens the shared prop box. The box calls action back with the chosen operation,
 * which the base class sends as a one-item "oper_prop" message. Subclasses override showPropBox,
 * action and selection to change the offered operation and its effect.
 */
using UnityEngine;
using LitJson;
/// <summary>
/// 物品处理类
/// </summary>
public class PropItemHandler : MonoBehaviour {
	/// <summary>
	/// 物品图片默认宽度
	/// </summary>
	public const int PROP_ICON_WIDTH = 282;
	/// <summary>
	/// 物品信息
	/// </summary>
	public PropInfo info;
	/// <summary>
	/// 图片
	/// </summary>
	public UISprite icon;
	/// <summary>
	/// 数量标签
	/// </summary>
	public UILabel num;
	/// <summary>
	/// 背景框
	/// </summary>
	public GameObject box;
	/// <summary>
	/// 选中框
	/// </summary>
	public GameObject boxSelected;
	/// <summary>
	/// 装备图标
	/// </summary>
	public GameObject EquipedIcon;
	/// <summary>
	/// 宝石容器（只有装备存在）
	/// </summary>
	public Transform gemHoles;
	/// <summary>
	/// 当前是否被选择
	/// </summary>
	protected bool isSelected;
	/// <summary>
	/// 对数量为1的物品隐藏还是继续显示
	/// </summary>
    public bool isHideWhenNumIs1 = true;
    public string numPrefix = "x";
	/// <summary>
	/// 是否拥有点击事件
	/// </summary>
	public bool hasClickEvent;
	/// <summary>
	/// Set once Awake has run, so the click hook and ratio are set up only once even when initData
	/// runs before Awake.
	/// </summary>
	private bool mStart;
	
	private float ratio = 1;
	
	void Awake(){
		if(!mStart){
			if(hasClickEvent){
				UIEventListener.Get(box).onClick = BackGroudOnClick;
			}
			// Scales icons relative to a 282-wide slot; e.g. a box scaled to 141 gives a ratio of
			// 0.5.
			ratio = box.transform.localScale.x/PROP_ICON_WIDTH;
			mStart = true;
		}
	}
	
	/// <summary>
	/// 根据信息初始化界面
	/// </summary>
	/// <param name="info">Info.</param>
	public virtual void initData(PropInfo info){
		if(!mStart){
			Awake();
		}
		this.info = info;
		if(this.info == null){
			icon.gameObject.SetActive(false);
			if(null != EquipedIcon){
				EquipedIcon.SetActive(false);
			}
			if(null != num){
				num.gameObject.SetActive(false);
			}
		}else{
			setItemIcon(icon,info.type,ratio);
			setNum(info.count);
			// The equipped mark is switched on or off here, so a reused slot shows the current state.
			if(null != EquipedIcon){
				EquipedIcon.SetActive(this.info.Equals(PropTool.getCurrentCloth()));
			}
			// Stone holes are drawn only for type group 44 other than 4400, and only when the slot
			// has gemHoles. In that case info must be a ClothInfo, or the cast throws.
			if(PropTool.getPropSameType(info.type) == 44 && info.type != 4400 && null != gemHoles){
				ClothInfo c = (ClothInfo)info;
				int count = c.getStoneHoleSize();
				// The three hole objects Item0 to Item2 are shown up to the hole count, and a
				// stone id of -1 leaves that hole's gem icon hidden.
				for(int i=0 ; i<3 ; ++i){
					Transform t = gemHoles.FindChild("Item" + i);
					t.gameObject.SetActive(count > i);
					if(count > i){
						int stoneId = c.stones[i];
						if(stoneId != -1){
							t.FindChild("GemIcon").GetComponent<UISprite>().spriteName = PropTool.getPngUrl(stoneId);
							t.FindChild("GemIcon").gameObject.SetActive(true);
						}else{
							t.FindChild("GemIcon").gameObject.SetActive(false);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// 设置当前物品的数量，默认数量为1时不显示
	/// </summary>
	/// <param name="count">Count.</param>
	public virtual void setNum(int count){
		info.count = count;
		if(null != num){
			num.text = numPrefix + count;
            // With the default settings a count of 1 hides the label; setting isHideWhenNumIs1 to
            // false shows "x1".
            num.gameObject.SetActive(count > 1 || !isHideWhenNumIs1);
		}
	}
	
	public static void setItemIcon(UISprite icon,int propId,float ratio){
		icon.gameObject.SetActive(true);
		icon.spriteName = PropTool.getPngUrl(propId);
		icon.MakePixelPerfect();
		icon.transform.localScale = icon.transform.localScale * ratio;
	}
	
	public virtual void BackGroudOnClick (GameObject btn)
	{
		if(hasClickEvent){
			setSelected();
			if(null != info){
				showPropBox();
			}
		}
	}
	
	public virtual void showPropBox(){
		GameObject propBox = WindowManager.instance.ShowWindow(WindowType.propBox);
		propBox.GetComponent<PropBoxHandler>().initData(this);
	}
	
	/// <summary>
	/// Repeated calls do nothing, so the frame is toggled only when the selected state actually
	/// changes.
	/// </summary>
	public virtual void setSelected(){
		if(isSelected){
			return;
		}else{
			isSelected = true;
		}
		if(null != boxSelected){
			boxSelected.SetActive(isSelected);
		}
	}
	
	public virtual void setUnSelected(){
		if(!isSelected){	
			return;
		}else{
			isSelected = false;
		}
		if(null != boxSelected){	
			boxSelected.SetActive(isSelected);
		}
	}
	
	/// <summary>
	/// 将操作消息发送给服务器
	/// </summary>
	/// <param name="type">Type.</param>
	public virtual void action(PropOperType type){
		WindowManager.instance.HideWindow(WindowType.propBox,0.01f);
		JsonData data = new JsonData();
		data["propOperType"] = (int)type;
		PropInfo[] infos = new PropInfo[1];
		infos[0] = info.toPropInfo();
		data["props"] = JsonMapper.ToJson(infos);
		HMessage.BroadcastMessage("oper_prop",data);
	}
	
}
