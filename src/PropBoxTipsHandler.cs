/*
 * Shows a text-only tip bubble that points at a tapped transform. initData sets the text, resize
 * sizes the three-piece background to fit it with a minimum height, and reposition aims the arrow
 * and animates the bubble from the target to its final place. The layout follows PropBoxHandler's
 * rules with 120 in place of 80, and an outside click destroys the window instead of hiding it.
 * init must run before initData.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 物品的提示，点击出现
/// </summary>
public class PropBoxTipsHandler : UIHandler
{
    /// <summary>
    /// 相距箭头的距离
    /// </summary>
    private const int BOX_AND_SRC_DISTANCE = 120;
    /// <summary>
    /// 箭头尖尖的长度
    /// </summary>
    private const int ARROW_SEEP_SIZE = 6;

    /// <summary>
    /// Box1,box2,box3指的是操作物品的box
    /// </summary>
    public Transform Box1;
    /// <summary>
    /// Box2 is the middle piece that resize stretches vertically; Box1 and Box3 are the fixed caps
    /// pinned to its edges.
    /// </summary>
    public Transform Box2;
    public Transform Box3;
    /// <summary>
    /// 白色的箭头
    /// </summary>
    public Transform Arrow;
    /// <summary>
    /// 介绍的文本
    /// </summary>
    public UILabel desc;

    /// <summary>
    /// 原始点击触发的物体
    /// </summary>
    Transform src;


    /// <summary>
    ///BOX 中描述desc离周边的间距
    /// </summary>
    private const int BOX_DESC_GAP = 40;
    /// <summary>
    /// BOX的最小高度
    /// </summary>
    private const int BOX_MIN_HEIGHT = 140;

    /// <summary>
    /// 用于计算描述desc的行数
    /// </summary>
    float DescLabelFontHeight;

    //Box的宽度
    float width;
    //Box的高度
    float height;
		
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
    /// 计算出来的货物描述文本的高度
    /// </summary>
    float descHeight;
    /// <summary>
    /// The caps' heights are read once in init, and box2Height is derived in resize as the total
    /// height minus both caps.
    /// </summary>
    float box1Height;
    float box2Height;
    float box3Height;

    /// <summary>
    /// 打开动画是否结束
    /// </summary>
    bool showEffectOver=false;


    /// <summary>
    /// Caches the font height, the arrow's proportions and the box sizes once, because resize and
    /// reposition run on every initData.
    /// </summary>
    protected override void init()
    {
        //初始化参数
        DescLabelFontHeight = desc.transform.localScale.y;

        // ARROW_SFHIT_DISTANCE scales 126 by the arrow's half width over its height and is
        // subtracted from the horizontal shift to place the arrow.
        ARROW_WIDTH = Arrow.localScale.x / 2;
        ARROW_HEIGHT = Arrow.localScale.y;
        ARROW_SFHIT_DISTANCE = 126 * ARROW_WIDTH / ARROW_HEIGHT;
                

        //Box的宽度
        width = Box2.transform.localScale.x;
        // The width comes from the middle piece's X scale, which resize writes back unchanged.
        box1Height = Box1.transform.localScale.y;
        box3Height = Box3.transform.localScale.y;
    }

    public override bool needWaveEffect()
    {
        return false;
    }

    /// <summary>
    /// 打开以后的回调方法
    /// </summary>
    /// <param name="initFinishMethod">The init finish method.</param>
    /// <param name="needStopEventFirst">每次打开都需要手动的设置</param>
    public override void registerInitFinishMethod(UITool.VoidDelegate initFinishMethod, bool needStopEventFirst = true)
    {
        // Cleared before registering, so the new callback waits for this opening's animation.
        showEffectOver = false;
        base.registerInitFinishMethod(initFinishMethod, needStopEventFirst);
    }

    /// <summary>
    /// 初始化方法
    /// </summary>
    /// <param name="src">Source.</param>
    public void initData(Transform src,string descStr)
    {
        // src is kept for reposition, which reads its position to place the bubble and to start
        // the animation.
        this.src = src;
        desc.text = descStr;
       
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
    /// 调整desc 气泡的大小
    /// 计算box的大小
    /// </summary>
    void resize()
    {
        //计算描述内容有几行
        int descRow = getRowNum(desc.text, (int)desc.relativeSize.x);

        // BOX_DESC_GAP*2 is included here and again in height. Two rows at a font height of 24
        // give descHeight 48 + 10/24 + 80 ≈ 128.4 and a height of about 208.4.
        descHeight = descRow * DescLabelFontHeight + (descRow - 1) * 10 / DescLabelFontHeight+BOX_DESC_GAP*2;


        height = descHeight + BOX_DESC_GAP*2;
        // Short text is raised to BOX_MIN_HEIGHT, so a bubble is never shorter than 140.
        if (height < BOX_MIN_HEIGHT)
        {
            height = BOX_MIN_HEIGHT;
        }
        // With a height of 140 and 30-high caps, the middle piece is 80 high and the caps sit at
        // y=39 and y=-39.
        box2Height = height - box1Height - box3Height;
        Box2.transform.localScale = new Vector3(width, box2Height, 1);
        Box1.transform.localPosition = new Vector3(0, box2Height / 2 - 1, 0);
        Box3.transform.localPosition = new Vector3(0, -box2Height / 2 + 1, 0);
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
            int charNum=charNums[0]*2+charNums[1];
            // Chinese characters count 2 and others 1, then each paragraph is halved against
            // charNumOneRow and rounded up. A weight of 25 at width 10 gives 1.25, which makes 2
            // rows.
            numOneRow += (int)Math.Ceiling((charNum) * 1.0 / charNumOneRow / 2);//每一段文字所占的行数，不足一行按一行算
        }
        return numOneRow;
    }

    /// <summary>
    /// 调整Box的位置
    /// </summary>
    void reposition()
    {
        //调整描述的位置
        Vector3 temPosition = desc.transform.localPosition;
        // The text is anchored BOX_DESC_GAP below the bubble's top edge, with the bubble centred
        // on 0.
        float up = height/2-BOX_DESC_GAP;
        desc.transform.localPosition = new Vector3(temPosition.x,  up, temPosition.z);


        //box的位置--------------------------------------------------------------------------------------------------------------------------BEGIN
        Vector3 targetV = UITool.getPosition(src);
        //Box的箭头尖尖指向的物体点击点的坐标
        float targetX = targetV.x;
        float targetY = targetV.y;

        //目标物体在屏幕中的相对位置
        float targetXProScreenWidth = targetX / Screen.width / 2;
        float targetYProScreenHeight = targetY / Screen.height / 2;
        float box_screen_xgap = BOX_AND_SRC_DISTANCE;
        // The horizontal value is replaced below. The vertical one is kept, so the bubble centre
        // is 120 plus half its height from the target vertically.
        float box_screen_ygap = BOX_AND_SRC_DISTANCE;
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
            arrowRotationX = 0;
        }
        else//当屏幕的竖直中心在src的下方的话
        {
            arrow_screen_ygap = -(height / 2 - ARROW_SEEP_SIZE);
            arrowRotationX = 180;
        }

        // A target on the horizontal centre line gets a very large ratio, which the clamp then
        // limits to 1 or -1.
        if (targetYProScreenHeight == 0)
        {

            //补偿数据，防止除零
            targetYProScreenHeight = 0.01f;
        }
        //X和Y相对位置的比值，限制在-1到1之间
        float xprocent = targetXProScreenWidth / targetYProScreenHeight;
        if (xprocent > 1)
        {
            xprocent = 1;
        }
        if (xprocent < -1)
        {
            xprocent = -1;
        }

        // The horizontal shift is at most half of width minus 100. With a width of 300 and
        // xprocent -1, it is 100.
        box_screen_xgap = Math.Abs((width-100) / 2 * xprocent);


        //Y轴偏移量
        box_screen_ygap += height / 2;
        //判断TX和TY同号还是异号
        arrowRotationY = targetX * targetY > 0 ? 0 : 180;//同号是0异号180
        //计算箭头的位置
        arrow_screen_xgap = box_screen_xgap - ARROW_SFHIT_DISTANCE;
        // The arrow's offset is mirrored for targets left of the centre, so it stays on the side
        // facing the target.
        if (targetX < 0)
        {
            arrow_screen_xgap = -arrow_screen_xgap;
        }
        //------------------------------------------------------------------------------End

        //取反以便在正确的位置显示
        box_screen_xgap = targetX > 0 ? -box_screen_xgap : box_screen_xgap;
        // Both offsets are flipped toward the screen centre, so a target in the upper-right puts
        // the bubble to its lower-left.
        box_screen_ygap = targetY > 0 ? -box_screen_ygap : box_screen_ygap;


        Vector3 truePosition = targetV + new Vector3(box_screen_xgap, box_screen_ygap, 0);


        //动画从目标物体的位置开始
        Vector3 arrowPosition = UITool.getPosition(src.transform);
        // The bubble starts at the target, scaled to 0.1 and at a z of -100 per level.
        transform.localPosition = new Vector3(arrowPosition.x, arrowPosition.y, -(int)level * 100);
        //动画开始的时候的缩放
        transform.localScale = 0.1f * Vector3.one;
        // arrowRotationX goes into Euler's z slot: 180 turns the arrow for a bubble above its
        // target, and a y of 180 mirrors it when targetX and targetY differ in sign.
        Arrow.localPosition = new Vector3(arrow_screen_xgap, arrow_screen_ygap, -1);
        //设置箭头的旋转参数
        Arrow.localRotation = Quaternion.Euler(arrowRotationZ, arrowRotationY, arrowRotationX);
        //进行动画
        WindowManager.instance.StartCoroutine(showOpenEffect(truePosition));
    }



    IEnumerator showOpenEffect(Vector3 targetPosition)
    {
        // BOX_AND_SRC_DISTANCE is also the animation's last argument. showEffectOver and the
        // finish method follow only once the animation has ended.
        yield return WindowManager.instance.StartCoroutine(
        UITool.ShowLineAniamtion(transform,
            new Vector3(targetPosition.x, targetPosition.y, -(int)level * 100), Vector3.one, BOX_AND_SRC_DISTANCE)
            );
        showEffectOver = true;
        excuteInitFinishMethod();
    }

    protected override bool canExcuteInitMethod()
    {
        // The finish callback waits for both the base conditions and this bubble's opening
        // animation.
        return base.canExcuteInitMethod() && showEffectOver;
    }
   
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //判断是否是在窗口的区域内
            Vector3 mousePosition = Input.mousePosition;
            float x = mousePosition.x * DataManager.gameInfo.width / Screen.width - DataManager.gameInfo.width / 2;
            float y = mousePosition.y * DataManager.gameInfo.high / Screen.height - DataManager.gameInfo.high / 2;
            // Maps the click into design coordinates centred at 0 and ignores it when it falls
            // inside the bubble's rectangle.
            if (Math.Abs(x - transform.localPosition.x) <= width / 2)
            {
                if (Math.Abs(y - transform.localPosition.y) <= height / 2)
                {
                    return;
                }
            }
            // Any click outside destroys the propBoxTips window through WindowManager with 0f as
            // the second argument; unlike PropBoxHandler, there is no guide-panel exception.
            WindowManager.instance.DestoryWindow(WindowType.propBoxTips,0f);
        }
    }
}
