/*
 * Keeps the player's data in a local SQLite file: player info, bag items, level state, operations
 * and per-level statistics. Join creates any missing tables and fills in level models from scene
 * config. It then either loads the stored player into DataManager or rewrites the whole database
 * from memory. Every statement goes through Execute or Select, which open a fresh connection per
 * call, quote names and bind values as @p0, @p1 and so on. Update and Where number their
 * parameters so the SET and WHERE values share one list. All values travel as strings and are
 * parsed back with ToInt and ToLong.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// 本地数据库 (SQLite, 文件在 Application.persistentDataPath 下).
/// 表名见 DataTable, 一个库只存一个玩家. 所有值都用参数传给 SQL.
/// </summary>
public class DataBaseManager
{
    const string DB_NAME = "localdata.db";

    /// <summary>
    /// 玩家信息表的列, GetPlayerModleToStrings 按这个顺序返回玩家数据.
    /// 列名和服务器的字段名一致 (PropertyConstants), 服务器没有的字段自己取名.
    /// </summary>
    public static string[] userInfo = new string[] {
        "guid", "device_id", "user_id", "nick_name", "account", "password",
        "role_type", "companion_role_type", "pet_id", "weapon_id", "cloth",
        "gold_coin", "silver_coin", "star_count", "scene_type", "level",
        "current_energy", "current_energy_time", "data_sync_time", "appear_prop",
        "star_reward", "sign_info", "other_info", "music", "sound", "is_change" };
    /// <summary>
    /// 背包物品表的列
    /// </summary>
    public static string[] propInfo = new string[] { "type", "property", "count", "isChange" };
    /// <summary>
    /// 玩家操作表的列
    /// </summary>
    public static string[] operation = new string[] { "type", "property", "isChange" };
    /// <summary>
    /// 关卡信息表的列
    /// </summary>
    public static string[] levelInfo = new string[] { "scene", "level", "isOpen", "startCount", "score", "isChange" };
    /// <summary>
    /// 玩家每关游戏信息表的列, 和 PlayerLevelData.GetStringArray 的顺序一致
    /// </summary>
    public static string[] playerLevelData = new string[] { "id", "sum_score", "sum_time", "sum_star", "fail_time", "high_score", "sum_game_time", "high_game_time" };

    /// <summary>
    /// Columns of the player table that are created as INTEGER; every other userInfo column,
    /// including is_change, becomes TEXT.
    /// </summary>
    static readonly string[] userInfoIntColumns = { "user_id", "role_type", "companion_role_type", "pet_id", "weapon_id", "gold_coin", "silver_coin", "star_count", "scene_type", "level", "current_energy", "current_energy_time", "data_sync_time", "star_reward", "music", "sound" };

    public static string DataBasePath
    {
        get { return Path.Combine(Application.persistentDataPath, DB_NAME); }
    }

    #region 连接和建表
    /// <summary>
    /// Each call opens its own connection and the caller disposes it, so no connection is held
    /// between statements.
    /// </summary>
    SqliteConnection Open()
    {
        // Makes sure the folder exists before SQLite creates the file in it on the first open.
        Directory.CreateDirectory(Application.persistentDataPath);
        SqliteConnection connection = new SqliteConnection("Data Source=" + DataBasePath + ";Version=3");
        connection.Open();
        return connection;
    }

    void CreateTables()
    {
        string[] userTypes = new string[userInfo.Length];
        for (int i = 0; i < userInfo.Length; i++)
        {
            // A column's type comes from membership in userInfoIntColumns, so gold_coin becomes
            // INTEGER and nick_name becomes TEXT.
            userTypes[i] = Array.IndexOf(userInfoIntColumns, userInfo[i]) >= 0 ? "INTEGER" : "TEXT";
        }
        CreateTable(DataTable.userInfoTable, userInfo, userTypes);
        CreateTable(DataTable.packageInfoTable, propInfo, new string[] { "TEXT", "TEXT", "INTEGER", "INTEGER" });
        CreateTable(DataTable.passLevelInfoTable, levelInfo, new string[] { "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER" });
        CreateTable(DataTable.operationInfoTable, operation, new string[] { "INTEGER", "TEXT", "INTEGER" });
        string[] levelDataTypes = new string[playerLevelData.Length];
        for (int i = 0; i < levelDataTypes.Length; i++)
        {
            levelDataTypes[i] = "INTEGER";
        }
        CreateTable(DataTable.playerLevelData, playerLevelData, levelDataTypes);
    }

    void CreateTable(string tableName, string[] columns, string[] types)
    {
        string[] defines = new string[columns.Length];
        for (int i = 0; i < columns.Length; i++)
        {
            // columns and types are paired by index, so both arrays must have the same length.
            defines[i] = Quote(columns[i]) + " " + types[i];
        }
        // IF NOT EXISTS leaves an existing table and its rows untouched, so changing a column list
        // here does not change a table already in the file.
        Execute("CREATE TABLE IF NOT EXISTS " + Quote(tableName) + " (" + string.Join(", ", defines) + ")", new string[0]);
    }

    static string Quote(string name)
    {
        // Names cannot be bound as parameters, so they are wrapped in double quotes with any inner
        // quotes doubled: a"b becomes "a""b".
        return "\"" + name.Replace("\"", "\"\"") + "\"";
    }
    #endregion

    #region SQL
    /// <summary>
    /// 执行一条SQL, 值按顺序绑定到 @p0, @p1...
    /// </summary>
    int Execute(string sql, string[] values)
    {
        using (SqliteConnection connection = Open())
        using (SqliteCommand command = connection.CreateCommand())
        {
            command.CommandText = sql;
            AddParameters(command, values, 0);
            // Returns the number of rows changed; Update passes this on so callers can tell
            // whether any row matched.
            return command.ExecuteNonQuery();
        }
    }

    static void AddParameters(SqliteCommand command, string[] values, int start)
    {
        for (int i = 0; i < values.Length; i++)
        {
            // A null value is bound as an empty string, and start lets Update continue the
            // numbering after its SET parameters.
            command.Parameters.AddWithValue("@p" + (start + i), values[i] == null ? string.Empty : values[i]);
        }
    }

    /// <summary>
    /// 查询一张表, 每行按列名返回字符串
    /// </summary>
    List<Dictionary<string, string>> Select(string tableName, string[] whereKeys, string[] whereValues)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        using (SqliteConnection connection = Open())
        using (SqliteCommand command = connection.CreateCommand())
        {
            // whereValues bind from @p0, which matches the numbers Where generates with start 0.
            command.CommandText = "SELECT * FROM " + Quote(tableName) + Where(whereKeys, 0);
            AddParameters(command, whereValues, 0);
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Every column comes back as a string: NULL becomes an empty string and
                        // numbers are converted to text, which ToInt and ToLong later parse back.
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i));
                    }
                    rows.Add(row);
                }
            }
        }
        return rows;
    }

    static string Where(string[] whereKeys, int start)
    {
        // No keys give no WHERE clause, so the statement covers the whole table.
        if (whereKeys == null || whereKeys.Length == 0)
        {
            return string.Empty;
        }
        string[] conditions = new string[whereKeys.Length];
        for (int i = 0; i < whereKeys.Length; i++)
        {
            // With the keys type and property and start 2, this builds WHERE "type" = @p2 AND
            // "property" = @p3.
            conditions[i] = Quote(whereKeys[i]) + " = @p" + (start + i);
        }
        return " WHERE " + string.Join(" AND ", conditions);
    }

    int Update(string tableName, string[] keys, string[] values, string[] whereKeys, string[] whereValues)
    {
        string[] sets = new string[keys.Length];
        for (int i = 0; i < keys.Length; i++)
        {
            // SET uses @p0 to @p(n-1) for n keys and WHERE starts at @pn, so values must have
            // exactly one entry per key for the where values to bind to the right names.
            sets[i] = Quote(keys[i]) + " = @p" + i;
        }
        string[] all = new string[values.Length + whereValues.Length];
        // SET values come first and where values follow, matching that numbering: keys count and
        // isChange with the where key type bind as @p0, @p1 and @p2.
        values.CopyTo(all, 0);
        whereValues.CopyTo(all, values.Length);
        return Execute("UPDATE " + Quote(tableName) + " SET " + string.Join(", ", sets) + Where(whereKeys, keys.Length), all);
    }
    #endregion

    #region 调用接口
    /// <summary>
    /// 打开本地库. guid 为空时读出库里保存的玩家 (没有就给当前玩家一个新的 GUID 存进去);
    /// guid 不为空时本地库换成这个账号, 用内存里的玩家数据重建.
    /// </summary>
    public void Join(string guid)
    {
        // Tables are created and level models filled in before anything is loaded, so stored level
        // rows have models to land on.
        CreateTables();
        InitLevelModel();
        if (DataManager.playerLevelData == null)
        {
            // Created when missing, so LoadPlayer and SavePlayer can use it without null checks.
            DataManager.playerLevelData = new Dictionary<int, PlayerLevelData>();
        }
        // The player table is read with no condition, so every stored row comes back.
        List<Dictionary<string, string>> users = Select(DataTable.userInfoTable, null, new string[0]);
        // Only the first stored player is read. When a guid is given, the stored data is ignored
        // and replaced from memory.
        if (StringUtil.isEmpty(guid) && users.Count > 0)
        {
            LoadPlayer(users[0]);
            return;
        }
        // An empty guid here means the database held no player, so a new GUID is generated before
        // everything is written.
        DataManager.playerData.userInfo.GUID = StringUtil.isEmpty(guid) ? MagicTool.NewUserGUID() : guid;
        SavePlayer();
    }

    /// <summary>
    /// 插入一行
    /// </summary>
    public void InsertInfo(string tableName, string[] values, string[] columns)
    {
        // values must be in the same order as columns, because the n-th value binds to @pn, which
        // is placed under the n-th column.
        string[] names = new string[columns.Length];
        string[] parameters = new string[columns.Length];
        for (int i = 0; i < columns.Length; i++)
        {
            names[i] = Quote(columns[i]);
            parameters[i] = "@p" + i;
        }
        Execute("INSERT INTO " + Quote(tableName) + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")", values);
    }

    /// <summary>
    /// 更新物品, 给出整行的列而库里没有这件物品时插入
    /// </summary>
    public void UpdateGoodsInfo(string tableName, string[] keys, string[] values, string[] whereKeys, string[] whereValues)
    {
        // Inserts only when no row matched and keys is the full bag row, so a partial update of a
        // missing item writes nothing; the insert reuses keys as the column list.
        if (Update(tableName, keys, values, whereKeys, whereValues) == 0 && keys.Length == propInfo.Length)
        {
            InsertInfo(tableName, values, keys);
        }
    }

    /// <summary>
    /// 更新关卡信息 (也用于操作表)
    /// </summary>
    public void UpdateLevleInfo(string tableName, string[] keys, string[] values, string[] whereKeys, string[] whereValues)
    {
        Update(tableName, keys, values, whereKeys, whereValues);
    }

    /// <summary>
    /// 更新玩家信息表中有变化的列
    /// </summary>
    public void UpdatePlayerInfo(string tableName, string[] keys, string[] values, string[] whereKeys, string[] whereValues)
    {
        Update(tableName, keys, values, whereKeys, whereValues);
    }

    /// <summary>
    /// 更新一关的个人游戏数据, 没有时插入
    /// </summary>
    public void UpdatePlayerLevelData(string tableName, string[] keys, string[] values, string[] whereKeys, string[] whereValues)
    {
        // Unlike UpdateGoodsInfo, any miss inserts a row, with keys as the column list; columns
        // outside keys are left NULL in the new row.
        if (Update(tableName, keys, values, whereKeys, whereValues) == 0)
        {
            InsertInfo(tableName, values, keys);
        }
    }

    /// <summary>
    /// 删除满足条件的行
    /// </summary>
    public void DeleteTableValue(string tableName, string[] whereKeys, string[] whereValues)
    {
        // With null or empty whereKeys, Where adds no clause and every row is deleted.
        Execute("DELETE FROM " + Quote(tableName) + Where(whereKeys, 0), whereValues);
    }

    /// <summary>
    /// 清空一张表
    /// </summary>
    public void DeleteAllTableValue(string tableName)
    {
        Execute("DELETE FROM " + Quote(tableName), new string[0]);
    }

    /// <summary>
    /// 关卡信息回到初始状态 (只开启第一个场景的第一关), 之后由服务器的关卡数据覆盖
    /// </summary>
    public void ResetInsertLevelInfo()
    {
        foreach (KeyValuePair<SceneType, List<GameModel.LevelModel>> scene in DataManager.uiModel.sceneLevelModel)
        {
            foreach (GameModel.LevelModel model in scene.Value)
            {
                // Only level 1 of the scene whose value is 0 stays open; SaveLevels then rewrites
                // the table from these models.
                model.isOpen = scene.Key == 0 && model.level == 1;
                model.startCount = 0;
                model.score = 0;
                model.isChange = false;
            }
        }
        SaveLevels();
    }

    /// <summary>
    /// 玩家的操作记录
    /// </summary>
    public Operation[] GetOperation()
    {
        List<Operation> list = new List<Operation>();
        foreach (Dictionary<string, string> row in Select(DataTable.operationInfoTable, null, new string[0]))
        {
            // A non-numeric type or isChange reads as 0 through ToInt.
            list.Add(new Operation(ToInt(row["type"]), row["property"], ToInt(row["isChange"])));
        }
        return list.ToArray();
    }

    /// <summary>
    /// 内存中的玩家数据, 按 userInfo 的列顺序
    /// </summary>
    public string[] GetPlayerModleToStrings()
    {
        GameModel.PlayerModel p = DataManager.playerData;
        // Enums are written as their numbers, a missing cloth as an empty string, and music and
        // sound as 1 or 0, matching how LoadPlayer reads them back.
        return new string[] {
            p.userInfo.GUID, p.userInfo.deviceId, p.userInfo.gameId.ToString(), p.userInfo.nickName, p.userInfo.account, p.userInfo.password,
            ((int)p.mainRoleType).ToString(), ((int)p.companionRoleType).ToString(), ((int)p.petType).ToString(), ((int)p.weaponType).ToString(),
            p.clothesType == null ? string.Empty : p.clothesType.GetDataBaseInfo(),
            p.goldCoinCount.ToString(), p.silverCoinCount.ToString(), p.starCount.ToString(), ((int)p.sceneType).ToString(), p.level.ToString(),
            p.energy.ToString(), p.time.ToString(), p.utcTime.ToString(), p.appearProp,
            p.getStarRewardTimes.ToString(), p.signInfo, p.otherInfo, p.settingModel.music ? "1" : "0", p.settingModel.sound ? "1" : "0", p.isChange };
    }
    #endregion

    #region 读写玩家
    /// <summary>
    /// 从库里读出玩家, 背包, 关卡和每关游戏数据
    /// </summary>
    void LoadPlayer(Dictionary<string, string> row)
    {
        DataManager.playerData.userInfo.GUID = row["guid"];
        DataManager.playerData.userInfo.deviceId = row["device_id"];
        DataManager.playerData.userInfo.gameId = ToLong(row["user_id"]);
        DataManager.playerData.userInfo.nickName = row["nick_name"];
        DataManager.playerData.userInfo.account = row["account"];
        DataManager.playerData.userInfo.password = row["password"];
        DataManager.playerData.mainRoleType = (GoodsType)ToInt(row["role_type"]);
        DataManager.playerData.companionRoleType = (GoodsType)ToInt(row["companion_role_type"]);
        DataManager.playerData.petType = (GoodsType)ToInt(row["pet_id"]);
        DataManager.playerData.weaponType = (GoodsType)ToInt(row["weapon_id"]);
        // An empty cloth column leaves clothesType as it was in memory.
        if (!StringUtil.isEmpty(row["cloth"]))
        {
            DataManager.playerData.clothesType = DataManagerTool.ClothInfo2ClothObj(row["cloth"]);
        }
        DataManager.playerData.goldCoinCount = ToInt(row["gold_coin"]);
        DataManager.playerData.silverCoinCount = ToInt(row["silver_coin"]);
        DataManager.playerData.starCount = ToInt(row["star_count"]);
        DataManager.playerData.sceneType = (SceneType)ToInt(row["scene_type"]);
        DataManager.playerData.level = ToInt(row["level"]);
        DataManager.playerData.energy = ToLong(row["current_energy"]);
        DataManager.playerData.time = ToLong(row["current_energy_time"]);
        DataManager.playerData.utcTime = ToLong(row["data_sync_time"]);
        DataManager.playerData.appearProp = row["appear_prop"];
        DataManager.playerData.getStarRewardTimes = ToInt(row["star_reward"]);
        DataManager.playerData.signInfo = row["sign_info"];
        DataManager.playerData.otherInfo = row["other_info"];
        DataManager.playerData.settingModel.music = row["music"] == "1";
        DataManager.playerData.settingModel.sound = row["sound"] == "1";
        DataManager.playerData.isChange = row["is_change"];

        DataManager.playerData.ownProp = new List<GameModel.ownPropInfo>();
        foreach (Dictionary<string, string> prop in Select(DataTable.packageInfoTable, null, new string[0]))
        {
            // Bag types are stored as the enum name, because SavePlayer writes
            // prop.type.ToString(), so they are parsed by name instead of cast.
            GoodsType type = (GoodsType)Enum.Parse(typeof(GoodsType), prop["type"]);
            DataManager.playerData.ownProp.Add(new GameModel.ownPropInfo(type, ToInt(prop["count"]), 0, prop["property"], prop["isChange"] == "1"));
        }

        foreach (Dictionary<string, string> level in Select(DataTable.passLevelInfoTable, null, new string[0]))
        {
            SceneType scene = (SceneType)ToInt(level["scene"]);
            // Levels are stored from 1 and models are indexed from 0. A row for a scene or level
            // that the config no longer has is skipped, and the SaveLevels call below then drops
            // it from the table.
            int index = ToInt(level["level"]) - 1;
            if (!DataManager.uiModel.sceneLevelModel.ContainsKey(scene) || index < 0 || index >= DataManager.uiModel.sceneLevelModel[scene].Count)
            {
                continue;
            }
            GameModel.LevelModel model = DataManager.uiModel.sceneLevelModel[scene][index];
            model.isOpen = level["isOpen"] == "1";
            model.startCount = ToInt(level["startCount"]);
            model.score = ToInt(level["score"]);
            model.isChange = level["isChange"] == "1";
        }
        // 配置里新增的关卡也要存进库里
        SaveLevels();

        // Cleared before reading so statistics from an earlier player do not survive; when rows
        // share an id, the last one read is kept.
        DataManager.playerLevelData.Clear();
        foreach (Dictionary<string, string> data in Select(DataTable.playerLevelData, null, new string[0]))
        {
            PlayerLevelData levelData = new PlayerLevelData();
            levelData.id = ToInt(data["id"]);
            levelData.sum_score = ToLong(data["sum_score"]);
            levelData.sum_time = ToInt(data["sum_time"]);
            levelData.sum_star = ToInt(data["sum_star"]);
            levelData.fail_time = ToInt(data["fail_time"]);
            levelData.high_score = ToInt(data["high_score"]);
            levelData.sum_game_time = ToLong(data["sum_game_time"]);
            levelData.high_game_time = ToInt(data["high_game_time"]);
            DataManager.playerLevelData[levelData.id] = levelData;
        }
    }

    /// <summary>
    /// 用内存里的玩家重写整个库
    /// </summary>
    void SavePlayer()
    {
        // Each table is emptied and then refilled from memory.
        DeleteAllTableValue(DataTable.userInfoTable);
        InsertInfo(DataTable.userInfoTable, GetPlayerModleToStrings(), userInfo);

        DeleteAllTableValue(DataTable.packageInfoTable);
        if (DataManager.playerData.ownProp != null)
        {
            foreach (GameModel.ownPropInfo prop in DataManager.playerData.ownProp)
            {
                // Items whose FixCount is 0 or less are not written, so they are missing from the
                // bag on the next load.
                if (prop.FixCount > 0)
                {
                    InsertInfo(DataTable.packageInfoTable, new string[] { prop.type.ToString(), prop.property, prop.FixCount.ToString(), prop.isChange ? "1" : "0" }, propInfo);
                }
            }
        }

        // The operation table is only emptied here, not refilled.
        DeleteAllTableValue(DataTable.operationInfoTable);
        SaveLevels();

        DeleteAllTableValue(DataTable.playerLevelData);
        foreach (PlayerLevelData data in DataManager.playerLevelData.Values)
        {
            InsertInfo(DataTable.playerLevelData, data.GetStringArray(), playerLevelData);
        }
    }

    void SaveLevels()
    {
        // Writes one row per level model after clearing the whole table. The stored level number
        // is the model's level, which LoadPlayer turns back into an index.
        DeleteAllTableValue(DataTable.passLevelInfoTable);
        foreach (KeyValuePair<SceneType, List<GameModel.LevelModel>> scene in DataManager.uiModel.sceneLevelModel)
        {
            foreach (GameModel.LevelModel model in scene.Value)
            {
                InsertInfo(DataTable.passLevelInfoTable, new string[] { ((int)scene.Key).ToString(), model.level.ToString(), model.isOpen ? "1" : "0", model.startCount.ToString(), model.score.ToString(), model.isChange ? "1" : "0" }, levelInfo);
            }
        }
    }

    /// <summary>
    /// 按场景配置补全每个场景的关卡, 新关卡只开启第一个场景的第一关
    /// </summary>
    void InitLevelModel()
    {
        if (DataManager.uiModel.sceneLevelModel == null)
        {
            DataManager.uiModel.sceneLevelModel = new Dictionary<SceneType, List<GameModel.LevelModel>>();
        }
        // SceneType values are taken as 0 to sceneCount-1, the same index used into sceneData.
        for (int i = 0; i < DataManager.sceneLevelData.sceneCount; i++)
        {
            SceneType scene = (SceneType)i;
            if (!DataManager.uiModel.sceneLevelModel.ContainsKey(scene))
            {
                DataManager.uiModel.sceneLevelModel[scene] = new List<GameModel.LevelModel>();
            }
            List<GameModel.LevelModel> levels = DataManager.uiModel.sceneLevelModel[scene];
            // Only levels beyond the ones already in the list are appended: with 3 models and a
            // levelCount of 5, levels 4 and 5 are added, and extra models are never removed.
            for (int level = levels.Count + 1; level <= DataManager.sceneLevelData.sceneData[i].levelCount; level++)
            {
                GameModel.LevelModel model = new GameModel.LevelModel();
                model.level = level;
                model.isOpen = i == 0 && level == 1;
                levels.Add(model);
            }
        }
    }

    static int ToInt(string value)
    {
        return (int)ToLong(value);
    }

    static long ToLong(string value)
    {
        long result;
        // Empty or unparsable text, such as a NULL column read by Select, gives 0; ToInt casts
        // this long down to int.
        return long.TryParse(value, out result) ? result : 0;
    }
    #endregion
}
