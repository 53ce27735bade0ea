/*
 * Shows a pop-up detail box for a tapped item. initData fills the name, description, properties
 * and up to three gem slots. resize then stretches the middle background piece to fit the text,
 * and reposition stacks the labels, aims the arrow and animates the box from the item to its final
 * spot. init must run first, because it caches the label, arrow and box sizes that resize and
 * reposition read. The finish callback waits on showEffectOver, and Update closes the box on a
 * click outside its rectangle unless the guide panel is open.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 物品Box的出现和消失控制器
/// </summary>
public class PropBoxHandler : UIHandler
{
    /// <summary>
    /// 水晶和按钮的间距
    /// </summary>
    private const int GEMS_AND_BTN_GAP=0;
    /// <summary>
    /// 箭头尖尖的长度
    /// </summary>
    private const int ARROW_SEEP_SIZE = 6;
    /// <summary>
    /// Box和src的距离
    /// </summary>
    private const int BOX_AND_SRC_GAP = 80;
    /// <summary>
    ///Box1和Box3高度不变的部分
    /// </summary>
    public Transform Box1 ;
    /// <summary>
    /// Box2 is the middle background piece whose Y scale resize sets so that Box1 and Box3 cap its
    /// top and bottom; Gap is the divider line that reposition places between the name and the
    /// description.
    /// </summary>
    public Transform Box2;
    public Transform Box3;
    public Transform Gap;
    /// <summary>
    /// 白色的箭头
    /// </summary>
    public Transform Arrow;
    /// <summary>
    /// 物品的名称
    /// </summary>
    public UILabel name;
    /// <summary>
    /// 货物的描述
    /// </summary>
    public UILabel desc;
    /// <summary>
    /// 物品的属性
    /// </summary>
    public UILabel properties;
    /// <summary>
    /// 底部的按钮
    /// </summary>
    public Transform Btn;
    /// <summary>
    /// 按钮的位置
    /// </summary>
    public Transform BtnPanel;
    /// <summary>
    /// 水晶的位置
    /// </summary>
    public Transform Gems;
    /// <summary>
    /// 动作的名称，在Btn中
    /// </summary>
    public UILabel ActionName;
    
    //以下是属性---------------------------------------------------BEGIN
    /// <summary>
    /// 指向此弹出框的物品
    /// </summary>

    protected PropItemHandler src;
    /// <summary>
    ///物品的ID，要弹出框的货物
    /// </summary>
    int propId;
    /// <summary>
    /// 动作类型
    /// </summary>
    PropOperType operType;

    //Box的宽度
    float width;
    //Box的高度
    float height;
    /// <summary>
    /// 名称的高度
    /// </summary>
    float nameHeight;

    /// <summary>
    /// box1Height and box3Height are read once in init; box2Height is derived in resize as the
    /// total height minus both.
    /// </summary>
    float box1Height;
    float box2Height;
    float box3Height;
	
	/// <summary>
	/// 属性的高度
	/// </summary>
	float propertiesHeight;

    /// <summary>
    /// 货物desc的 实际高度
    /// </summary>
    float descHeight;

    /// <summary>
    /// 底部按钮的高度
    /// </summary>
    float btnHeight;

    /// <summary>
    /// 货物desc的字体高度
    /// </summary>
    float descFontHeight;
    /// <summary>
    /// 属性的字体的高度
    /// </summary>

	float propertiesFontHeight;
    //UI中的算出来的常量------------------
    /// <summary>
    /// 箭头的宽度
    /// </summary>
    float ARROW_WIDTH;
    /// <summary>
    /// 箭头的高度
    /// </summary>
    float ARROW_HEIGHT;
    /// <summary>
    /// 箭头的偏移量
    /// </summary>
    float ARROW_SFHIT_DISTANCE;
    /// <summary>
    /// 是否有水晶
    /// </summary>
    bool hasGems;
    /// <summary>
    /// 打开动画是否结束
    /// </summary>
    bool showEffectOver = false;
    //UI中的常量-----------------------
    int TOP_GAP=30;//顶部
    /// <summary>
    /// resize sums these gaps into height and reposition walks down from the top with the same
    /// gaps, so changing one value moves the labels and the box size together.
    /// </summary>
    int BOTTOM_GAP=40;//底部
    int NAME_AND_DESC_POSITION_GAP=20;//名称和描述的距离
    int DESC_AND_PROPERTIES_GAP=10;//描述和属性的间距
    int DESC_AND_BTN_GAP=20;//描述和底部的按钮的间距
    //——————————————————————————————————————————————————————————————————————————————————————END

    protected override void init()
    {
        //绑定按钮点击方法
        UIEventListener.Get(Btn.gameObject).onClick = action;
        //初始化参数
        descFontHeight=desc.transform.localScale.y;
		propertiesFontHeight=properties.transform.localScale.y;
        // ARROW_SFHIT_DISTANCE scales 86 by the arrow's half width over its height; reposition
        // subtracts it from the box's horizontal shift to get the arrow's x.
        ARROW_WIDTH = Arrow.localScale.x / 2;
        ARROW_HEIGHT = Arrow.localScale.y;
        ARROW_SFHIT_DISTANCE = 86*ARROW_WIDTH / ARROW_HEIGHT;

        //名称的高度
        nameHeight=name.transform.localScale.y;
        //底部按钮的高度
        btnHeight = Btn.localScale.y-30;

        //Box的宽度
        width = Box1.transform.localScale.x;
        //Box1的高度
        box1Height = Box1.transform.localScale.y;
        //Box3的高度
        box3Height=Box3.transform.localScale.y;
    }

    /// <summary>
    /// Returns false for the base handler's wave-effect check; this box is animated by
    /// showOpenEffect instead.
    /// </summary>
    public override bool needWaveEffect()
    {
        return false;
    }

    /// <summary>
    /// 打开以后的回调方法
    /// </summary>
    /// <param name="initFinishMethod">The init finish method.</param>
    /// <param name="needStopEventFirst">每次打开都需要手动的设置</param>
    public override void registerInitFinishMethod(UITool.VoidDelegate initFinishMethod,bool needStopEventFirst=true)
    {
        // Cleared before registering, so a callback registered for a new opening waits for that
        // opening's animation, because canExcuteInitMethod stays false until showOpenEffect sets
        // the flag again.
        showEffectOver = false;
        base.registerInitFinishMethod(initFinishMethod, needStopEventFirst);
    }

    /// <summary>
    /// 初始化方法 
    /// 选中状态
    /// 可强化状态
    /// 的物品  点击后会触发
    /// 需要根据货物的类型来判断要弹出的按钮
    /// </summary>
    /// <param name="src">Source.</param>
    public void initData(PropItemHandler src)
    {
        // An item whose info equals the player's current clothes gets PropOperType.NULL, which
        // hides the button panel; any other item gets the action mapped from its type.
        if (src != null&&src.info.Equals(DataManager.playerData.clothesType))
        {
            //如果此货物是已经选中的货物，就不需要在弹出“使用”按钮了
            initData(src, PropOperType.NULL);
        }
        else
        {
            initData(src, PropTool.getOperType(src.info.type));
        }
    }



    /// <summary>
    /// 初始化方法2
    /// </summary>
    /// <param name="src">所指向的物体.</param>
    public void initData(PropItemHandler src,PropOperType operType)
    {
        // Passes the default sound, which the three-argument overload takes to mean the button's
        // sound is left as it is.
        initData(src,operType,SoundManager.BUTTON_DEFAULT_AUTIO);
    }
    /// <summary>
    /// 初始化方法3
    /// </summary>
    /// <param name="src">Source.</param>
    /// <param name="type">自定义 按钮的 声音.</param>
    public void initData(PropItemHandler src, PropOperType operType,AudioType type)
    {
        // The box is reused across items, so the item it pointed at before is deselected before
        // the new source replaces it.
        if (this.src != null)
        {
            this.src.setUnSelected();
        }
        
        this.src = src;
        propId = src.info.type;
        this.operType = operType;

        // Cleared first, so an item that is neither cloth nor matched by the type-7 check below
        // shows no properties left over from an earlier item.
        properties.text = string.Empty;
        if (src.info.GetType().Equals(typeof(ClothInfo)))
        {

            //将衣服的属性写上去
            ClothInfo cloth = (ClothInfo)src.info;
            //颜色、属性
            properties.text =PropTool.getClothProperty(cloth);
            //已经设置的水晶的个数
            int stoneNum = cloth.getStoneHoleSize();
            // There are three gem slots under Gems. Slot i is active only when the cloth has more
            // than i stone holes, so two holes show GemItem0 and GemItem1 and hide GemItem2.
            for (int i = 0; i < 3; i++)
            {
                Transform gemItem = transform.FindChild("Gems").FindChild("GemItem" + i);
                gemItem.gameObject.SetActive(stoneNum > i);
                if (stoneNum > i)
                {
                    
                    int stoneType=cloth.stones[i];
                    // A stone value of -1 is an empty hole and is shown as an item with null data;
                    // any other value becomes a PropInfo of that stone type with a count of 1.
                    if (stoneType == -1)
                    {
                        gemItem.FindChild("Item").GetComponent<MaterialItemHandler>().initData(null);
                    }
                    else
                    {
                        gemItem.FindChild("Item").GetComponent<MaterialItemHandler>().initData(new PropInfo(stoneType,1));
                    }
                }
            }

            // The Gems group is shown only for cloth items and hidden for every other type.
            if (Gems != null)
            {
                Gems.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Gems != null)
            {
                Gems.gameObject.SetActive(false);
            }
        }

        // When getGoodSameType returns 7, the properties text is replaced with getPetProperty
        // output joined by newlines, overwriting any cloth text set above.
        if (PropTool.getGoodSameType(src.info.type) == 7)
        {
            properties.text = PropTool.getPetProperty(src.info.type, "\n");
        }
        
        //以上是共同点
        desc.text = PropTool.getGoodDesc(propId);
        name.text = PropTool.getGoodName(propId);



        // The button's sound is changed only for a non-default sound, so the default-sound
        // overloads never touch it.
        if (type != SoundManager.BUTTON_DEFAULT_AUTIO)
        {
            Btn.GetComponent<ButtonClick>().setAutioType(type);
        }

        // hasGems is true only for cloth with at least one stone hole; resize and reposition use
        // it to reserve and place a bottom row even when no button is shown.
        hasGems = false;
        //如果是衣服
        if (src.info.GetType().Equals(typeof(ClothInfo)))
        {
            hasGems = new ClothInfo(src.info).getStoneHoleSize() > 0;//此部分是衣服特有的
        }
        
        //有动作时才设置动作的名称
        if (operType != PropOperType.NULL)
        {
          
            //重写动作的名称
            setActionName(LanguageResources.getEnumLanguage(operType));
        }



        //在设置了动作之后设置按钮的显示状态
        BtnPanel.gameObject.SetActive(operType != PropOperType.NULL);


        //根据内容调整大小
        resize();
        //移动箭头和Box的位置
        reposition();
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public override void refresh(){

    }

    /// <summary>
    /// 调整大小
    /// </summary>
    void resize()
    {
        //计算描述内容有几行
        int descRow = getRowNum(desc.text, (int)desc.relativeSize.x);
		//计算属性有几行
		int propertiesRow=getRowNum(properties.text,(int)properties.relativeSize.x);


        //计算Box的高度
        height = BOTTOM_GAP + TOP_GAP + nameHeight+NAME_AND_DESC_POSITION_GAP;

        // The height is the rows times the font height plus a small extra per line break. With 3
        // rows and a font height of 20, descHeight is 60 + 2*10/20 = 61.
        descHeight=descRow * descFontHeight + (descRow - 1) * 10/descFontHeight;
        height +=descHeight;

		// Properties add their height and gap only when they have at least one row; otherwise
		// propertiesHeight is zeroed, so the button check below and reposition see no properties
		// block.
		if(propertiesRow>0){
			propertiesHeight=propertiesRow*propertiesFontHeight + (propertiesRow-1)*10/propertiesFontHeight;
			height+=DESC_AND_PROPERTIES_GAP+propertiesHeight;
		}else{
			propertiesHeight=0;
		}

        //如果有底部按钮的话
        if (operType != PropOperType.NULL)
        {
            //不仅有按钮还有水晶的话，这样加

            //只有按钮如果按钮的高度大于属性的高度的话就要修正最后的高度
            if (hasGems||needCalPropertiesHight())
            {
                // With gems, or when needCalPropertiesHight is true, a full button row and its gap
                // are added under the text.
                height += DESC_AND_BTN_GAP;
                height += btnHeight;
            }
            else
            {
                
                // Otherwise only the part of the button taller than the properties block is added.
                // For example, a 60-high button with 45 of properties adds 15, and nothing is
                // added when the properties are taller.
                if (btnHeight > propertiesHeight)
                {
                    height +=btnHeight-propertiesHeight;
                }
            }
            
        }
        else//如果没有底部按钮的话
        {
            //但是有水晶的话
            if (hasGems)
            {
                // With no button but with gems, a button-high row is still reserved, because
                // reposition puts Gems where the button would be.
                height += DESC_AND_BTN_GAP;
                height += btnHeight;
            }
							
        }

        // The middle piece takes the height the fixed caps leave, and Box1 and Box3 are pinned to
        // its edges one unit inward. A height of 300 with 40-high caps gives box2Height 220, Box1
        // at y=109 and Box3 at y=-109.
        box2Height = height - box1Height - box3Height;
        Box2.transform.localScale = new Vector3(width, box2Height, 1);
        Box1.transform.localPosition = new Vector3(0, box2Height/ 2-1, 0);
        Box3.transform.localPosition = new Vector3(0, -box2Height/ 2+1, 0);
    }
    /// <summary>
    /// 计算高度时是否需要单独计算按钮的高度
    /// </summary>
    /// <returns><c>true</c>, if cal properties hight was needed, <c>false</c> otherwise.</returns>
    protected virtual bool needCalPropertiesHight(){
        // Subclasses can return false, so that a lone button adds only its excess over the
        // properties height instead of a full row.
        return true;
    }

    /// <summary>
    /// 设置 动作按钮上的名称
    /// </summary>
    /// <param name="name">动作的名称.</param>
    protected virtual void setActionName(string name)
    {
        // Virtual so that subclasses can render the action name another way; it is called only
        // when there is an action.
        ActionName.text = name;
    }

    /// <summary>
    /// 根据一行显示能有多少字来返回一个字符有多少行
    /// </summary>
    /// <returns>The row number.</returns>
    /// <param name="text">一段字符.</param>
    /// <param name="charNumOneRow">一行有多少个（一个中文字符，两个字母算做一个）.</param>
    static int getRowNum(string text, int charNumOneRow)
    {

        int numOneRow = 0;
        string[] items = StringUtil.String2Array(text, "\n");
        for (int i = 0; i < items.Length; i++)
        {
			int[] charNums=EncodingTool.getZhAndEnCharNum(items[i]);
			// Chinese characters weigh 2 and other characters 1, so a line of 5 Chinese and 6
			// Latin characters weighs 16.
			int charNum=charNums[0]*2+charNums[1];

            // Each newline-separated paragraph is rounded up on its own, with the width halved
            // again. With charNumOneRow 10, a weight of 16 gives 16/10/2 = 0.8, which counts as 1
            // row, and an empty paragraph counts as 0 rows.
            numOneRow +=(int) Math.Ceiling((charNum)*1.0 / charNumOneRow/2) ;//每一段文字所占的行数，不足一行按一行算

        }
        return numOneRow;
    }

    /// <summary>
    /// 调整Box的位置
    /// </summary>
    void reposition()
    {

        //调整各个部分的位置

        //调整名称
        Vector3 temPosition = name.transform.localPosition;
        // Layout starts at the box's top edge minus TOP_GAP, with the box centred on 0. For a
        // height of 300, the name's y is 120.
        float up = height/2-TOP_GAP;
        name.transform.localPosition = new Vector3(temPosition.x, up, temPosition.z);

        //调整分割线
        temPosition = Gap.transform.localPosition;
        // The divider sits halfway into the gap between the bottom of the name and the top of the
        // description.
        Gap.transform.localPosition = new Vector3(temPosition.x, up-nameHeight-NAME_AND_DESC_POSITION_GAP/2, temPosition.z);

        //调整描述
        temPosition = desc.transform.localPosition;
        float temUp=up-nameHeight-NAME_AND_DESC_POSITION_GAP;
        desc.transform.localPosition = new Vector3(temPosition.x, temUp, temPosition.z);

        //调整属性
        temPosition = properties.transform.localPosition;
        // The properties start under the description, using the same descHeight and gap that
        // resize added to the height.
        float temUp2=temUp-descHeight-DESC_AND_PROPERTIES_GAP;
        properties.transform.localPosition = new Vector3(temPosition.x, temUp2, temPosition.z);

        if (operType != PropOperType.NULL)
        {
            //调整底部的位置
            temPosition = BtnPanel.localPosition;
            // BtnPanel's centre sits BOTTOM_GAP above the box's lower edge plus half the button
            // height. With height 300 and btnHeight 60, that is 40 - 150 + 30 = -80.
            BtnPanel.localPosition = new Vector3(temPosition.x, BOTTOM_GAP - height/2+btnHeight/2, temPosition.z);
            if (hasGems)
            {
                temPosition = Gems.localPosition;
                // With a button, the gems are put on the same row as the button, keeping their own
                // x.
                Gems.localPosition = new Vector3(temPosition.x, BtnPanel.localPosition.y, temPosition.z);
            }
            

        }
        else
        {
            if (hasGems)
            {
                temPosition = Gems.localPosition;
                // Without a button, the gems take the y the button would have had.
                Gems.localPosition = new Vector3(temPosition.x, BOTTOM_GAP - height/2+btnHeight/2, temPosition.z);
            }
        }

        //box的位置--------------------------------------------------------------------------------------------------------------------------BEGIN
        Vector3 targetV = UITool.getPosition(src.box.transform);
        //Box的箭头尖尖指向的物体点击点的坐标
        float targetX = targetV.x;
        // The target's position is next divided by the screen size and halved. Only the ratio of
        // the two values and their signs are used afterwards.
        float targetY = targetV.y;

        //目标物体在屏幕中的相对位置
        float targetXProScreenWidth = targetX / Screen.width / 2;
        float targetYProScreenHeight = targetY / Screen.height / 2;
        float box_screen_xgap = 80;
        // The horizontal start value is replaced below. The vertical one is kept, so the box
        // centre ends up 80 plus half the box height away from the target vertically.
        float box_screen_ygap = 80;
        //箭头相对于Box的偏移
        float arrow_screen_xgap = 0;
        float arrow_screen_ygap = 0;


        int arrowRotationZ = 0;//箭头的旋转Z轴
        int arrowRotationY = 0;//箭头的旋转Y轴
        int arrowRotationX = 0;//箭头的旋转X轴

        //当屏幕的竖直中心在src的上方的话
        if (targetY > 0)
        {
            //Y轴是中心往下距离
            arrow_screen_ygap = height / 2 - ARROW_SEEP_SIZE;
            // For a target above the centre, the box is later placed below it and the arrow sits
            // at the box's top edge, ARROW_SEEP_SIZE inside it. For a target below, the arrow sits
            // at the bottom edge and arrowRotationX is 180, which is passed as the z angle of
            // Quaternion.Euler.
            arrowRotationX = 0;
        }
        else//当屏幕的竖直中心在src的下方的话
        {
            arrow_screen_ygap = -(height / 2 - ARROW_SEEP_SIZE);
            arrowRotationX = 180;
        }

        // A target exactly on the horizontal centre line gets a very large ratio, which the clamp
        // below turns into 1 or -1.
        if (targetYProScreenHeight == 0)
        {

            //补偿数据，防止除零
            targetYProScreenHeight = 0.01f;
        }
        //X和Y相对位置的比值，限制在-1到1之间
        float xprocent = targetXProScreenWidth / targetYProScreenHeight;
        // Clamping keeps the horizontal shift within half of width minus 100, whatever the
        // target's position.
        if (xprocent > 1)
        {
            xprocent = 1;
        }
        if (xprocent < -1)
        {
            xprocent = -1;
        }

        // With a width of 400 and xprocent 0.5, box_screen_xgap is 300/2*0.5 = 75. With the target
        // on the vertical centre line it is 0.
        box_screen_xgap = Math.Abs((width-100) / 2 * xprocent);


        //Y轴偏移量
        box_screen_ygap += height / 2;
        //判断TX和TY同号还是异号
        arrowRotationY = targetX * targetY > 0 ? 0 : 180;//同号是0异号180
        //计算箭头的位置
        arrow_screen_xgap = box_screen_xgap - ARROW_SFHIT_DISTANCE;
        // The arrow's offset is measured on the same side as the shift and then mirrored for
        // targets left of the centre, so it stays between the box and the target.
        if (targetX < 0)
        {
            arrow_screen_xgap = -arrow_screen_xgap;
        }
        //------------------------------------------------------------------------------End

        //取反以便在正确的位置显示
        box_screen_xgap = targetX > 0 ? -box_screen_xgap : box_screen_xgap;
        // Both offsets are flipped toward the screen centre. A target at (200, 150) puts the box
        // to its left and below it.
        box_screen_ygap = targetY > 0 ? -box_screen_ygap : box_screen_ygap;


        Vector3 truePosition = targetV + new Vector3(box_screen_xgap, box_screen_ygap, 0);

        //动画从目标物体的位置开始
        Vector3 arrowPosition = UITool.getPosition(src.box.transform);
        // The box starts at the target, scaled to 0.1 and at a z of -100 per level, and
        // showOpenEffect grows and moves it to truePosition.
        transform.localPosition = new Vector3(arrowPosition.x, arrowPosition.y, -(int)level * 100);
        //动画开始的时候的缩放
        transform.localScale = 0.1f * Vector3.one;
        // The arrow is placed in the box's local space, so it moves and scales with the box during
        // the animation.
        Arrow.localPosition = new Vector3(arrow_screen_xgap, arrow_screen_ygap, -1);
        //设置箭头的旋转参数
        Arrow.localRotation = Quaternion.Euler(arrowRotationZ,arrowRotationY, arrowRotationX);
        //进行动画
        WindowManager.instance.StartCoroutine(showOpenEffect(truePosition));
	}



    /// <summary>
    /// Runs on WindowManager's coroutine host with 120 as the animation's last argument. Only after
    /// the animation finishes are showEffectOver set and the registered finish method run.
    /// </summary>
    IEnumerator showOpenEffect(Vector3 targetPosition)
    {
        yield return WindowManager.instance.StartCoroutine(
        UITool.ShowLineAniamtion(transform, 
            new Vector3(targetPosition.x, targetPosition.y, -(int)level * 100), Vector3.one,120)
            );
        showEffectOver = true;
        excuteInitFinishMethod();
    }

    protected override bool canExcuteInitMethod()
    {
        // The finish callback may run only when both the base conditions hold and this box's
        // opening animation is done.
        return base.canExcuteInitMethod() && showEffectOver;
    }
    /// <summary>
    /// 通过底部按钮执行的方法
    /// </summary>
    void action(GameObject obj){
       
        // The button runs the action chosen in initData on the source item, not on the box itself.
        src.action(operType);
	}
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //判断是否是在窗口的区域内
            Vector3 mousePosition = Input.mousePosition;
            // Maps screen pixels to the UI's design coordinates centred at 0. With a 1280 design
            // width on a 640-pixel screen, a click at x=480 maps to 960 - 640 = 320.
            float x = mousePosition.x * DataManager.gameInfo.width / Screen.width - DataManager.gameInfo.width / 2;
            float y = mousePosition.y * DataManager.gameInfo.high / Screen.height - DataManager.gameInfo.high / 2;
            // A click inside the box's rectangle, centred on its localPosition, leaves it open.
            if (Math.Abs(x - transform.localPosition.x) <= width / 2)
            {
                if (Math.Abs(y - transform.localPosition.y) <= height/2)
                {
                    return;
                }
            }

            //如果检测到是新手的状态，就不可以隐藏了
            if (!WindowManager.instance.currentWindows.ContainsKey(WindowType.guideForbidPanel))
            {
                // Any other click hides the box, except while the guideForbidPanel window is open.
                hide();
            }
        }
    }
}
