/****************************************************
    文件：GameModel.cs
	功能：玩家相关数据模型类
*****************************************************/
using System;
using System.Collections.Generic;

namespace GameModel
{
    /// <summary>
    /// 玩家背包物品数据
    /// </summary>
    public class ownPropInfo
    {
        int allCount;
        /// <summary>
        /// tempCount holds props granted for the current level and is zeroed by DataManager before
        /// each level; fixCount is the permanent count written to the package table.
        /// </summary>
        int tempCount;
        int fixCount;
        int stealCount;
        /// <summary>
        /// 物品类型
        /// </summary>
        public GoodsType type;
        /// <summary>
        /// Set only by the constructor, and only for clothing types; RefreshProperty reads it, so
        /// it applies to those records.
        /// </summary>
        public PropInfo propInfo;
        /// <summary>
        /// 可以共用的属性
        /// 属性值为服装的标号
        /// </summary>
        public string property;
        /// <summary>
        /// 给网络修改用的变化标记
        /// </summary>
        public bool isChange;
        /// <summary>
        /// 必须带着属性构造
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fixCount"></param>
        /// <param name="tempCount"></param>
        /// <param name="property"></param>
        /// <param name="isChange"></param>
        public ownPropInfo( GoodsType type, int fixCount, int tempCount,string property = "",bool isChange = false)
        {
            this.fixCount = fixCount;
            this.tempCount = tempCount;
            // A null property is stored as an empty string, matching the empty default used for
            // non-clothing rows.
            this.property = property == null ? string.Empty : property;
            this.type = type;
            this.isChange = isChange;
            //初始化装备
            if (DataManagerTool.CheckGoodsTypeIsCloth(type))
            {
                // Clothing records wrap a PropInfo of count 1 in a ClothInfo. If it equals the
                // player's current clothesType, that field is pointed at this same object, so
                // later changes to the record's propInfo are seen in the worn clothes. This reads
                // DataManager.playerData, so the player model must exist first.
                propInfo = new ClothInfo(new PropInfo((int)type, 1, property));
                if (propInfo.Equals(DataManager.playerData.clothesType))
                {
                    DataManager.playerData.clothesType = (ClothInfo)propInfo;
                }
            }
        }
        /// <summary>
        /// 玩家偷了多少此道具
        /// </summary>
        public int StealCount
        {
            get { return stealCount; }
            set { stealCount = value; }
        }
        /// <summary>
        /// 临时道具数量和永久道具数量总数
        /// </summary>
        public int AllCount
        {
            // Computed on each read, so it always reflects both counts.
            get { return tempCount + fixCount; }
        }
        /// <summary>
        /// 临时道具数量 
        /// </summary>
        public int TempCount
        {
            get { return tempCount; }
            set { tempCount = value; }
        }
        /// <summary>
        /// 永久道具数量
        /// </summary>
        public int FixCount
        {
            get { return fixCount; }
            set { fixCount = value; }
        }

        /// <summary>
        /// Clothing matches on type and on the serial that PropInfo.getSn extracts from each
        /// property, so two property strings with the same serial match. Other types need type and
        /// property to be equal.
        /// </summary>
        public bool Equal(GoodsType type, string property)
        {
            if (DataManagerTool.CheckGoodsTypeIsCloth(type))
            {
                string sn = PropInfo.getSn(this.property);
                return this.type == type && StringUtil.isEqual(PropInfo.getSn(property), sn);
            }
            else
            {
                return type == this.type && StringUtil.isEqual(this.property, property);
            }
        }

        /// <summary>
        /// Copies the property back from propInfo; propInfo must be set.
        /// </summary>
        public void RefreshProperty()
        {
            property = propInfo.property;
        }
    }

    /// <summary>
    /// 玩家关卡信息
    /// </summary>
    public class LevelModel
    {
        /// <summary>
        /// level is 1-based; DataManager keeps the model for level n at list index n - 1.
        /// </summary>
        public int level;
        public bool isOpen;
        public int startCount;
        public int score;
        public bool isChange;
    }

    /// <summary>
    /// 玩家基础信息类
    /// </summary>
    public struct PlayerModel
    {
        /// <summary>
        /// As a struct, a copy of DataManager.playerData in a local variable is independent of it.
        /// DataManager therefore changes fields directly on the static field, and the nested
        /// userInfo works the same way.
        /// </summary>
        public int HP;
        public int level;
        public List<ownPropInfo> ownProp;
        public int silverCoinCount;
        public int goldCoinCount;

