/*
 * Turns mouse and touch input into game events each frame. Update first forwards one-finger drags
 * and two-finger moves to EventManager as camera slide and zoom. Unless the game is over or
 * stopped, it then raycasts the pointer on press and release against layer mask 1 within 100
 * units, recording the hit object, times and positions in firstTouch. On release it reports a long
 * click (held at least Long_CLICK_ACCURACY) or a plain click, but only if the pointer stayed
 * within touchOffset pixels on each axis. While PlayerSignManager.clickMust is set, only clicks on
 * that map point count, and sliding is off.
 */
using UnityEngine;

public class ClickEvent : MonoBehaviour
{
    public static ClickEvent instance;
    //--------------Private------------------
    private RaycastHit hit;

    private TouchInfo firstTouch;				//第一次Touch信息
    public static Vector3 clickDownPosition;

    /// <summary>
    /// 计算长按与点击的依据参数
    /// </summary>
    private const float Long_CLICK_ACCURACY = 0.2f;
    //--------------Public------------------

    /// <summary>
    /// Touch容错值
    /// 大于这个值会视为滑动
    /// </summary>
    private float TOUCH_CLICK_OFF_BY_RESOLUTION1000 = 0.008f;	//大概是好用的数值
    /// <summary>
    /// Pixel tolerance derived from screen width, e.g. a 1280 px wide screen gives (int)(1280 *
    /// 0.008) = 10 px.
    /// </summary>
    private int touchOffset;

    private LayerMask mask = 1;
    public bool isCloseSlide = false;									//是否关闭摄像机滑动

    //-----------------------------------
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Computed once here, so a later change in Screen.width is not picked up; the cast
        // truncates.
        touchOffset = (int)(Screen.width * TOUCH_CLICK_OFF_BY_RESOLUTION1000);
    }

    /// <summary>
    /// 是否开启长按
    /// </summary>
    private bool openLongSign = true;
    public void Join(bool closeLongSign = false)
    {
        // Join() or Join(false) turns long clicks on, and Join(true) turns them off.
        openLongSign = closeLongSign ? false : true;
    }
    //---------------------------------------
    private void Update()
    {
        TouchSlide();
        TouchZoom();
        // Slide and zoom above still run while the game is over or stopped; only click handling is
        // cut off, and the pending press is dropped.
        if (GameLogic.instance.gameOverManager.isGameOver || GameLogic.instance.isStop)
        {
            this.firstTouch.touchObj = null;
            return;
        }
        MouseClickDown();
        MouseClickUp();
    }

    /// <summary>
    /// 鼠标抬起
    /// </summary>
    private void MouseClickUp()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // Holds the release position, not the press position.
            clickDownPosition = Input.mousePosition;
            // Returning here skips ClearClick, so the recorded press stays in firstTouch.
            if (CheckOutGameArea()) return;
            if (this.IsOnTouch())
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // On a miss, the out parameter leaves hit with a null collider, which the check
                // below relies on.
                Physics.Raycast(ray, out hit, 100, mask);
				if(hit.collider != null)
				{
					firstTouch.endTouchTime = Time.time;
					firstTouch.upPosition = Input.mousePosition;
					EventManager.oneClickUp(hit.collider.gameObject);
					// Resolves to the private GameObject overload below, not
					// Component.SendMessage(string).
					this.SendMessage(hit.transform.gameObject);
				}
            }
            this.ClearClick();
        }
    }

    private void MouseClickDown()
    {
        if (this.IsOnTouch() && Input.GetMouseButtonDown(0))
        {
            if (CheckOutGameArea())
                return;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Physics.Raycast(ray, out hit, 100, mask);
            if (hit.collider != null)
            {
                EventManager.oneClickDown(hit.collider.gameObject);
                firstTouch.touchObj = hit.transform.gameObject;
                firstTouch.touchTime = Time.time;
                firstTouch.downPosition = Input.mousePosition;
            }
        }
    }

    private bool CheckClickRight(GameObject o, bool isLong)
    {
        if (PlayerSignManager.clickMust == null)
            return true;
        // Props are hit through a child tagged PropCollider, so the parent's position gives the
        // map point.
        Vector3 pos = o.tag.Equals("PropCollider") ? o.transform.parent.localPosition : o.transform.localPosition;
        // Passes only when the object's map point equals clickMust and the click kind matches
        // needLongClick; a match broadcasts sign_step_done.
        if (MapTool.VectorToPoint(pos).Equals(PlayerSignManager.clickMust) && PlayerSignManager.needLongClick == isLong)
        {
            HMessage.BroadcastMessage("sign_step_done", null);
            return true;
        }
        return false;
    }


    private bool IsOnTouch()
    {
        return true;
    }

    private bool IsTouchNoMove(GameObject o)
    {
        // Example with touchOffset 10: a press at (100,200) released at (108,195) still counts as
        // a click, but a release at (112,200) does not.
        if (Mathf.Abs(firstTouch.downPosition.x - firstTouch.upPosition.x) > touchOffset || Mathf.Abs(firstTouch.downPosition.y - firstTouch.upPosition.y) > touchOffset)
            return false;
        // A pinch clears touchObj, so a press that turned into a zoom never ends as a click.
        if (firstTouch.touchObj == null || o == null)
            return false;
        return true;
    }

    private void SendMessage(GameObject o)
    {
        if (IsTouchNoMove(o))
        {
            // Example: held 0.25 s is a long click; 0.15 s is a plain click.
            if (firstTouch.endTouchTime - firstTouch.touchTime >= Long_CLICK_ACCURACY)
            {
                // CheckClickRight runs first, so the guide step can still be reported while long
                // clicks are turned off.
                if (CheckClickRight(o, true) && openLongSign)
                    EventManager.longClick(o);
            }
            else
            {
                if (CheckClickRight(o, false))
                    EventManager.oneClickIn(o);
            }
        }
    }
    /*—————————————————通用接口——————————————————*/

    //接收Touch滑动 【Camera滑动】
    private void TouchSlide()
    {
        if (this.isCloseSlide || (PlayerSignManager.clickMust != null))
            return;
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                EventManager.touchSlide(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
            }
        }
    }

    //接收Touch缩放 【Camera缩放】
    private void TouchZoom()
    {
        // Unlike sliding, zoom is blocked during a required click only while CameraTool.signState
        // is 0.
        if (this.isCloseSlide || ((PlayerSignManager.clickMust != null) && CameraTool.signState == 0))
            return;
        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                this.firstTouch.touchObj = null;
                EventManager.touchZoom(Input.GetTouch(0).position, Input.GetTouch(1).position);
            }
        }
    }
    //清空数据
    private void ClearClick()
    {
        firstTouch = new TouchInfo();
    }

    /// <summary>
    /// 判断是否点击在游戏区域之外
    /// </summary>
    /// <returns></returns>
    private bool CheckOutGameArea()
    {
        Vector3 v = MagicTool.MousePosition2GamePosition();
        float up = 140 + MagicTool.y_off / 2;
        float down = 100 + MagicTool.y_off / 2;
        // Example with y_off 0: up is 140 and down is 100, so only game y from -400 to 440 is
        // inside the play area.
        if (v.y < up - 540)
            return true;
        else if (v.y > 540 - down)
            return true;
        return false;
    }
    /*——————————————————————Class——————————————————————*/
    struct TouchInfo
    {
        public GameObject touchObj;
        public float touchTime;
        public float endTouchTime;
        public Vector3 downPosition;
        public Vector3 upPosition;
    }
}
