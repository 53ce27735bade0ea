/*
 * Static helpers shared by gameplay and UI code. Init stores y_off from the screen size, and
 * Screen2GamePosition reads it, so Init has to run after DataManager.gameInfo is loaded and before
 * any screen-to-UI conversion. The time helpers switch to server time once ServerManager records
 * firstConnectTime. The grid helpers scale cells by CELL_SIZE. GetTaskCondition reads a level's
 * JSON through ConfigManager and builds its condition objects without touching the current map.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 全局工具: 时间, 格子和场景坐标的换算, 屏幕坐标, 随机数, 枚举, 重启和退出游戏
/// </summary>
public class MagicTool
{
    /// <summary>
    /// 一个格子在场景里的边长; 格子x向右(+x), 格子y向下(-z), (0,0) 在地图父节点的原点
    /// </summary>
    public const float CELL_SIZE = 0.4f;

    /// <summary>
    /// 屏幕比16:9高时, 按宽度适配后界面比设计高度(gameInfo.high)多出的高度
    /// </summary>
    public static float y_off;

    /// <summary>
    /// 按屏幕大小算出 y_off
    /// </summary>
    public static void Init()
    {
        // For example, with gameInfo.width 960 on a 1920×1200 screen, uiHigh = 960 × 1200 / 1920 =
        // 600, so a design height of 540 gives y_off = 60. A wider screen gives a negative
        // difference, and Max clamps it to 0.
        float uiHigh = (float)DataManager.gameInfo.width * Screen.height / Screen.width;
        y_off = Mathf.Max(0, uiHigh - DataManager.gameInfo.high);
    }

    #region 时间
    /// <summary>
    /// 当前时间 (1970年起的毫秒). isServerTime 且已和服务器同步过时, 按服务器时间 (首次同步时记下的 firstConnectTime 加上运行时长)
    /// </summary>
    public static long GetCurrentTime(bool isServerTime)
    {
        // A firstConnectTime of -1 means there has been no sync yet. In that case, or when
        // isServerTime is false, the device's UTC clock is used.
        if (isServerTime && ServerManager.instance != null && ServerManager.instance.firstConnectTime != -1)
        {
            return ServerManager.instance.firstConnectTime + (long)(Time.realtimeSinceStartup * 1000);
        }
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// 两个时间 (毫秒) 是否是本地的同一天
    /// </summary>
    public static bool Is2DateTimeSameDay(long time1, long time2)
    {
        // This compares local calendar dates, not elapsed time. 23:59 and 00:01 the next day count
        // as different days even though they are two minutes apart.
        return DateTimeOffset.FromUnixTimeMilliseconds(time1).LocalDateTime.Date == DateTimeOffset.FromUnixTimeMilliseconds(time2).LocalDateTime.Date;
    }
    #endregion

    #region 格子和坐标
    /// <summary>
    /// 格子在地图里的位置, y 为高度
    /// </summary>
    public static Vector3 GetPositionFromPoint(Point p, float y = 0)
    {
        // Cell y grows downward while world z grows forward, hence the minus sign. For example,
        // point (2,3) maps to (0.8, y, -1.2).
        return new Vector3(p.x * CELL_SIZE, y, -p.y * CELL_SIZE);
    }

    /// <summary>
    /// 游戏里的速度 (每秒格子数) 换成场景里每秒走的长度
    /// </summary>
    public static float GetWordSpeed(float speed)
    {
        return speed * CELL_SIZE;
    }

    public static bool Comp2Point(Point p1, Point p2)
    {
        // A null on either side, including both null, counts as not equal.
        if (p1 == null || p2 == null)
        {
            return false;
        }
        return p1.x == p2.x && p1.y == p2.y;
    }

    /// <summary>
    /// 两格之间的直线距离, 斜角一格约1.41
    /// </summary>
    public static float Get2PointDistance(Point p1, Point p2)
    {
        int dx = p1.x - p2.x;
        int dy = p1.y - p2.y;
        // For example, (0,0) to (3,4) gives 5.
        return Mathf.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// 场景里的点 (世界坐标) 在界面上的位置: 以屏幕中心为原点, 和 MousePosition2GamePosition 一样的单位
    /// </summary>
    public static Vector3 GetPoint2PixPosition(Vector3 position)
    {
        return Screen2GamePosition(Camera.main.WorldToScreenPoint(position));
    }

    /// <summary>
    /// 鼠标位置在界面上的位置: 以屏幕中心为原点, 按宽度 gameInfo.width 适配, 上下范围 ±(gameInfo.high + y_off)/2
    /// </summary>
    public static Vector3 MousePosition2GamePosition()
    {
        return Screen2GamePosition(Input.mousePosition);
    }

    static Vector3 Screen2GamePosition(Vector3 screen)
    {
        // Pixels are scaled by height. With screen height 1200, high 540 and y_off 60, scale is
        // 0.5, so the right edge of a 1920-wide screen maps to x = 480, which is half of
        // gameInfo.width 960.
        float scale = (DataManager.gameInfo.high + y_off) / Screen.height;
        return new Vector3((screen.x - Screen.width / 2f) * scale, (screen.y - Screen.height / 2f) * scale, 0);
    }
    #endregion

    #region 其他
    /// <summary>
    /// min 到 max 之间的随机整数, 两端都包含
    /// </summary>
    public static int GetRandomNumber(int min, int max)
    {
        return RandomTool.randomInt(min, max);
    }

    /// <summary>
    /// 两位数, 不足补0: 1 得到 "01"
    /// </summary>
    public static string GetIntToString0(int num)
    {
        // Numbers with more than two digits are not cut short: 123 gives "123".
        return num.ToString("00");
    }

    /// <summary>
    /// 按名字取枚举值, 没有这个名字时抛出异常
    /// </summary>
    public static T ParseToEnum<T>(string name)
    {
        return (T)Enum.Parse(typeof(T), name);
    }

    public static string NewUserGUID()
    {
        // The "N" format gives 32 hex digits with no hyphens.
        return Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// 读关卡配置, 列出它的通关条件 (和 GameOverManager.InitTaskCondition 一样的解析, 不改当前地图)
    /// </summary>
    public static TaskCondition[] GetTaskCondition(int scene, int level)
    {
        MapData mapData = JsonMapper.ToObject<MapData>(ConfigManager.GetMapConfigInfo(scene, level));
        TaskCondition[] conditions = new TaskCondition[mapData.taskValus.Length];
        for (int i = 0; i < conditions.Length; i++)
        {
            // Each entry is comma-separated, and field 0 is the condition type. For save, kill and
            // collect, fields 1 and 2 are the goods type and count, so an entry with fewer fields
            // throws here.
            string[] array = mapData.taskValus[i].Split(',');
            int conditionType = int.Parse(array[0]);
            switch ((ConditionType)conditionType)
            {
                case ConditionType.SAVE_GIRL:
                case ConditionType.KILL_MONSTER:
                case ConditionType.COLLECT:
                    int type = int.Parse(array[1]);
                    // A ROLE_GIRL target is replaced by the player's own companion role, so the
                    // condition counts the companion actually in play.
                    type = type == (int)GoodsType.ROLE_GIRL ? (int)DataManager.playerData.companionRoleType : type;
                    conditions[i] = new TaskCondition(conditionType, type, int.Parse(array[2]));
                    break;
                case ConditionType.GET_POINT:
                    conditions[i] = new TaskEnterExport(conditionType);
                    break;
                case ConditionType.FIND_ROAD:
                    conditions[i] = new TaskFindRode(conditionType);
                    break;
                case ConditionType.DEAD_TIME:
                    // For a time limit, field 1 is the limit value, and no count is read.
                    conditions[i] = new TaskLimitTime(conditionType, int.Parse(array[1]));
                    break;
                default:
                    conditions[i] = new TaskCondition(conditionType);
                    break;
            }
        }
        return conditions;
    }

    /// <summary>
    /// 重新开始游戏: 重新载入第一个场景 (Launcher 从头启动), 旧场景的窗口留下的消息监听一起清掉
    /// </summary>
    public static void ReStartGame()
    {
        HMessage.Clear();
        Application.LoadLevel(0);
    }

    public static void ExistGame()
    {
        SDKServices.instance.SDKExitGame();
    }
    #endregion
}