        public int starCount;
        public long energy;
        public long time;
        public SceneType sceneType;
        public GoodsType mainRoleType;
        public GoodsType companionRoleType;
        public GoodsType petType;
        public ClothInfo clothesType;
        public GoodsType weaponType;
        public UserInfo userInfo;
        public long utcTime;
        public string appearProp;

        public int getStarRewardTimes;
        public SettingModel settingModel;
        public string signInfo;
        public string otherInfo;
        /// <summary>
        /// A string built by DataManagerTool, set by InitPlayerModel and UpdatePlayerInfo.
        /// </summary>
        public string isChange;
    }

    /// <summary>
    /// 玩家账号信息
    /// </summary>
    public struct UserInfo
    {
        public string GUID;
        public string deviceId;
        public long gameId;
        public string nickName;
        public string account;
        public string password;
    }

    public struct StoreModel
    {
        public List<StorePropPackage> propPackages;
        public List<StoreProp> props;
        public List<StoreGoldCoin> goldCoins;
    }
    public struct StoreGoldCoin
    {
        public int goldNumber;
        public float RMBNumber;
    }

    public struct StoreProp
    {
        public GoodsType propType;
        public float price;
    }

    public struct PackProp
    {
        /// <summary>
        /// 礼包名称
        /// </summary>
        public string name;
        public Dictionary<GoodsType, int> containProp;
    }
    public struct StorePropPackage
    {
        public Dictionary<GoodsType, int> props;
        public float price;
    }
    /// <summary>
    /// sceneLevelModel maps each scene to its list of LevelModel, which DataManager indexes with
    /// level - 1.
    /// </summary>
    public struct UIModel
    {
        public SignInModel signInModel;
        public RankingModel rankingModel;
        public Dictionary<SceneType, List<LevelModel>> sceneLevelModel;
        public GameOverModel gameOverModel;
    }
    public class SignInModel
    {
        /// <summary>
        /// 额外领取签到多少天的参数
        /// </summary>
        const int TOTALSIGN_REWARD_NUM = 4;
        /// <summary>
        /// 每月签到情况
        /// </summary>
        public int year;
        public int month;
        public int day;
        /// <summary>
        /// Bit i of the stored mask maps to signedDays[i], day i + 1 of the month; e.g. mask 5
        /// (binary 101) marks days 1 and 3 as signed.
        /// </summary>
        public bool[] signedDays;
        public bool[] continueSignReward;
        public int totleSignNum;
        /// <summary>
        /// 推送服务器数据
        /// </summary>
        int i_signedDays;
        /// <summary>
        /// GetDataBaseInfo writes these integer masks; the bool arrays are rebuilt from them after
        /// each change.
        /// </summary>
        int i_continueSignReward;
        /// <summary>
        ///  年+月，具体是哪天，是否签到，是否额外领取
        /// </summary>
        /// <param name="signInfo">服务器的签到string数据</param>
        public SignInModel(int year, int month, int day, string signInfo)
        {
            // signInfo needs at least four fields. The first two are skipped in favour of the year
            // and month arguments, and the third and fourth are the sign and reward masks.
            string[] values = signInfo.Split(',');
            Init(year, month, day, int.Parse(values[2]), int.Parse(values[3]));
        }
        /// <summary>
        ///  获取签到的服务器信息
        /// </summary>
        /// <returns></returns>
        public string GetDataBaseInfo()
        {
            // Writes year, month, sign mask and reward mask in the layout the constructor reads
            // back.
            return year + "," + month + "," + i_signedDays + "," + i_continueSignReward;
        }
        void Init(int year, int month, int day, int signDay, int continueSignDay)
        {
            this.year = year;
            this.month = month;
            this.day = day;
            this.i_signedDays = signDay;
            this.i_continueSignReward = continueSignDay;
            // The array length follows the month, 28 to 31, so mask bits past the last day are
            // ignored.
            this.signedDays = getValue(signDay, DateTime.DaysInMonth(year, month));
            this.continueSignReward = getValue(continueSignDay, TOTALSIGN_REWARD_NUM);
            this.totleSignNum = GetTotleSignNumber();
        }
        /// <summary>
        /// 签到奖励
        /// </summary>
        /// <param name="day">签到天数</param>
        /// <returns>奖励列表</returns>
        public PropInfo[] SignDay(int day)
        {
            // day is 1-based and sets bit day - 1; e.g. day 3 on mask 0 gives mask 4. The new text
            // is copied into playerData.signInfo, and the day's rewards are returned.
            totleSignNum++;
            i_signedDays = setValueTrue(i_signedDays, day - 1);
            //int值变化，bool数组应该跟着变化
            signedDays = getValue(i_signedDays, DateTime.DaysInMonth(year, month));
            SignUpdateData();
            return getRewards(day);
        }
        /// <summary>
        /// 领取连续签到奖励
        /// </summary>
        /// <param name="index">连续领取标记下标</param>
        /// <returns>奖励物品列表</returns>
        public PropInfo[] RewardContinueSign(int index)
        {
            // index is a 0-based bit among the four continuous-sign rewards; the rewards
            // themselves come from SignConstants.
            i_continueSignReward = setValueTrue(i_continueSignReward, index);
            continueSignReward = getValue(i_continueSignReward, TOTALSIGN_REWARD_NUM);
            SignUpdateData();

            return SignConstants.getContinueSignRewards(index);

        }
        /// <summary>
        /// 更新玩家的数据，保存玩家签到数据
        /// </summary>
        public void SignUpdateData()
        {
            // Updates only the in-memory player model.
            DataManager.playerData.signInfo = GetDataBaseInfo();
        }
        /// <summary>
        /// 连续签到天数
        /// </summary>
        /// <returns></returns>
        int GetTotleSignNumber()
        {
            int count = 0;
            // Counts every signed day before today, adjacent or not, plus today, and ignores later
            // days. Example: mask binary 1011 on day 4 counts days 1 and 2, skips day 3, counts
            // today, and returns 3.
            for (int i = day - 2; i >= 0; i--)
            {
                if (signedDays[i])
                {
                    count++;
                }
            }
            bool today = signedDays[day - 1];
            if (today)
            {
                count++;
            }

            return count;
        }
        /// <summary>
        ///  每天签到奖励
        /// </summary>
        /// <param name="day">具体的日期</param>
        /// <returns>奖励物品的数据信息</returns>
        public PropInfo[] getRewards(int day)
        {
            return SignConstants.getReward(year, month, day);
        }
        bool[] getValue(int value, int length)
        {
            bool[] result = new bool[length];
            for (int i = 0; i < length; i++)
            {
                // Reads bit i by shifting right and masking with 1.
                result[i] = ((value >> i) & 1) == 1;
            }
            return result;
        }
        /// <summary>
        /// 把适当位置的标志位设置为Ture
        /// </summary>
        /// <param name="value"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        int setValueTrue(int value, int index)
        {
            // The OR keeps every existing bit and sets the one at index.
            return (value | (1 << index));
        }

    }
    /// <summary>
    ///游戏结算界面所需的变化参数信息
    /// </summary>
    public struct GameOverModel
    {
        public int starCount;
        public int energyCount;
    }

    public struct SettingModel
    {
        public bool sound;
        public bool music;
    }



    /// <summary>
    ///     排行榜信息
    /// </summary>
    public class RankingModel
    {
        public RankingInfo[] list;
        public int my_rank;
    }

    /// <summary>
    /// 排行榜玩家信息
    /// </summary>
    public class RankingInfo
    {
        
        public int role_type;/// 玩家角色类型

        public string nick_name; /// 玩家昵称
 
        public int star_count;/// 通关最高星数
 
        public string cloth; /// 玩家指定服装拼接
 
        public int pet_id;/// 玩家指定宠物ID

        public int weapon_id; /// 玩家指定武器ID

        public string pets; /// 玩家主动牺牲的宠物个数

        /// <summary>
        /// 获取玩家的衣服
        /// </summary>
        /// <returns>玩家拥有的(共用)道具</returns>
        public ClothInfo GetCloth()
        {
            // Builds the ClothInfo from the concatenated cloth string through DataManagerTool.
            return DataManagerTool.ClothInfo2ClothObj(cloth);
        }
    }
}
