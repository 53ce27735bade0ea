/*
 * Keeps a focus point on the map and places the camera at that focus plus its prefab offset scaled
 * by zoom. Join sets the bounds from the map's corner cells and recenters. TouchSlide moves the
 * focus inside those bounds, TouchZoom changes zoom from the change in finger distance, and
 * Refresh applies the result.
 */
using UnityEngine;

/// <summary>
/// 游戏摄像机: 开局对准地图中间, 单指滑动平移 (不出地图), 双指缩放.
/// 摄像机在预设体里的位置当作它相对看的那一点 (地图格子(0,0)) 的偏移.
/// </summary>
public class CameraTool : MonoBehaviour
{
    public static CameraTool instance;

    /// <summary>
    /// 新手引导的步骤状态: 0 引导要求点某格时不能缩放, 1 可以缩放
    /// </summary>
    public static int signState;

    const float SLIDE_SPEED = 0.1f;
    const float ZOOM_SPEED = 0.002f;
    const float MIN_ZOOM = 0.6f;
    const float MAX_ZOOM = 1.4f;

    Vector3 offset;
    bool hasOffset;
    Vector3 center;
    Vector3 focus;
    float halfWidth;
    float halfHigh;
    float zoom = 1;
    float lastDistance;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        // 两指离开后下一次缩放重新开始算
        if (Input.touchCount < 2)
        {
            lastDistance = 0;
        }
    }

    /// <summary>
    /// 新的一关: 对准地图中间, 恢复缩放, 引导状态归0
    /// </summary>
    public void Join()
    {
        // The prefab position is captured only once, because later calls would see a position that
        // Refresh has already moved.
        if (!hasOffset)
        {
            offset = transform.localPosition;
            hasOffset = true;
        }
        signState = 0;
        Vector3 first = MagicTool.GetPositionFromPoint(new Point(0, 0));
        Vector3 last = MagicTool.GetPositionFromPoint(new Point(DataManager.mapData.mdInfo.width - 1, DataManager.mapData.mdInfo.high - 1));
        center = (first + last) * 0.5f;
        // Half the distance between the corner cells, which is how far TouchSlide lets the focus
        // move from the center.
        halfWidth = Mathf.Abs(last.x - first.x) * 0.5f;
        halfHigh = Mathf.Abs(last.z - first.z) * 0.5f;
        focus = center;
        zoom = 1;
        Refresh();
    }

    /// <summary>
    /// 手指滑动 x, y: 画面跟着手指走, 看的那一点不出地图
    /// </summary>
    public void TouchSlide(float x, float y)
    {
        focus.x = Mathf.Clamp(focus.x - x * SLIDE_SPEED, center.x - halfWidth, center.x + halfWidth);
        focus.z = Mathf.Clamp(focus.z - y * SLIDE_SPEED, center.z - halfHigh, center.z + halfHigh);
        Refresh();
    }

    /// <summary>
    /// 两指分开拉近, 合拢拉远
    /// </summary>
    public void TouchZoom(Vector2 touch0, Vector2 touch1)
    {
        float dx = touch0.x - touch1.x;
        float dy = touch0.y - touch1.y;
        float distance = Mathf.Sqrt(dx * dx + dy * dy);
        // The first two-finger frame only records the distance. After that, fingers moving 100
        // pixels apart lower zoom by 0.2, which brings the camera closer.
        if (lastDistance > 0)
        {
            zoom = Mathf.Clamp(zoom - (distance - lastDistance) * ZOOM_SPEED, MIN_ZOOM, MAX_ZOOM);
            Refresh();
        }
        lastDistance = distance;
        // 引导要求的缩放 (signState 1) 完成
        if (signState == 1)
        {
            signState = 0;
            HMessage.BroadcastMessage("sign_step_done", null);
        }
    }

    void Refresh()
    {
        // Zoom scales only the offset, so the camera moves along the offset direction: nearer at
        // 0.6 and farther at 1.4.
        transform.localPosition = focus + offset * zoom;
    }
}
