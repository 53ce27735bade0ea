/*
 * Tracks a single level run from start to result. Join resets the per-run TaskData, points
 * goodsScore at the score table, rebuilds DataManager.mapData.taskConditions from the map's
 * comma-separated task strings and records the start time. During play, AddScore adds to the total
 * and posts score popups, while ChangeCollectionGoods and GetChangeLimitTime change condition
 * progress and post "ui_condition" updates. CheckGameOver sets each condition's finish flag and
 * ends the run once every flag is set. HandleGameOver then works out stars, silver coins, energy
 * and prop rewards, saves the level record and opens the pass panel.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public class GameOverManager
{
    //临时保存的分数数据
    public TaskData taskData;
    /// <summary>
    /// Starts true, so CheckGameOver does nothing until Join runs. While it is true,
    /// GetChangeLimitTime plays no countdown sound.
    /// </summary>
    public bool isGameOver = true;
    //储存物品对应的分数
    public Dictionary<PointItem, Dictionary<int, GoodsScore>> goodsScore;
    /// <summary>
    /// Added to the parsed DEAD_TIME limit when InitTaskCondition builds the time condition.
    /// </summary>
    public int tempPropTime = 0;


    public void Join()
    {
        isGameOver = false;
        // TaskData is a struct, so this zeroes allScore, isFindRode and every other field;
        // tempReward stays null until the next line.
        taskData = new TaskData();
        DataManager.uiModel.gameOverModel = new GameModel.GameOverModel();
        taskData.tempReward = new Dictionary<GoodsType, int>();
        //初始化物品分数数据
        InitGoodsScore();
        //初始化任务条件
        InitTaskCondition();
        //初始化时间道具使用情况
        tempPropTime = 0;
        // Whole seconds since startup; HandleGameOver stores endTime the same way, and the
        // difference is saved as the run's duration.
        taskData.startTime = (int)Time.time;
    }
    /// <summary>
    /// gameover的时候会用到矛和地雷的技能
    /// </summary>
    public void InitSpearMineCount()
    {
        taskData.spearCount = GetSpearCount();
        taskData.rodeMineCount = GetMineInRodeCount();
    }
    /// <summary>
    /// If availablePropInfo holds more than one spear entry, the last one wins; with no spear
    /// entry, only mapData.spearCount is returned. For example, a spear entry with count 2 and a
    /// spearCount of 1 return 3.
    /// </summary>
    private int GetSpearCount()
    {
        int type = 0;
        for (int i = 0; i < DataManager.mapData.availablePropInfo.Length; i++)
        {
            if (DataManager.mapData.availablePropInfo[i].type == (int)GoodsType.PROP_SPEAR)
            {
                type = DataManager.mapData.availablePropInfo[i].count;
            }
        }
        return type + DataManager.mapData.spearCount;
    }
    private int GetMineInRodeCount()
    { 
        return DataManager.mapData.mineInRode;
    }
    /// <summary>
    /// 初始化分数
    /// </summary>
    private void InitGoodsScore()
    {
        goodsScore = PointConstants.points;
    }
    /// <summary>
    /// 检查副本内有没有该typ的目标
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool CheckTaskConditionContainType(ConditionType type)
    {
        // Linear scan that returns on the first match, so it needs InitTaskCondition to have
        // filled the array first.
        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            if (DataManager.mapData.taskConditions[i].conditionType == (int)type)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 初始化任务条件
    /// </summary>
    public void InitTaskCondition()
    {
        // Replacing the array discards any progress from an earlier run. Each entry is
        // "conditionType,arg1,arg2". A malformed number makes int.Parse throw FormatException, and
        // a missing field throws IndexOutOfRangeException.
        DataManager.mapData.taskConditions = new TaskCondition[DataManager.mapData.taskValus.Length];
        for (int i = 0; i < DataManager.mapData.taskValus.Length; i++)
        {
            var array = DataManager.mapData.taskValus[i].Split(',');
            var conditionType = (ConditionType)int.Parse(array[0]);
            switch (conditionType)
            {
                case ConditionType.SAVE_GIRL:
                case ConditionType.KILL_MONSTER:
                case ConditionType.COLLECT:
                    // For the three counted goal types, field 1 is the goods type to match and
                    // field 2 is the target count, which CheckGameOver compares against
                    // currentCount.
                    var type = int.Parse(array[1]);
                    // A ROLE_GIRL goal is rewritten to the player's current companion type, so
                    // that pickups of that role match goodsType in ChangeCollectionGoods.
                    type = type == (int)GoodsType.ROLE_GIRL ? (int)DataManager.playerData.companionRoleType : type;
                    DataManager.mapData.taskConditions[i] = new TaskCondition((int)conditionType, type, int.Parse(array[2]));
                    break;
                case ConditionType.GET_POINT:
                    DataManager.mapData.taskConditions[i] = new TaskEnterExport((int)conditionType);
                    break;
                case ConditionType.FIND_ROAD:
                    DataManager.mapData.taskConditions[i] = new TaskFindRode((int)conditionType);
                    break;
                case ConditionType.DEAD_TIME:
                    // The limit is field 1 plus tempPropTime. For example, a field 1 of 60 with a
                    // tempPropTime of 10 gives a 70 limit.
                    DataManager.mapData.taskConditions[i] = new TaskLimitTime((int)conditionType, int.Parse(array[1])+tempPropTime);
                    break;
                case ConditionType.NO_NUMBER:
                case ConditionType.NO_SIGN:
                    DataManager.mapData.taskConditions[i] = new TaskCondition((int)conditionType);
                    break;
            }
        }
    }
    /// <summary>
    /// 每捡取一个物品都会调用这个方法
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
    public void AddScore(PointItem item, GoodsType type, Vector3 position, int extraCount = 0)
    {
        // Indexing goodsScore[item] throws KeyNotFoundException for an unknown item. A type with
        // no entry under a known item adds no score and sends no message.
        if (goodsScore[item].ContainsKey((int)type)
            )
        {
            //得出物品分数
            var addScore = goodsScore[item][(int)type].GetScore(extraCount);
            //记录总分
            taskData.allScore += addScore;

            // The sandglass score still counts toward allScore, but the message carries null data,
            // so no positioned popup is sent.
            if (type == GoodsType.PROP_SANDGLASS)
            {
                //道具沙漏分数速度特殊处理
                HMessage.BroadcastMessage("ui_point", null);
                return;
            }

            // The world position is converted to pixel coordinates so the UI can place the score
            // popup where the pickup happened.
            int positionX = (int)MagicTool.GetPoint2PixPosition(position).x;
            int positionY = (int)MagicTool.GetPoint2PixPosition(position).y;
            JsonData data = new JsonData();
            data["positionX"] = positionX;
            data["positionY"] = positionY;
            data["point"] = addScore;
            // Zero or negative scores still change allScore; they just produce no popup.
            if (addScore > 0)
            {
                HMessage.BroadcastMessage("ui_point", data);
            }
        }
    }
    /// <summary>
    /// 修改目标物品个数计数器
    /// </summary>
    /// <param name="type"></param>
    public void ChangeCollectionGoods(GoodsType type, int count = 1)
    {
        // Every SAVE_GIRL, KILL_MONSTER or COLLECT condition whose goodsType matches is
        // incremented, so duplicate goals all advance. The count is not capped, and completion is
        // decided later in CheckGameOver.
        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            switch ((ConditionType)DataManager.mapData.taskConditions[i].conditionType)
            {
                case ConditionType.SAVE_GIRL:
                case ConditionType.KILL_MONSTER:
                case ConditionType.COLLECT:
                    if (DataManager.mapData.taskConditions[i].goodsType == (int)type)
                    {
                        DataManager.mapData.taskConditions[i].currentCount += count;
                        BroadcastUIConditionChange(DataManager.mapData.taskConditions[i].conditionType, DataManager.mapData.taskConditions[i].goodsType);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// 用来更改限定时间
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    public int GetChangeLimitTime(int count)
    {
        // Only the first DEAD_TIME condition is changed; a negative count shortens it. For
        // example, a limit of 6 with count -2 becomes 4, and the sound plays because 4 is 5 or
        // less. A limit of 1 with count -3 gives -2, which is clamped to 0. The method returns 0
        // when no time condition exists.
        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            if ((int)ConditionType.DEAD_TIME == DataManager.mapData.taskConditions[i].conditionType)
            {
                var limitTime = ((TaskLimitTime)DataManager.mapData.taskConditions[i]).limitTime + count;
                limitTime = limitTime <= 0 ? 0 : limitTime;
                ((TaskLimitTime)DataManager.mapData.taskConditions[i]).limitTime = limitTime;
                BroadcastUIConditionChange(DataManager.mapData.taskConditions[i].conditionType, DataManager.mapData.taskConditions[i].goodsType);
                if (limitTime <= 5 && !isGameOver)
                {
                    SoundManager.PlayOneShotSound(AudioType.倒计时数字最后5秒数字跳转音);
                }
                return limitTime;
            }
        }
        return 0;
    }
    /// <summary>
    /// The "conditionValue" key carries the goods type, not a count; receivers look up the
    /// condition by type and goods type.
    /// </summary>
    private void BroadcastUIConditionChange(int conditionType, int goodsType)
    {
        JsonData conditionData = new JsonData();
        conditionData["conditionType"] = conditionType;
        conditionData["conditionValue"] = goodsType;
        HMessage.BroadcastMessage("ui_condition", conditionData);
    }
    /// <summary>
    /// 结束游戏
    /// </summary>
    /// <param name="win"></param>
    public void HandleGameOver(bool win = true)
    {
        // Setting the flag first stops further CheckGameOver passes and countdown sounds. On a
        // loss, star stays 0, so only the level record is saved and the fail sound plays.
        isGameOver = true;
        taskData.endTime = (int)Time.time;
        var star = 0;
        if (win)
        {
            star = JudgeStar();
            DataManager.uiModel.gameOverModel.starCount = star;
            if (star > 0)
            {
                //播放过关动画
                GameLogic.instance.roleManager.mRole.PlayDifSound(RoleAnimationType.NextLevel,DataManager.playerData.mainRoleType);
                //判断是否是第一次通关
                int oldStar = DataManager.uiModel.sceneLevelModel[DataManager.playerData.sceneType][DataManager.playerData.level - 1].startCount;
                // Levels are 1-based, so the stored record for this level sits at index level - 1.
                int oldScore = DataManager.uiModel.sceneLevelModel[DataManager.playerData.sceneType][DataManager.playerData.level - 1].score;
                //本局银元计算
                taskData.silverCoin = JudgeSilverCoin(taskData.allScore);
                //判断高分
                if (oldScore < taskData.allScore)
                {
                    // The level record is only updated when this run beats the stored score, and
                    // it is written with this run's star count.
                    DataManager.instance.UpdateLevelInfo(DataManager.playerData.sceneType, DataManager.playerData.level,star,taskData.allScore,true,1);
                }
                //能量和新星处理
                if (star > oldStar)
                {
                    //能量
                    taskData.energy = GetEnergy(star) - GetEnergy(oldStar);
                    // Only newly earned stars are paid out. For example, going from 1 to 3 stars
                    // gives GetEnergy(3) - GetEnergy(1) = 5 energy and adds 2 to the player's star
                    // total.
                    DataManager.playerData.starCount += star - oldStar;
                    // A first-time clear unlocks the next level.
                    if (oldStar == 0)
                    {
                        //判断解锁下一关
                        DataManager.instance.UpdataPlayerSceneLevel(DataManager.playerData.level);
                    }
                    //本局获得道具奖励
                    taskData.rewardProps = JudgeRewardProps(oldStar, star);
                    UIEvent.UpdataProp(taskData.rewardProps);
                }
                //临时保存的物体奖励
                foreach (var reward in taskData.tempReward)
                {
                    // Pickups held back during the run are granted one prop type per call, and
                    // only on a win with at least one star.
                    UIEvent.UpdataProp(new PropInfo[] { new PropInfo((int)reward.Key, reward.Value) });
                }
                //更新玩家信息
                DataManager.instance.UpdatePlayerInfo(false);

            }
        }
        // Runs for both wins and losses, so every attempt is recorded with its score, stars and
        // duration.
        SavePlayerLevelData(star);
        if (star <= 0)
        {
            GameLogic.instance.roleManager.mRole.PlayDifSound(RoleAnimationType.Fail,DataManager.playerData.mainRoleType);
        }
        WindowManager.instance.CreatWindow(WindowType.passPanel);
        GameLogic.instance.StartCoroutine(GameLogic.instance.IreleaseForbidedBtn());
    }

    private void SavePlayerLevelData(int starCount)
    {
        int levelId = DataManagerTool.SceneLevel2Id((int)DataManager.playerData.sceneType, DataManager.playerData.level);
        // The first attempt at a level creates a new record; later attempts are added into the
        // existing one. The record is persisted either way.
        if (DataManager.playerLevelData.ContainsKey(levelId))
        {
            DataManager.playerLevelData[levelId].Add(taskData.allScore, starCount, taskData.endTime - taskData.startTime);
        }
        else
        {
            DataManager.playerLevelData.Add(levelId,new PlayerLevelData(taskData.allScore,starCount,taskData.endTime - taskData.startTime, levelId));
        }
        DataManager.instance.UpdataPlayerLevelData(DataManager.playerLevelData[levelId]);
    }


    /// <summary>
    /// 本局额外附带赠送的道具
    /// </summary>
    /// <returns></returns>
    private PropInfo[] JudgeRewardProps(int oldStar,int newStar)
    {
        var list = new List<PropInfo>();
        // A level without extra rewards gives an empty array, so callers can iterate it safely.
        if (DataManager.mapData.extraRewards == null)
        {
            return list.ToArray();
        }
        for (int i = 0; i < DataManager.mapData.extraRewards.Length; i++)
        {
            // Extra rewards from index oldStar up to newStar - 1 are granted. With oldStar 1 and
            // newStar 3, entries 1 and 2 are granted, and entry 0 was already given on the
            // earlier clear.
            if (i > oldStar - 1 && i < newStar)
            {
                list.Add(DataManager.mapData.extraRewards[i]);
            }
        }
        return list.ToArray();
    }
    /// <summary>
    /// 最后判断星数
    /// </summary>
    /// <returns></returns>
    private int JudgeStar()
    {
        // starPoints are score thresholds. The result is one more than the highest index the score
        // reaches. For example, with thresholds {100,200,300}, a score of 250 gives 2 stars, and a
        // score below 100 gives 0.
        int star = 0;
        for (int i = 0; i < DataManager.mapData.starPoints.Length; i++)
        {
            if (taskData.allScore >= DataManager.mapData.starPoints[i])
            {
                star = i + 1;
            }
        }
        return star;
    }
    /// <summary>
    /// 获取能量
    /// </summary>
    /// <param name="starCount"></param>
    /// <returns></returns>
    private int GetEnergy(int starCount)
    {
        // Only two and three stars earn energy, so improving from 2 to 3 stars yields 5 - 2 = 3.
        if (starCount == 3)
        {
            return 5;
        }
        else if (starCount == 2)
        {
            return 2;
        }
        else if (starCount == 1)
        {
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// 计算本局获得银元
    /// </summary>
    /// <param name="score"></param>
    /// <returns></returns>
    private int JudgeSilverCoin(int score)
    {
        // The score is compared with the third-star threshold, and the ratio is capped at 1.5. For
        // example, with a threshold of 300, rewardSilverCoin of {10,20} and a bonus property of
        // 10: a score of 150 gives 0.5, then 10 + 20 * 0.5 = 20, then an extra 2, for a total of
        // 22. This needs at least three thresholds and two reward values.
        float multiple = (float)score / (float)DataManager.mapData.starPoints[2];
        multiple = multiple * 100f > 150f ? 1.5f : multiple;
        float silverCoin = DataManager.mapData.rewardSilverCoin[0] + DataManager.mapData.rewardSilverCoin[1] * multiple;
        //进行属性额增加调整
        float extra = silverCoin * DataManagerTool.getPropertyValue(PropertyType.SILVER_COIN_PLUS) * 0.01f;
        // The bonus part is truncated and stored on its own so the result panel can show it;
        // silverCoin includes it.
        taskData.silverCoinExtra =(int)extra;
        silverCoin += extra;
        return (int)silverCoin;
    }

    /// <summary>
    /// 检查游戏是否结束的方法
    /// </summary>
    public void CheckGameOver()
    {
        // Nothing is checked after the run ends or while the game is paused.
        if (isGameOver || GameLogic.instance.isStop)
        {
            return;
        }
        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            switch ((ConditionType)DataManager.mapData.taskConditions[i].conditionType)
            {
                case ConditionType.SAVE_GIRL:
                case ConditionType.KILL_MONSTER:
                case ConditionType.COLLECT:
                    // Once the target count is reached, the flag stays set, and the UI update is
                    // sent only on the first pass that sets it.
                    if (DataManager.mapData.taskConditions[i].currentCount >= DataManager.mapData.taskConditions[i].count)
                    {
                        if (DataManager.mapData.taskConditions[i].isFinish)
                        {
                            break;
                        }
                        DataManager.mapData.taskConditions[i].isFinish = true;
                        BroadcastUIConditionChange(DataManager.mapData.taskConditions[i].conditionType, DataManager.mapData.taskConditions[i].goodsType);
                    }
                    break;
                case ConditionType.GET_POINT:
                    // This condition is met only while the role stands on the exit; stepping off
                    // clears it. The win animation and exit removal run only when every
                    // condition's current flag is already set.
                    if (GameLogic.instance.roleManager.mRole.point.Equals(DataManager.mapData.export))
                    {
                        DataManager.mapData.taskConditions[i].isFinish = true;
                        if (CheckAllConditionsDone())
                        {
                            GameLogic.instance.roleManager.mRole.ShowWin();
                            GameObjectTool.DestoryGameObject(DataManager.allGoods[MapTool.GetPTI(DataManager.mapData.export)]);
                            BroadcastUIConditionChange(DataManager.mapData.taskConditions[i].conditionType, DataManager.mapData.taskConditions[i].goodsType);
                        }
                    }
                    else
                    {
                        DataManager.mapData.taskConditions[i].isFinish = false;
                    }
                    break;
                case ConditionType.FIND_ROAD:
                    // isFindRode is only read here; this condition latches like the counted goals
                    // once the flag is true.
                    if (taskData.isFindRode)
                    {
                        if (DataManager.mapData.taskConditions[i].isFinish)
                        {
                            break;
                        }
                        DataManager.mapData.taskConditions[i].isFinish = true;
                        BroadcastUIConditionChange(DataManager.mapData.taskConditions[i].conditionType, DataManager.mapData.taskConditions[i].goodsType);
                    }
                    break;
                case ConditionType.DEAD_TIME:
                    var limitTimeCondition = (TaskLimitTime)DataManager.mapData.taskConditions[i];
                    // When the timer reaches 0, the role dies and the pass returns early, skipping
                    // the all-done check. Any time left counts as met.
                    if (limitTimeCondition.limitTime <= 0)
                    {
                        GameLogic.instance.roleManager.HandleDead();
                        return;
                    }
                    DataManager.mapData.taskConditions[i].isFinish = true;
                    break;
                case ConditionType.NO_NUMBER:
                case ConditionType.NO_SIGN:
                    // These conditions count as met on every pass.
                    DataManager.mapData.taskConditions[i].isFinish = true;
                    break;
            }
        }

        // An empty condition list counts as all done, so the run ends on the first check.
        if (CheckAllConditionsDone())
        {
            GameLogic.instance.HandleGameOver();
        }

    }
    /// <summary>
    /// Returns true for an empty array; any single unset flag makes it false.
    /// </summary>
    private bool CheckAllConditionsDone()
    {
        for (int i = 0; i < DataManager.mapData.taskConditions.Length; i++)
        {
            if (!DataManager.mapData.taskConditions[i].isFinish)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Always returns 0.
    /// </summary>
    private int GetCurrentMustScore()
    {
        var rewards = 0;
        return rewards;
    }

    /// <summary>
    /// A struct held in a field, so assignments such as taskData.allScore += n change the stored
    /// copy directly. It holds the results of one run and is rebuilt by Join.
    /// </summary>
    public struct TaskData
    {
        //临时保存发现道具
        public bool isFindRode;

        //目标点
        public Point currentPoint;

        //分数
        public int allScore;
        //物品临时保存
        public Dictionary<GoodsType, int> tempReward;
        //道具奖励
        public PropInfo[] rewardProps;
        //能量
        public int energy;
        //银币
        public int silverCoin;
        public int silverCoinExtra;
        
        /// <summary>
        /// This field and the next are filled by InitSpearMineCount from the map data for use at
        /// game over.
        /// </summary>
        public int rodeMineCount;
        public int spearCount;


        /// <summary>
        /// startTime and endTime are both truncated Time.time seconds, so the saved duration is a
        /// whole-second difference.
        /// </summary>
        public int startTime;
        public int endTime;
    }
}
