/*
 * Answers queries about the player's saved state and builds what the server sync needs. Bag
 * lookups scan DataManager.playerData.ownProp. Equipment bonuses combine the worn cloth's stones
 * and properties with the pet's entry in PropConstants. Purchase counts are summed from the
 * operation table. Change tracking keeps one '0' or '1' character per DataBaseManager.userInfo
 * column in playerData.isChange: GetPlayerDataChange merges new edits into it,
 * CheckPlayerDataChange turns it into field names to send, and ResetDataBaseChange clears flags
 * and sent operations once a sync succeeds.
 */
using System.Collections.Generic;
using GameModel;

/// <summary>
/// 玩家数据查询: 背包里的物品, 装备带来的道具和属性, 玩家信息的修改记录 (同步服务器用)
/// </summary>
public class DataManagerTool
{
    /// <summary>
    /// 新玩家的昵称 (和 DataManager 初始化玩家时的一样)
    /// </summary>
    public const string FIRST_NAME = "开心锤子玩家";

    /// <summary>
    /// 操作表里购买记录的类型, 属性为 "时间,商品id,数量"
    /// </summary>
    const int OPERATION_BUY = 3;

    #region 物品类型
    /// <summary>
    /// 衣服 (44xx, 除了同段的衣服材料 PROP_CLOTH)
    /// </summary>
    public static bool CheckGoodsTypeIsCloth(GoodsType type)
    {
        // Both sides use the prop-level same-type group, so any id in the cloth group counts
        // except PROP_CLOTH itself, which is excluded explicitly.
        return PropTool.getPropSameType((int)type) == PropTool.CLOTH && type != GoodsType.PROP_CLOTH;
    }

    public static bool CheckGoodsTypeIsPet(GoodsType type)
    {
        // Pets and weapons are decided by the goods-level group from getGoodSameType, not by the
        // prop-level group used for clothes.
        return PropTool.getGoodSameType((int)type) == (int)GoodsSameType.PET;
    }

    public static bool CheckGoodsTypeIsWeapon(GoodsType type)
    {
        return PropTool.getGoodSameType((int)type) == (int)GoodsSameType.WEAPON;
    }
    #endregion

    #region 背包
    /// <summary>
    /// 背包里的这件物品 (衣服按编号比较), 没有时为null
    /// </summary>
    public static ownPropInfo GetOwnProp(GoodsType type, string property = "")
    {
        // Linear scan that returns the first entry Equal accepts; callers for clothes pass the
        // property string, while others can rely on the empty default.
        foreach (ownPropInfo info in DataManager.playerData.ownProp)
        {
            if (info.Equal(type, property))
            {
                return info;
            }
        }
        return null;
    }

    public static bool CheckOwnPropContain(GoodsType type, string property = "")
    {
        return GetOwnProp(type, property) != null;
    }

    /// <summary>
    /// 临时和永久的总数
    /// </summary>
    public static int GetOwnPropCount(GoodsType type, string property = "")
    {
        ownPropInfo info = GetOwnProp(type, property);
        // A missing entry counts as zero rather than null, so callers can compare counts directly;
        // the fix and temp variants below follow the same rule.
        return info == null ? 0 : info.AllCount;
    }

    public static int GetOwnPropFixCount(GoodsType type, string property = "")
    {
        ownPropInfo info = GetOwnProp(type, property);
        return info == null ? 0 : info.FixCount;
    }

    public static int GetOwnPropTempCount(GoodsType type, string property = "")
    {
        ownPropInfo info = GetOwnProp(type, property);
        return info == null ? 0 : info.TempCount;
    }

    /// <summary>
    /// 今天买了几次这件商品 (操作表里的购买记录)
    /// </summary>
    public static int GetCurrentDayGoodsBuyTimes(int id)
    {
        int times = 0;
        // Reads every operation, synced or not; ResetDataBaseChange keeps today's buy records
        // after a sync, so this total stays right for the daily limit from
        // ShopConstants.getPropBuyLimit.
        foreach (Operation operation in DataManager.instance.GetOperation())
        {
            if (operation.type == OPERATION_BUY)
            {
                BuyPropInfo buy = new BuyPropInfo(operation.type, operation.property, operation.isChange);
                if (buy.id == id && buy.IsCurrentDay())
                {
                    // Sums quantities, not records: two buys of 3 and 2 today give 5.
                    times += buy.count;
                }
            }
        }
        return times;
    }

