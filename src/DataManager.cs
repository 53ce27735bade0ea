/*
 * Holds the game's shared runtime state in static fields and keeps it in step with a local
 * database through DataBaseManager. Awake resets the statics and sets instance. Init then parses
 * configs, builds the default player model, opens the database and takes a snapshot of the player
 * data that later UpdatePlayerInfo calls diff against. Join and LoadSceneData fill allGoodsPrefab
 * for the current scene and role. LoadLevelData parses a level's map and rebuilds its prop list
 * from map, equipped and bought props. The update and reset methods change the in-memory models
 * first and then write the matching rows or change flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 数据管理--管理数据库的存取
/// </summary>
public class DataManager : MonoBehaviour
{
    /// <summary>
    /// 场景进出场动画秒数
    /// </summary>
    public const float PTW = 0.4f;

    /// <summary>
    /// 道具库
    /// </summary>
    public static List<int> BuyTempProp = new List<int>();

    /// <summary>
    /// GameObject
    /// </summary>
    public static Dictionary<AllNeedCreatType, GameObject> allGoodsPrefab = new Dictionary<AllNeedCreatType, GameObject>();
    
    /// <summary>
    /// 缓存在池子里的游戏物体
    /// </summary>
    public static Dictionary<int, GameObject> allGoods = new Dictionary<int, GameObject>();

    

    /// <summary>
    /// 数据管理
    /// </summary>
    public DataBaseManager dbManager;

    /// <summary>
    /// 玩家已出现道具
    /// </summary>
    public static List<int> appearedProp = new List<int>();

    /// <summary>
    /// 当前适用地图配置文件
    /// </summary>
    public static MapData mapData;

    /// <summary>
    /// 当前适用地图配置文件转换成字节流
    /// </summary>
    public static int[,] mapByteData;

    /// <summary>
    /// 玩家基础数据
    /// </summary>
    public static GameModel.PlayerModel playerData;

    /// <summary>
    /// game UI展示data
    /// </summary>
    public static GameModel.UIModel uiModel;

    /// <summary>
    /// 游戏内所有道具的属性值
    /// </summary>
    public static GoodsProperty goodsProperty;

    /// <summary>
    /// 场景关卡信息数据集合
    /// </summary>
    public static SceneLevelData sceneLevelData;

    /// <summary>
    /// 每个场景道具分数
    /// </summary>
    /// 玩家累加关卡
    public static Dictionary<int, PlayerLevelData> playerLevelData;

    /// <summary>
    /// 上次加载的场景
    /// </summary>
    static SceneType lastLoadSceneType = SceneType.NONE;

    /// <summary>
    /// 装载玩家拥有道具的比重
    /// </summary>
    static Dictionary<int, int> equipmentProp = new Dictionary<int, int>();

    /// <summary>
    /// 玩家在本地操作时提前保存的数据
    /// 用户检测本次登录是否有数据</summary>
    string[] oldPlayerInfo;

    /// <summary>
    /// 玩家购买道具记录，每种道具购买上限后，一天只记录一种
    /// </summary>
    public static List<BuyPropInfo> playerBuyInfo = new List<BuyPropInfo>();

   /// <summary>
   /// Assigned in Awake after Clear, so it refers to the DataManager that awoke most recently.
   /// </summary>
   public static DataManager instance;

   /// <summary>
   /// 游戏的基础自适应数据
   /// </summary>
   public static GameInfo gameInfo = new GameInfo(1920, 1080);

    /// <summary>
    /// Static fields outlive scene loads, so each new DataManager resets them before publishing
    /// itself as instance.
    /// </summary>
    void Awake()
    {
        Clear();       
        instance = this;
    }

    /// <summary>
    /// 清空数据，防止其他场景切回本场景数据不刷新
    /// </summary>
    void Clear()
    {
        // Only the collections, lastLoadSceneType and the two models are reset here;
        // sceneLevelData, goodsProperty, gameInfo and mapData keep their values until Init or
        // ReadMapLevelData reassign them.
        BuyTempProp.Clear();
        appearedProp.Clear();
        equipmentProp.Clear();
        playerBuyInfo.Clear();
        playerBuyInfo.Clear();
        allGoodsPrefab.Clear();
        allGoods.Clear();
        // Resetting to NONE makes the next Join reload scene assets even if the scene type matches
        // the one loaded before.
        lastLoadSceneType = SceneType.NONE;

        // A fresh PlayerModel leaves ownProp and its strings null, and a fresh UIModel leaves
        // sceneLevelModel null, so InitPlayerModel or another initialiser must run before they are
        // read.
        playerData = new GameModel.PlayerModel();
        uiModel = new GameModel.UIModel();
    }
    /// <summary>
    /// 初始化global数据
    /// </summary>
    public void Init()
    {
        // Each config is fetched as JSON text by key and mapped with LitJson. The order of steps
        // below matters: MagicTool.Init runs before InitPlayerModel, which calls
        // MagicTool.GetCurrentTime.
        sceneLevelData = JsonMapper.ToObject<SceneLevelData>(ConfigManager.GetConfigInfo ("scene_level_data"));
        gameInfo = JsonMapper.ToObject<GameInfo>(ConfigManager.GetConfigInfo("gameinfo"));        
        goodsProperty = JsonMapper.ToObject<GoodsProperty>(ConfigManager.GetConfigInfo("gp"));

        //1．初始化全局静态工具等
        MagicTool.Init();

        //3．初始化玩家基本游戏数据 
        InitPlayerModel();        

        //4．初始化数据库       
        dbManager = new DataBaseManager();
        // An empty GUID is passed here, while InitNewAccount passes the account's GUID.
        dbManager.Join (string.Empty);        
        // This snapshot is the baseline for the first UpdatePlayerInfo, which writes only the
        // columns that differ from it.
        oldPlayerInfo = dbManager.GetPlayerModleToStrings();

        //5.初始化tag
        InitTags();
        //6.初始化以外出现物品记录
        InitAppearProp();
        //7.同步本机保存的关卡通关数据
        InitSceneInfo();
    }

    /// <summary>
    /// Replaces dbManager with one joined under the given GUID and reruns the tag, appeared-prop
    /// and scene setup. With isReset true the in-memory player model is kept rather than reset to
    /// defaults. oldPlayerInfo is not re-read here, so the next UpdatePlayerInfo diffs against the
    /// snapshot from Init or the last update.
    /// </summary>
    public void InitNewAccount(string GUID, bool isReset = false)
    {
        if (!isReset)
        {
            //3．初始化玩家基本游戏数据
            InitPlayerModel();
        }
        //4．初始化数据库
        dbManager = new DataBaseManager();
        dbManager.Join(GUID);
        //5.初始化tag
        InitTags();
        //6.初始化以外出现物品记录
        InitAppearProp();
        //7.同步本机保存的关卡通关数据
        InitSceneInfo();
    }

    /// <summary>
    /// 加入新的用户，重新刷新玩家的数据
    /// </summary>
    public void Join()
    {

        // HP is reset to 1 on every join. Scene assets are reloaded only when the player's scene
        // differs from the one last loaded, so rejoining the same scene reuses allGoodsPrefab.
        playerData.HP = 1;

        if (lastLoadSceneType != playerData.sceneType)
        {
            //加载scene资源
            LoadSceneData();
        }
    }




    /// <summary>
    ///  加载场景通用资源
    /// </summary>
    public void LoadSceneData()
    {
        // Recorded before loading so Join can skip this scene next time. The dictionary is cleared
        // so the previous scene's prefabs do not remain.
        lastLoadSceneType = playerData.sceneType;
        allGoodsPrefab.Clear();
        // Loads the Effect folder, common prefabs and this scene's prefabs. The scene number
        // becomes the key "Scene" plus the number, e.g. scene 2 reads Scene2.
        LoadAllGoodsPrefab(true, (int)playerData.sceneType);

        // Role prefabs load after the scene's, so a role prefab with the same parsed name replaces
        // the scene one.
        LoadRoleData();
    }
    /// <summary>
    /// 登录新账号，或者初次进入load主角资源
    /// </summary>
    public void LoadRoleData()
    {
        // The score table reads the companion's entry as the companion now chosen.
        PointConstants.init();
        // Only ROLE_BOY and ROLE_GIRL load role prefabs; any other mainRoleType, including the
        // NONE set by InitPlayerModel, loads nothing here. Each call also loads the Effect folder
        // again, but its names are only added when absent.
        switch (playerData.mainRoleType)
        {
            case GoodsType.ROLE_BOY:                
                LoadAllGoodsPrefab(false, -1, true, false);
                break;
            case GoodsType.ROLE_GIRL:                
                LoadAllGoodsPrefab(false, -1, false, true);
                break;
        }
    }
    /// <summary>
    ///    进入一个新场景加载资源
    /// </summary>
    public void LoadLevelData()
    {       
        // Uses the player's current scene with the given level, so playerData.sceneType must
        // already be the scene being entered.
        ReadMapLevelData(playerData.level);
    }

    /// <summary>
    ///     初始化场景信息
    /// </summary>
    void InitSceneInfo()
    {
        DataManagerTool.InitOpenSceneCount();
    }
    #region 更新玩家物品数据
    /// <summary>
    /// 更新玩家物品数据
    /// </summary>
    /// <param name="type">物品类型</param>
    /// <param name="count">物品数量</param>
    /// <param name="isTemp">临时物品或者永久物品</param>
    /// <param name="property">服装的标号</param>
    /// <param name="oldProperty">需要修改的服装标号  多用于服装</param>
    public void UpdataPlayerGoods(GoodsType type, int count, bool isTemp = true, string property = "", string oldProperty = "", int isChange = 1)
    {
        //参数的转换方式
        int tempCount = isTemp ? count : 0;
        // A temporary change goes only to the temp count and a permanent one only to the fixed
        // count; e.g. count 2 with isTemp true gives tempCount 2 and fixCount 0.
        int fixCount = isTemp ? 0 : count;        
        // An existing record is changed in place; otherwise a new record is appended to ownProp.
        if (DataManagerTool.CheckOwnPropContain(type, property))
        {
            //存在
            GameModel.ownPropInfo info = DataManagerTool.GetOwnProp(type, property);            

            info.TempCount += tempCount;
            info.FixCount += fixCount;

            // Spending more temporary props than held takes the rest from the permanent count.
            // Example: TempCount 1, FixCount 3 and a temporary count of -2 give TempCount -1, then
            // FixCount 3 + (-1) = 2 and TempCount 0. FixCount 2 is written right away, because a
            // temporary call does not reach the database write below.
            if (info.TempCount < 0)
            {
                //说明临时道具用完了，可能用永久道具，需要减永久道具，但是类型不符的时候无法相减，直接扣除永久同类型道具即可
                info.FixCount += info.TempCount;
                //道具全部用完，数量为0
                info.TempCount = 0;
                //剩余的永久道具
                info.FixCount = info.FixCount < 0 ? 0 : info.FixCount;
                // The row is found by type and oldProperty but written with property, so one
                // update can move a clothing row to a new property.
                dbManager.UpdateGoodsInfo(DataTable.packageInfoTable, DataBaseManager.propInfo, new string[] { type.ToString(),property, info.FixCount.ToString() ,isChange.ToString() }, new string[] { "type", "property" }, new string[] { type.ToString(), oldProperty });
            }
            //更新最新的道具数量
            fixCount = info.FixCount;
            if (!isTemp)
            {
                // Only permanent changes mark the record for network sync; temporary level props
                // stay unmarked.
                info.isChange = true;
            }
        }
        else
        {
            //不存在      
            int change = isTemp ? 0 : isChange;
            // A new record from a temporary call is never marked changed; a permanent one is
            // marked when isChange is 1.
            playerData.ownProp.Add(new GameModel.ownPropInfo(type, fixCount, tempCount, property, change == 1));    
          
        }

        // Temporary props stay in memory only; permanent counts reach packageInfo, clamped at 0.
        if (!isTemp)
        {
            //更新数据库
            if (fixCount <= 0)
            {
                fixCount = 0;
            }
            dbManager.UpdateGoodsInfo(DataTable.packageInfoTable, DataBaseManager.propInfo, new string[] { type.ToString(),property, fixCount.ToString() ,isChange.ToString()}, new string[] { "type", "property" }, new string[] { type.ToString(), oldProperty });
        }
    }
    #endregion

    /// <summary>
    /// 更新玩家个人游戏估计数据
    /// </summary>
    /// <param name="data"></param>
    public void UpdataPlayerLevelData(PlayerLevelData data)
    {
        // The row is keyed by id, and the values follow the column order of
        // PlayerLevelData.GetStringArray.
        dbManager.UpdatePlayerLevelData(DataTable.playerLevelData, DataBaseManager.playerLevelData, data.GetStringArray(), new string[] { "id" }, new string[] { data.id.ToString() });
    }
    /// <summary>
    /// 清空临时包裹栏
    /// </summary>
    public void ClearPackageTable()
    {
        // Removes every package row whose count column reads 0.
        dbManager.DeleteTableValue(DataTable.packageInfoTable, new string[] { "count" }, new string[] { "0" });
    }
    /// <summary>
    /// 添加一个玩家操作
    /// </summary>
    /// <param name="id">物品类型</param>
    /// <param name="property">服装特效等的标号</param>
    public void InsertOperation(string id, string property)
    {
        //1.内存更新
        dbManager.InsertInfo(DataTable.operationInfoTable, new string[] { id, property ,"1"}, DataBaseManager.operation);
    }
    /// <summary>
    /// 更新玩家金币数量
    /// </summary>
    /// <param name="type">货币类型</param>
    /// <param name="count">数量</param>
    public void UpdateCoin(GoodsType type, int count)
    {
        // HAPPY_COIN adjusts goldCoinCount and SILVER_COIN adjusts silverCoinCount, with no floor
        // on negative counts. Any other type changes no balance but still triggers
        // UpdatePlayerInfo.
        if (type == GoodsType.HAPPY_COIN)
        {
            playerData.goldCoinCount += count;
        }
        else if (type == GoodsType.SILVER_COIN)
        {
            playerData.silverCoinCount += count;
        }       
        UpdatePlayerInfo(false);
    }
    /// <summary>
    /// 当玩家个人信息有更新时，添加需要更新的备注到数据库中
    /// </summary>
    public  void UpdatePlayerInfo(bool isSync = false)
    {
        // Compared with oldPlayerInfo, this snapshot decides the change flag and which columns are
        // written.
        string[] playerNewInfo = dbManager.GetPlayerModleToStrings();
        //设置是否需要更新的标记
        playerData.isChange = isSync? DataManagerTool.GetInitPlayerDataChange(true): DataManagerTool.GetPlayerDataChange(oldPlayerInfo, playerNewInfo);
        //重新读取一次
        playerNewInfo = dbManager.GetPlayerModleToStrings();
        //当数据有变化时更新
        if (DataManagerTool.GetPlayerDataChangeId(oldPlayerInfo, playerNewInfo).Count>0)
        {
            // Only the changed keys and values are written, to the userInfo row whose guid matches
            // the player's GUID; with no change nothing is written.
            dbManager.UpdatePlayerInfo(DataTable.userInfoTable, DataManagerTool.GetPlayerDataChangeKey(oldPlayerInfo, playerNewInfo), DataManagerTool.GetPlayerDataChangeInfo(oldPlayerInfo, playerNewInfo), new string[] { "guid" }, new string[] { playerData.userInfo.GUID });
        }
        //重新设置一次值
        oldPlayerInfo = playerNewInfo;
    }
    /// <summary>
    /// 更改玩家当前关卡信息
    /// </summary>
    /// <param name="level"></param>
    public void UpdataPlayerSceneLevel(int level)
    {       
        //更改玩家下一关卡信息
        int currentLevel = level + 1;
        
        // level is the one just finished, so currentLevel is the next one. When it exceeds the
        // scene's level count, nothing is unlocked.
        if (currentLevel > uiModel.sceneLevelModel[playerData.sceneType].Count)// 当本场景下一个关卡不是本场景路径时，代表通关本地图
        {
        }
        else
        {
            UnLockLevel(playerData.sceneType, currentLevel);
            // A special next level triggers a recursive call, so consecutive special levels unlock
            // as a chain. Example: finishing level 3 with level 4 special unlocks 4, then the
            // recursion unlocks 5, and if 5 is special too, 6 follows. Each check parses that
            // level's map config.
            if (CheckLevelIsSpecial((int)playerData.sceneType, currentLevel))
            {
                UpdataPlayerSceneLevel(currentLevel);
                return;
            }
        }
    }
    /// <summary>
    ///  解锁一个场景
    /// </summary>
    /// <param name="sceneType">场景ID</param>
    public void UnLockScene(int sceneType)
    {
        // Indexes at or past sceneCount are ignored. An already open scene is left as it is and
        // does not move the player.
        if (sceneLevelData.sceneCount <= sceneType)
        {
            //关卡已经全部完成
            return;
        }
        //每一个新场景的第一关默认开启
        if (!sceneLevelData.sceneData[sceneType].isOpen)
        {
            // Opening a scene moves the player into it, and UpdataPlayerSceneLevel(0) then unlocks
            // its level 1 plus any special levels directly after it.
            sceneLevelData.sceneData[sceneType].isOpen = true;

            playerData.sceneType = (SceneType)sceneType;

            UpdataPlayerSceneLevel(0);
        }
    }
    /// <summary>
    /// 解锁所有关卡
    /// </summary>
    /// <param name="scene"></param>
    public void UnlocckAllScene(int scene)
    {
        // Opens the scene, then every closed level from 1 to levelCount. The loop index is
        // zero-based, while UnLockLevel takes i + 1. The scene's list in sceneLevelModel must hold
        // at least levelCount entries.
        sceneLevelData.sceneData[scene].isOpen = true;
        for(int i = 0; i < sceneLevelData.sceneData[scene].levelCount; i++)
        {
            if (!uiModel.sceneLevelModel[(SceneType)scene][i].isOpen)
            {//解锁指定关卡
                UnLockLevel((SceneType)scene, i + 1);
            }
        }
    }
    /// <summary>
    /// 解锁玩家指定场景的关卡
    /// </summary>
    /// <param name="scene">场景</param>
    /// <param name="levelId">关卡</param>
    public void UnLockLevel(SceneType scene, int levelId)
    {
        // levelId is 1-based, so level 1 is list index 0. Both the memory model and the
        // passLevelInfo row for that scene and level are set open and changed.
        uiModel.sceneLevelModel[scene][levelId - 1].isOpen = true;
        uiModel.sceneLevelModel[scene][levelId - 1].isChange = true;
        dbManager.UpdateLevleInfo(DataTable.passLevelInfoTable, new string[] { "isOpen", "isChange" }, new string[] { "1", "1" }, new string[] { "scene", "level" }, new string[] { ((int)scene).ToString(), levelId.ToString() });

    }
   
    /// <summary>
    /// 是不是特色关卡
    /// </summary>
    /// <param name="scene">场景</param>
    /// <param name="level">关卡</param>
    private bool CheckLevelIsSpecial(int scene, int level)
    {
        return JsonMapper.ToObject<MapData>(ConfigManager.GetMapConfigInfo(scene, level)).isSpecial == 1;
    }
    /// <summary>
    /// 更新玩家关卡数据
    /// </summary>
    /// <param name="scene"></param>
    /// <param name="level"></param>
    /// <param name="startCount"></param>
    /// <param name="score"></param>
    /// <param name="isChange"></param>
    /// <param name="isOpen"></param>
    public void UpdateLevelInfo(SceneType scene, int level, int startCount, int score, bool isChange, int isOpen = 1)
    {
        // level is 1-based. All four values are set in memory and then written to the same row,
        // with isOpen stored as given and isChange as 1 or 0.
        uiModel.sceneLevelModel[scene][level - 1].startCount = startCount;
        uiModel.sceneLevelModel[scene][level - 1].score = score;
        uiModel.sceneLevelModel[scene][level - 1].isChange = isChange;
        uiModel.sceneLevelModel[scene][level - 1].isOpen = isOpen == 1;
        dbManager.UpdateLevleInfo(DataTable.passLevelInfoTable, new string[] { "startCount", "score" ,"isOpen"  , "isChange" }, new string[] { startCount.ToString(), score.ToString() , isOpen.ToString() , isChange ? "1" : "0" }, new string[] { "scene", "level" }, new string[] { ((int)scene).ToString(), level.ToString() });
    }

    /// <summary>
    /// 重置本地库的修改备注位
    /// </summary>
    /// <param name="type">道具类型</param>
    /// <param name="property">服装标号</param>
    public void ResetPlayerGoodsChange(GoodsType type, string property = "")
    {
        // Clears the change flag only in the package table; ownPropInfo.isChange in memory keeps
        // its value.
        dbManager.UpdateGoodsInfo(DataTable.packageInfoTable, new string[] { "isChange" }, new string[] { "0" }, new string[] { "type", "property" }, new string[] { type.ToString(),property});
    }
    /// <summary>
    /// 重置本地库的修改备注位
    /// </summary>
    /// <param name="scene">场景ID</param>
    /// <param name="level">关卡ID</param>
    public void ResetLevelChange(SceneType scene, int level)
    {        
        // Only the stored row is reset; the LevelModel.isChange in uiModel keeps its value.
        dbManager.UpdateLevleInfo(DataTable.passLevelInfoTable, new string[] { "isChange" }, new string[] { "0" }, new string[] { "scene", "level" }, new string[] { ((int)scene).ToString(), level.ToString() });
    }
    /// <summary>
    ///  清除玩家的操作
    /// </summary>
    public void DeletSyncOperation(string property)
    {
        // Deletes every operation row with this property, whatever its type.
        dbManager.DeleteTableValue(DataTable.operationInfoTable, new string[] { "property" }, new string[] { property });
    }

    /// <summary>
    /// 重置本地库的修改备注位
    /// </summary>
    public void ResetOperationChange(string property)
    {
        // Resets the change flag of operation rows with this property, using UpdateLevleInfo with
        // the operation table name.
        dbManager.UpdateLevleInfo(DataTable.operationInfoTable, new string[] { "isChange" }, new string[] { "0" }, new string[] { "property" }, new string[] { property });
    }

    /// <summary>
    /// 清空所有玩家个人游戏估计数据
    /// </summary>
    public void ResetPlayerLevelData()
    {
        // playerLevelData must already be assigned, since Clear is called on it directly. The
        // dictionary and the whole table are emptied together.
        playerLevelData.Clear();
        dbManager.DeleteAllTableValue(DataTable.playerLevelData);
    }
    /// <summary>
    /// 清除本地所有需要和服务器同步的数据
    /// </summary>
    public void ResetAllSyncData()
    {
        //1.清除内存中玩家拥有的物品信息
        playerData.ownProp.Clear();
        //2.清除数据库中玩家拥有的物品信息
        dbManager.DeleteAllTableValue(DataTable.packageInfoTable);
        //3.清除数据库中玩家每个关卡的操作信息
        dbManager.DeleteAllTableValue(DataTable.operationInfoTable);
        //4.根据客户端数据，初始化服务器没有的关卡信息
        dbManager.ResetInsertLevelInfo();
    }
    /// <summary>
    /// 重置本地所有关卡的修改状态
    /// </summary>
    public void ResetAllLevelChnage()
    {
        // Matches rows whose isChange is 1 and sets them to 0, clearing every stored level flag at
        // once; LevelModel flags in memory are not touched.
        dbManager.UpdateLevleInfo(DataTable.passLevelInfoTable, new string[] { "isChange" }, new string[] { "0" }, new string[] { "isChange" }, new string[] { "1" });
    }
    /// <summary>
    /// 重置本地所有玩家道具的修改状态
    /// </summary>
    public void ResetAllPlayerGoodsChange()
    {
        // Same pattern for packageInfo: each row with isChange 1 becomes 0, and in-memory records
        // keep their flags.
        dbManager.UpdateGoodsInfo(DataTable.packageInfoTable, new string[] { "isChange" }, new string[] { "0" }, new string[] { "isChange" }, new string[] { "1" });
    }
    /// <summary>
    /// 更新玩家装备数据
    /// </summary>
    /// <param name="type">服装，特效，宠物，武器</param>    
    /// <param name="property">服装装备的标示</param>
    public void UpdatePlayerEquipment(GoodsType type, string property = "")
    {        
        // Checks run in the order pet, weapon, clothing, and the first match wins. For clothing
        // the player must own a matching record, because its propInfo becomes clothesType. Any
        // other type changes nothing before the player data is saved.
        if (DataManagerTool.CheckGoodsTypeIsPet(type))
        {
            playerData.petType = type;
        }
        else if (DataManagerTool.CheckGoodsTypeIsWeapon(type))
        {
            playerData.weaponType = type;
        }
        else if (DataManagerTool.CheckGoodsTypeIsCloth(type))
        {
            playerData.clothesType = (ClothInfo)DataManagerTool.GetOwnProp(type, property).propInfo;
        }
        UpdatePlayerInfo(false);

    }
    /// <summary>
    ///     清空指定的表
    /// </summary>
    /// <param name="tableName">表名</param>
    public void DeleAllTableValue(string tableName)
    {
        dbManager.DeleteAllTableValue(tableName);
    }


    /// <summary>
    /// 获取玩家的操作信息
    /// </summary>
    /// <returns>操作信息类</returns>
    public Operation[] GetOperation()
    {
        return dbManager.GetOperation();
    }
    #region 初始化玩家信息

    /// <summary>
    /// 初始化player数据
    /// </summary>
    void InitPlayerModel()
    {
        // Sets new-player defaults. ownProp gets a fresh empty list, so any earlier records are
        // dropped.
        playerData.HP = 1;
        playerData.goldCoinCount = 0;
        playerData.silverCoinCount = 0;
        playerData.clothesType = ClothInfo.NewBornCloth(4401);
        playerData.companionRoleType = GoodsType.NONE;
        playerData.mainRoleType = GoodsType.NONE;
        playerData.level = 1;
        playerData.ownProp = new List<GameModel.ownPropInfo>();
        playerData.petType = GoodsType.NONE;
        playerData.sceneType = SceneType.PASTORALISM;
        playerData.starCount = 0;
        //开发使用的DeviceID
        playerData.userInfo.account = SystemInfo.deviceUniqueIdentifier;
        playerData.userInfo.password = "YOUR_DEFAULT_PASSWORD";
        playerData.userInfo.gameId = -1L;
        playerData.userInfo.GUID = string.Empty;
        playerData.userInfo.deviceId = SystemInfo.deviceUniqueIdentifier;
        playerData.userInfo.nickName = "开心锤子玩家";

        playerData.weaponType = GoodsType.WEAPON_MHAMMER;
        playerData.energy = EnergySystem.GetEnergy(30);
        playerData.time = MagicTool.GetCurrentTime(false);
        playerData.utcTime = -1L;
        // An integer plus string.Empty gives the text 4007, the single entry InitAppearProp later
        // parses into appearedProp.
        playerData.appearProp = 4007 + string.Empty;
        playerData.settingModel.music = true;
        playerData.settingModel.sound = true;
        playerData.getStarRewardTimes = 0;
        // signInfo needs four comma fields because SignInModel reads the third and fourth as bit
        // masks; otherInfo holds the three flags that OtherInfo reads.
        playerData.signInfo = "0,0,0,0";
        playerData.otherInfo = "0,0,0";//新手包是否取消显示默认0 首冲是否激活默认0 新手面板是否点击完成
        //未同步数据服务器，从0开始
        playerData.isChange = DataManagerTool.GetInitPlayerDataChange(false);
    }

    #endregion

    #region LoadData

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="path">相对于assets的路径</param>
    void LoadAllGoodsPrefab(string path)
    {
        // Maps every asset under the Resources path by its upper-cased name to an AllNeedCreatType
        // value. Names that fail to parse, or assets that are not GameObjects, reach the catch and
        // are logged. An existing key is kept, so the first asset with a given name wins.
        UnityEngine.Object[] goodsData = Resources.LoadAll(path);
        for (int i = 0; i < goodsData.Length; i++)
        {
            try
            {
                var name = (AllNeedCreatType)Enum.Parse(typeof(AllNeedCreatType), goodsData[i].name.ToUpper());
                if (!allGoodsPrefab.ContainsKey(name))
                {
                    allGoodsPrefab.Add(name, (GameObject)goodsData[i]);
                }                
            }
            catch
            {
                Debug.LogError("物品prefab命名有错误！！" + goodsData[i].name);
            }
        }
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="isComm">是不是加载场景通用资源</param>
    /// <param name="scene">具体场景</param>
    /// <param name="isBoy">是不是加载男孩子资源</param>
    /// <param name="isGirl">是不是加载女孩子资源</param>
    void LoadAllGoodsPrefab(bool isComm,int scene = -1,bool isBoy = false,bool isGirl = false)
    {
        //加载通用的爆炸效果
        LoadAllGoodsPrefab("Effect");
        // Assets are gathered in the order common, boy, girl, scene. Later entries overwrite
        // earlier ones with the same parsed name, including names loaded from the Effect folder.
        List<GameObject> assets = new List<GameObject>();
        if (isComm)
        {//第一次场景加载通用资源
            assets.AddRange(AssetsData.allCommGoods.Values);
        }
        if (isBoy)
        {//第一次场景加载男孩子资源
            assets.AddRange(AssetsData.allBoyGoods.Values);
        }
        if (isGirl)
        {//第一次场景加载女孩子资源
            assets.AddRange(AssetsData.allGirlGoods.Values);
        }
        if (scene != -1)
        {
            string sceneName = "Scene" + scene;
            assets.AddRange(AssetsData.allSceneGoods[sceneName].Values);
        }

        for (int i = 0;i<assets.Count;i++)
        {
            try
            {
                var name = (AllNeedCreatType)Enum.Parse(typeof(AllNeedCreatType), assets[i].name.ToUpper());
                if (allGoodsPrefab.ContainsKey(name))
                {
                    allGoodsPrefab[name] = assets[i] as GameObject;
                }
                else
                {
                    allGoodsPrefab.Add(name, assets[i] as GameObject);
                }
            }
            catch
            {
                Debug.LogError("物品prefab命名有错误！！" + assets[i].name);
            }
        }
    }

    /// <summary>
    /// 每次载入新的关卡数据初始化玩家提供的所有道具数据
    /// </summary>
    void ReadMapLevelData(int level)
    {
        // mapData is replaced for each level, and InitCanUseProp then rewrites its
        // availablePropInfo. Unused assets are unloaded once the new map is in place.
        mapData = JsonMapper.ToObject<MapData>(ConfigManager.GetMapConfigInfo((int)playerData.sceneType, level));       
        InitCanUseProp();
        Resources.UnloadUnusedAssets();
    }
    /// <summary>
    /// 初始化玩家可以使用的道具
    /// </summary>
    void InitCanUseProp()
    {
        //1.清除老版本的本局道具
        ClearTempProp();
        //2.初始化关卡道具
        for (int i = 0; i < mapData.availablePropInfo.Length; i++)
        {
            // Map props are added as temporary counts, so they last only for this level. This step
            // reads the map's own list, which is replaced at the end of the method.
            UpdataPlayerGoods((GoodsType)mapData.availablePropInfo[i].type, mapData.availablePropInfo[i].count);
        }
        //3.初始化玩家装备的道具
        InitEquipmentProp();
        // Equipped consumables from DataManagerTool.GetEquipmentProps are added as temporary
        // counts keyed by goods type.
        foreach (var item in equipmentProp)
        {
            UpdataPlayerGoods((GoodsType)item.Key, item.Value);
        }

        //4.处理玩家购买的道具
        for (int i = 0; i < BuyTempProp.Count; i++)
        {
            //这里特殊情况只有骷髅权杖
            if (BuyTempProp[i] == 4004)
            {
                // A bought 4004 is not added as a prop. Instead, the game-over manager's
                // tempPropTime is parsed from that entry's otherInfo, which needs
                // GameLogic.instance to exist.
                GameLogic.instance.gameOverManager.tempPropTime = int.Parse(PropConstants.MAP[4004].otherInfo);
            }
            else
            {
                // Every other bought id adds one temporary unit, and a repeated id adds one per
                // occurrence.
                UpdataPlayerGoods((GoodsType)BuyTempProp[i], 1);
            }

        }
        // Purchases are emptied so they apply to this level only.
        BuyTempProp.Clear();

        //5.整理出指定顺序的放置方式          
        List<PropInfo> props = new List<PropInfo>();
        // 如果不是特殊关卡  如果玩家拥有  穿山甲  千里镜  弹射器
        if (mapData.isSpecial!=1)
        {
            // On ordinary maps three fixed entries lead the list with the player's owned counts,
            // even when the map did not offer them.
            props.Add(new PropInfo(4000, DataManagerTool.GetOwnPropCount(GoodsType.PROP_BOMB)));
            props.Add(new PropInfo(4006, DataManagerTool.GetOwnPropCount(GoodsType.PROP_SIGHTGLASS)));
            props.Add(new PropInfo(4007, DataManagerTool.GetOwnPropCount(GoodsType.PROP_SPEAR)));
        }
        
        //如果不是特殊关卡
        for (int i = 0; i < mapData.availablePropInfo.Length; i++)
        {
            int type = mapData.availablePropInfo[i].type;
            // Special maps keep every map entry in its original order. Ordinary maps drop the
            // three types already placed first, so each of those appears once.
            if (mapData.isSpecial==1 || (type != 4000 && type != 4006 && type != 4007))
            {
                //数量只需要判断  (附加道具数加上表内数量)
                props.Add(new PropInfo(type, DataManagerTool.GetOwnPropCount((GoodsType)type)));
            }
        }

        // The rebuilt array replaces the map's list, and its counts now come from the player's
        // records instead of the config.
        mapData.availablePropInfo = props.ToArray();
    }
    /// <summary>
    /// 设置玩家消耗性物品
    /// </summary>
    void InitEquipmentProp()
    {
        // equipmentProp is replaced by the dictionary that GetEquipmentProps returns.
        equipmentProp.Clear();
        equipmentProp = DataManagerTool.GetEquipmentProps();
    }
    /// <summary>
    /// 改变临时物品的数量
    /// </summary>
    void ClearTempProp()
    {
        // Zeroes the temporary counts left from the previous level; permanent counts stay.
        for (int i = 0; i < playerData.ownProp.Count; i++)
        {
            playerData.ownProp[i].TempCount = 0;
        }
    }
    #endregion

    #region
    public void AddAppearProp(GoodsType type)
    {
        // Ids are appended as comma-separated text, with no leading comma for the first; e.g. the
        // default 4007 followed by a type of value 4000 gives 4007,4000. appearedProp is not
        // updated here; only InitAppearProp rebuilds it.
        if (playerData.appearProp.Equals(string.Empty))
        {
            playerData.appearProp += (int)type;
        }
        else
        {
            playerData.appearProp += "," + (int)type;
        }
        UpdatePlayerInfo(false);
    }
    /// <summary>
    /// 游戏开始后初始化本地的出现过的物品数据
    /// </summary>
    void InitAppearProp()
    {        
        // An empty string returns without clearing appearedProp, so its previous contents remain.
        // Every entry must parse as an integer.
        if (playerData.appearProp.Equals(string.Empty))
        {
            return;
        }
        string[] temp = playerData.appearProp.Split(',');
        appearedProp.Clear();

        for (int i = 0; i < temp.Length; i++)
        {
            appearedProp.Add(int.Parse(temp[i]));
        }
    }


    /// <summary>
    /// Filled by InitTags on every Init and InitNewAccount; walkAbleFlagsRode is the variant used
    /// when riding.
    /// </summary>
    public static int[] walkAbleFlags;
    /// <summary>
    /// 骑着宠物可以通行的
    /// </summary>
    public static int[] walkAbleFlagsRode;
    /// <summary>
    /// 玩家可以摧毁障碍物的道具
    /// </summary>
    public static int[] canDestoryBarrier;

    static void InitTags()
    {
        // Codes come from GetHashCode on the enum values, which for an int-based enum equals the
        // underlying number.
        walkAbleFlags = new int[] {
        GoodsType.PROP_BOMB.GetHashCode(),
        GoodsType.ROLE_GIRL.GetHashCode(),
        GoodsType.MONSTER_CLOUDSLAUNCHER.GetHashCode(),
        GoodsType.MONSTER_PUMPKINHEAD.GetHashCode(),
        GoodsType.SCARECROW_CANDLE.GetHashCode(),
        GoodsType.SCORPION_STAR.GetHashCode(),
        GoodsType.Speed_PROP.GetHashCode(),
        GoodsType.MONSTER_SCARECROW.GetHashCode(),
        GoodsType.BOX_TREASURE.GetHashCode(),
        GoodsType.MONSTER_SCORPION.GetHashCode(),
        GoodsType.ORGAN_TIMEBOMB.GetHashCode(),
        GoodsType.PROP_SCORPION_HOLE.GetHashCode(),
        GoodsType.PROP_SPEAR .GetHashCode(),
        GoodsType.PROP_SIGHTGLASS .GetHashCode(),
        GoodsType.PROP_BOWARROW.GetHashCode()
      };

        // Same as walkAbleFlags except without PROP_BOMB, which blocks a player riding a pet.
        walkAbleFlagsRode = new int[] {
        GoodsType.ROLE_GIRL.GetHashCode(),
        GoodsType.MONSTER_CLOUDSLAUNCHER.GetHashCode(),
        GoodsType.MONSTER_PUMPKINHEAD.GetHashCode(),
        GoodsType.SCARECROW_CANDLE.GetHashCode(),
        GoodsType.SCORPION_STAR.GetHashCode(),
        GoodsType.Speed_PROP.GetHashCode(),
        GoodsType.MONSTER_SCARECROW.GetHashCode(),
        GoodsType.BOX_TREASURE.GetHashCode(),
        GoodsType.MONSTER_SCORPION.GetHashCode(),
        GoodsType.ORGAN_TIMEBOMB.GetHashCode(),
        GoodsType.PROP_SCORPION_HOLE.GetHashCode(),
        GoodsType.PROP_SPEAR .GetHashCode(),
        GoodsType.PROP_SIGHTGLASS .GetHashCode(),
        GoodsType.PROP_BOWARROW .GetHashCode()
      };

        canDestoryBarrier = new int[] {
       GoodsType.TRAP.GetHashCode(),
        GoodsType.PROP_GIGANTEN.GetHashCode()
      };
    }
    #endregion

}