    /// <summary>
    /// 能量瓶加的体力 (道具表里这个瓶子的 otherInfo)
    /// </summary>
    public static int GetEnergyCount(GoodsType type)
    {
        // otherInfo must hold a plain integer for energy bottles, or int.Parse throws; a type
        // missing from MAP throws on the lookup.
        return int.Parse(PropConstants.MAP[(int)type].otherInfo);
    }

    /// <summary>
    /// 第一次遇到这种物品时记下来 (appear_prop) 并返回true, 遇到过的返回false
    /// </summary>
    public static bool HandleFirstAppearGoods(int type)
    {
        // The in-memory set decides first, so the stored AddAppearProp write happens only once per
        // type; InitPlayerOtherInfo rebuilds this set when player data is replaced.
        if (DataManager.appearedProp.Contains(type))
        {
            return false;
        }
        DataManager.appearedProp.Add(type);
        DataManager.instance.AddAppearProp((GoodsType)type);
        return true;
    }
    #endregion

    #region 装备
    /// <summary>
    /// 衣服上镶的宝石每关带来的道具: 道具id -> 数量. 宝石在道具表里的 otherInfo 为 "道具id" 或 "道具id*数量"
    /// </summary>
    public static Dictionary<int, int> GetEquipmentProps()
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        // No cloth or no stones yields an empty map, never null.
        ClothInfo cloth = DataManager.playerData.clothesType;
        if (cloth == null || cloth.stones == null)
        {
            return result;
        }
        foreach (int stone in cloth.stones)
        {
            // -1 marks an empty socket; ids missing from PropConstants are skipped instead of
            // throwing.
            if (stone == -1 || !PropConstants.MAP.ContainsKey(stone))
            {
                continue;
            }
            int[] prop = StringUtil.String2IntArray(PropConstants.MAP[stone].otherInfo, "*");
            if (prop.Length == 0)
            {
                continue;
            }
            // Example: stones whose otherInfo are "7" and "7*2" both add to key 7, giving {7: 3}.
            int count = prop.Length > 1 ? prop[1] : 1;
            result[prop[0]] = result.ContainsKey(prop[0]) ? result[prop[0]] + count : count;
        }
        return result;
    }

    /// <summary>
    /// 穿的衣服和带的宠物加起来的属性值
    /// </summary>
    public static int getPropertyValue(PropertyType type)
    {
        int value = 0;
        ClothInfo cloth = DataManager.playerData.clothesType;
        // Either source may be absent, and each one adds only when it has this property, so a
        // player with neither gets 0.
        if (cloth != null && cloth.properties != null && cloth.properties.ContainsKey(type))
        {
            value += cloth.properties[type];
        }
        if (DataManager.playerData.petType != GoodsType.NONE && PropConstants.MAP.ContainsKey((int)DataManager.playerData.petType))
        {
            Dictionary<PropertyType, int> pet = PropConstants.getPetProperty((int)DataManager.playerData.petType);
            if (pet.ContainsKey(type))
            {
                value += pet[type];
            }
        }
        return value;
    }

    /// <summary>
    /// 由 ClothInfo.GetDataBaseInfo 的串 (衣服类型, 一个分隔符, 属性) 还原衣服; 空串为新手衣服
    /// </summary>
    public static ClothInfo ClothInfo2ClothObj(string cloth)
    {
        // Empty or blank input means no saved cloth, so the starter cloth PROP_CLOTHES1 is
        // returned.
        if (StringUtil.isEmptyLine(cloth))
        {
            return ClothInfo.NewBornCloth((int)GoodsType.PROP_CLOTHES1);
        }
        cloth = cloth.Trim();
        int end = 0;
        // The leading digit run is the type, and exactly one following character is skipped as the
        // separator. Example: "4402", one separator, then "abc" gives type 4402 and property
        // "abc"; a bare "4402" gives an empty property. Input that does not start with a digit
        // makes int.Parse throw.
        while (end < cloth.Length && char.IsDigit(cloth[end]))
        {
            end++;
        }
        int type = int.Parse(cloth.Substring(0, end));
        string property = end + 1 < cloth.Length ? cloth.Substring(end + 1) : string.Empty;
        return new ClothInfo(new PropInfo(type, 1, property));
    }
    #endregion

    #region 玩家信息的修改记录
    // DataManager.playerData.isChange 每一位对应 DataBaseManager.userInfo 的一列, '1' 为改过还没同步给服务器.

    /// <summary>
    /// 刚和服务器同步过 (isSync) 时都没改过; 否则 (还没同步过的新玩家) 都算改过
    /// </summary>
    public static string GetInitPlayerDataChange(bool isSync)
    {
        // Example: with five columns and is_change at index 4, isSync false gives "11110" and
        // isSync true gives "00000".
        char[] flags = new string(isSync ? '0' : '1', DataBaseManager.userInfo.Length).ToCharArray();
        return ClearSelfFlag(flags);
    }

    /// <summary>
    /// 在原来的记录上加上这次改了的列
    /// </summary>
    public static string GetPlayerDataChange(string[] oldInfo, string[] newInfo)
    {
        // Starts from an all-'0' string sized to the current column list, so an isChange saved
        // under fewer columns is padded with '0' and a longer one is cut.
        char[] flags = GetInitPlayerDataChange(true).ToCharArray();
        string current = DataManager.playerData.isChange;
        for (int i = 0; current != null && i < current.Length && i < flags.Length; i++)
        {
            flags[i] = current[i];
        }
        // Earlier '1' flags are never lowered here; this call only adds columns that differ now.
        // Indices past the column list are ignored.
        foreach (int i in GetPlayerDataChangeId(oldInfo, newInfo))
        {
            if (i < flags.Length)
            {
                flags[i] = '1';
            }
        }
        return ClearSelfFlag(flags);
    }

    /// <summary>
    /// 记录本身那一列 (is_change) 不算玩家信息
    /// </summary>
    static string ClearSelfFlag(char[] flags)
    {
        // Without this, the flag string would mark its own column as changed whenever it is
        // rewritten, and CheckPlayerDataChange would send it.
        int index = System.Array.IndexOf(DataBaseManager.userInfo, "is_change");
        if (index >= 0)
        {
            flags[index] = '0';
        }
        return new string(flags);
    }

    /// <summary>
    /// 两次的玩家信息里值不同的列的下标; 没有旧的时为所有列
    /// </summary>
    public static List<int> GetPlayerDataChangeId(string[] oldInfo, string[] newInfo)
    {
        List<int> result = new List<int>();
        // Walks the length of newInfo; a null oldInfo, or a shorter one, marks every missing index
        // as changed, which is how a first save reports all columns.
        for (int i = 0; i < newInfo.Length; i++)
        {
            if (oldInfo == null || i >= oldInfo.Length || !StringUtil.isEqual(oldInfo[i], newInfo[i]))
            {
                result.Add(i);
            }
        }
        return result;
    }

    /// <summary>
    /// 改了的列名
    /// </summary>
    public static string[] GetPlayerDataChangeKey(string[] oldInfo, string[] newInfo)
    {
        List<string> result = new List<string>();
        foreach (int i in GetPlayerDataChangeId(oldInfo, newInfo))
        {
            // Indices come from newInfo, so newInfo must not be longer than
            // DataBaseManager.userInfo or this lookup throws.
            result.Add(DataBaseManager.userInfo[i]);
        }
        return result.ToArray();
    }

    /// <summary>
    /// 改了的列的新值
    /// </summary>
    public static string[] GetPlayerDataChangeInfo(string[] oldInfo, string[] newInfo)
    {
        List<string> result = new List<string>();
        foreach (int i in GetPlayerDataChangeId(oldInfo, newInfo))
        {
            // Uses the same order as GetPlayerDataChangeKey, so the two arrays pair up by
            // position.
            result.Add(newInfo[i]);
        }
        return result.ToArray();
    }

    /// <summary>
    /// 同步时要发的普通字段: 改过还没同步的列 (列名就是服务器的字段名), 加上每次都要发的同步时间和客户端时间
    /// </summary>
    public static List<string> CheckPlayerDataChange()
    {
        List<string> result = new List<string>();
        // The two time fields are always sent, even when no column is flagged.
        result.Add(PropertyConstants.DATA_SYNC_TIME);
        result.Add(PropertyConstants.CURRENT_CLIENT_TIME);
        string flags = DataManager.playerData.isChange;
        for (int i = 0; flags != null && i < flags.Length && i < DataBaseManager.userInfo.Length; i++)
        {
            // Contains prevents a second entry when a column shares its name with a time field.
            if (flags[i] == '1' && !result.Contains(DataBaseManager.userInfo[i]))
            {
                result.Add(DataBaseManager.userInfo[i]);
            }
        }
        return result;
    }

    /// <summary>
    /// 还没同步给服务器的操作
    /// </summary>
    public static Operation[] GetChangeOperation()
    {
        List<Operation> result = new List<Operation>();
        foreach (Operation operation in DataManager.instance.GetOperation())
        {
            // isChange 1 marks operations not yet sent to the server.
            if (operation.isChange == 1)
            {
                result.Add(operation);
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// 同步成功后: 发出去的操作删掉 (今天的购买记录留着算每日限购, 只去掉修改标记), 物品和关卡的修改标记清掉
    /// </summary>
    public static void ResetDataBaseChange()
    {
        DataManager dataManager = DataManager.instance;
        // Only the operations held for the last send are settled, so operations added after that
        // list was taken keep their change flag for the next sync.
        if (ServerTool.lastChangeOperation != null)
        {
            foreach (Operation operation in ServerTool.lastChangeOperation)
            {
                // Today's buys stay so GetCurrentDayGoodsBuyTimes still enforces the daily limit;
                // older buys and all other operations are deleted.
                if (operation.type == OPERATION_BUY && new BuyPropInfo(operation.type, operation.property, operation.isChange).IsCurrentDay())
                {
                    dataManager.ResetOperationChange(operation.property);
                }
                else
                {
                    dataManager.DeletSyncOperation(operation.property);
                }
            }
            // Clearing it makes a repeated call skip the operation step.
            ServerTool.lastChangeOperation = null;
        }

        // Flags are cleared both on the in-memory objects and through DataManager's reset calls
        // for stored rows, so neither copy is sent again on the next sync.
        foreach (ownPropInfo info in DataManager.playerData.ownProp)
        {
            info.isChange = false;
        }
        dataManager.ResetAllPlayerGoodsChange();

        foreach (List<LevelModel> levels in DataManager.uiModel.sceneLevelModel.Values)
        {
            foreach (LevelModel level in levels)
            {
                level.isChange = false;
            }
        }
        dataManager.ResetAllLevelChnage();
    }
    #endregion

    #region 其他
    /// <summary>
    /// 关卡的编号 100000 + 场景 * 1000 + 关卡 (和同步给服务器的关卡编号一样)
    /// </summary>
    public static int SceneLevel2Id(int scene, int level)
    {
        // Example: scene 2, level 5 gives 102005.
        return 100000 + scene * 1000 + level;
    }

    public static string GetStringArry2String(string[] array, char separator)
    {
        // string.Join puts the separator only between elements: {"1","0"} with ',' gives "1,0".
        return string.Join(separator.ToString(), array);
    }

    /// <summary>
    /// 按玩家已通的关卡设置各场景是否开启, 并重算星数
    /// </summary>
    public static void InitOpenSceneCount()
    {
        int starCount = 0;
        // Relies on sceneData holding at least sceneCount entries and on scene index i matching
        // SceneType value i.
        for (int i = 0; i < DataManager.sceneLevelData.sceneCount; i++)
        {
            bool isOpen = false;
            List<LevelModel> levels;
            if (DataManager.uiModel.sceneLevelModel.TryGetValue((SceneType)i, out levels))
            {
                foreach (LevelModel level in levels)
                {
                    // A scene opens when any of its levels is open; stars are summed over every
                    // listed level, whatever the state of its scene.
                    isOpen |= level.isOpen;
                    starCount += level.startCount;
                }
            }
            DataManager.sceneLevelData.sceneData[i].isOpen = isOpen;
        }
        // Overwrites the stored total, so after this call it always matches the level models.
        DataManager.playerData.starCount = starCount;
    }

    /// <summary>
    /// 换了玩家数据 (服务器的或合并的账号) 后: 其他标志补齐三项, 重读出现过的物品
    /// </summary>
    public static void InitPlayerOtherInfo()
    {
        List<string> values = new List<string>(StringUtil.String2Array(DataManager.playerData.otherInfo, ","));
        // Pads to at least three entries and keeps any extra ones: "1" becomes "1,0,0".
        while (values.Count < 3)
        {
            values.Add("0");
        }
        DataManager.playerData.otherInfo = GetStringArry2String(values.ToArray(), ',');

        // Cleared first so ids from the previous player do not carry over; blank entries are
        // skipped, and any other non-numeric entry makes int.Parse throw.
        DataManager.appearedProp.Clear();
        foreach (string id in StringUtil.String2Array(DataManager.playerData.appearProp, ","))
        {
            if (!StringUtil.isEmptyLine(id))
            {
                DataManager.appearedProp.Add(int.Parse(id));
            }
        }
    }
    #endregion
}
