using System;
using System.IO;
using System.Linq;
using UnityEngine;
using GameModel;
using Xunit;

/// <summary>Playing a level: win, lose, props.</summary>
public class PlayTests
{
    /// <summary>A player who has won the first level and opened the second scene, started again from
    /// the local store to the scene list.</summary>
    static string Returning(Action progress = null)
    {
        string data = Game.NewPlayer();
        DataManager.playerData.sceneType = SceneType.PASTORALISM;
        DataManager.playerData.level = 1;
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 1000, true);
        DataManager.playerData.starCount += 1;
        DataManager.instance.UpdataPlayerSceneLevel(1);
        // The second scene opens once the first scene's last level is open.
        DataManager.instance.UnLockLevel(SceneType.PASTORALISM, 9);
        if (progress != null) progress();
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
        return data;
    }

    static void ClickScene(int scene)
    {
        Transform card = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[scene];
        UICamera.Click(card.FindChild("BackGroud").gameObject);
        Game.Run(2);
    }

    /// <summary>From the scene list: the scene, the level, the rule panel's start.</summary>
    static void Enter(int scene, int level)
    {
        // Scrolls to the scene, unlocks it with the stars the first time, then opens it.
        for (int i = 0; i < 3 && Game.Window(WindowType.checkPoint) == null; i++) ClickScene(scene);
        Transform item = Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(level - 1);
        UICamera.Click(item.FindChild("Box").gameObject);
        Game.Run(2);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 5);
    }

    /// <summary>Touches the screen where the camera sees the map cell.</summary>
    static void Tap(int x, int y, double seconds = 1)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(x * MagicTool.CELL_SIZE, 0, -y * MagicTool.CELL_SIZE));
        Input.SetMousePosition(new Vector3(screen.x, screen.y, 0));
        Input.PressMouseButton(0);
        Game.Run(Player.FRAME);
        Input.ReleaseMouseButton(0);
        Game.Run(seconds);
    }

    /// <summary>Taps each road cell still under a box or holding a prop, from the entrance on: the hero
    /// breaks the box or picks the prop up.</summary>
    static void OpenRoad()
    {
        foreach (Point p in DataManager.mapData.roadPoints)
        {
            if (GameLogic.instance.gameOverManager.isGameOver) return;
            ElementInfo cell = DataManager.mapData.elementInfo[p.x, p.y];
            CloseFirstSeen();
            if (cell.box != -1 || cell.prop != -1) Tap(p.x, p.y, 4);
        }
    }

    [Fact]
    public void WinningALevelShowsThePassPanelPaysAndOpensTheNextLevel()
    {
        string data = Returning();
        Enter(1, 1);
        Game.Run(5);
        // Only the level's own goal (find the road) shows: no number, mark or time goals.
        foreach (string goal in new[] { "getNoSignPanel", "getSignPanel", "getDeadTimeConditionPanel" })
            Assert.False(Game.Window(WindowType.senceBottom).transform.FindChild(goal).gameObject.activeSelf);
        int coins = PropTool.getPropNum(9002);
        OpenRoad();
        for (int i = 0; i < 30 && Game.Window(WindowType.passPanel) == null; i++) { CloseFirstSeen(); Game.Run(1); }
        int stars = DataManager.uiModel.gameOverModel.starCount;
        Assert.InRange(stars, 1, 3);
        Assert.True(Player.Find("PassPanel(Clone)/Star_on" + stars).activeSelf);
        LevelModel level = DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][0];
        Assert.Equal(stars, level.startCount);
        Assert.True(level.score > 0);
        // The companion freed from a cage scores as the table says for the companion of the hero chosen.
        Assert.Equal(200, GameLogic.instance.gameOverManager.goodsScore[PointItem.COLLECT_PROP][(int)DataManager.playerData.companionRoleType].GetScore(0));
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][1].isOpen);

        // Next level: the coins are paid and the level list shows the next level open.
        Game.Click("PassPanel(Clone)/success/nextLevelBtn/nextLevelBtn_on", 5);
        int paid = GameLogic.instance.gameOverManager.taskData.silverCoin;
        Assert.True(paid > 0);
        Assert.Equal(coins + paid, PropTool.getPropNum(9002));
        Assert.NotNull(Game.Window(WindowType.checkPoint));
        Assert.Null(Game.Window(WindowType.senceBottom));

        // The progress is in the local store.
        Game.Restart(data);
        Assert.Equal(stars, DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][0].startCount);
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][1].isOpen);
        Assert.Equal(coins + paid, PropTool.getPropNum(9002));
    }

    [Fact]
    public void EachSecondLeftOnAWonLevelsClockScores()
    {
        Returning(() =>
        {
            DataManager.instance.UnLockScene(1);
            DataManager.instance.UnLockLevel(SceneType.DUNGEON, 2);
        });
        Enter(1, 2);
        CloseFirstSeen();
        Game.Run(2);
        GameOverManager over = GameLogic.instance.gameOverManager;
        int left = over.GetChangeLimitTime(0);
        GameLogic.instance.HandleGameOver(true);
        // The boxes left are opened and the props picked up first; then the clock runs down.
        Game.RunUntil(() => over.GetChangeLimitTime(0) < left, 20);
        int score = over.taskData.allScore;
        left = over.GetChangeLimitTime(0);
        Assert.True(left > 0);
        Game.RunUntil(() => over.GetChangeLimitTime(0) == 0, 10);
        Assert.Equal(score + left * over.goodsScore[PointItem.TIME_REMAIN][(int)GoodsType.PROP_SANDGLASS].GetScore(1), over.taskData.allScore);
    }

    [Fact]
    public void AFirstWinPaysTheExtraRewardsOfTheLevelPlayed()
    {
        Returning();
        Enter(1, 1);
        Game.Run(2);
        PropInfo[] extra = DataManager.mapData.extraRewards;
        int[] held = extra.Select(p => PropTool.getPropNum(p.type)).ToArray();
        // A one-star score: the game over rules open the next level, then pay this one's first reward, the one star's.
        GameLogic.instance.gameOverManager.taskData.allScore = DataManager.mapData.starPoints[0];
        GameLogic.instance.gameOverManager.HandleGameOver();
        Assert.Equal(extra.Select((p, i) => held[i] + (i < 1 ? p.count : 0)), extra.Select(p => PropTool.getPropNum(p.type)));
    }

    /// <summary>Closes the window that shows a monster or prop met for the first time, as a player does.</summary>
    static void CloseFirstSeen()
    {
        // A tap anywhere on the window closes it.
        for (int i = 0; i < 5 && Game.Window(WindowType.firstGetProp) != null; i++) Game.Click("FirstGetPropPanel(Clone)");
    }

    /// <summary>Plays on, closing first-seen windows, until the dead panel opens.</summary>
    static DeadPanelHandler RunUntilDead()
    {
        for (int i = 0; i < 90 && Game.Window(WindowType.deadPanel) == null; i++) { CloseFirstSeen(); Game.Run(1); }
        Assert.NotNull(Game.Window(WindowType.deadPanel));
        return Game.Window(WindowType.deadPanel).GetComponent<DeadPanelHandler>();
    }

    [Fact]
    public void LosingALevelOffersARevivePropThenLeavingReturnsToTheLevelList()
    {
        Returning(() =>
        {
            DataManager.instance.UnLockScene(1);
            DataManager.instance.UnLockLevel(SceneType.DUNGEON, 2);
            PropTool.AddProps(new[] { new PropInfo(4003, 1), new PropInfo(4004, 1) }, PropGetChannel.SHOP);
        });
        Enter(1, 2);
        // The level's time limit shows as a clock counting down.
        CloseFirstSeen();
        UILabel clock = Player.Find("getDeadTimeConditionPanel/ScaleGroup2/Time").GetComponent<UILabel>();
        string start = clock.text;
        Game.Run(2);
        Assert.True(clock.gameObject.activeInHierarchy);
        Assert.True(string.CompareOrdinal(clock.text, start) < 0, start + " then " + clock.text);

        // Time runs out or a monster kills the hero: the panel offers the add-time or revive prop.
        int prop = RunUntilDead().title.spriteName == "RelifeWord" ? 4003 : 4004;
        Assert.Contains(PropConstants.MAP[prop].name, Player.Screen());
        int held = PropTool.getPropNum(prop);
        Game.Click("DeadPanel(Clone)/UseBtnPanel/useBtn", 0.5);
        Assert.Equal(held - 1, PropTool.getPropNum(prop));
        // A revive gives the hero one life back; an add-time leaves HP as a monster left it.
        if (prop == 4003) Assert.Equal(1, DataManager.playerData.HP);
        Assert.False(GameLogic.instance.gameOverManager.isGameOver);
        int added = int.Parse(PropConstants.MAP[4004].otherInfo);
        if (prop == 4004) Assert.InRange(GameLogic.instance.gameOverManager.GetChangeLimitTime(0), added - 1, added);

        // Leaving: the level is failed, no stars, back to the level list.
        RunUntilDead();
        Game.Click("DeadPanel(Clone)/closeBtn", 5);
        Assert.NotNull(Game.Window(WindowType.passPanel));
        Assert.Equal(0, DataManager.uiModel.gameOverModel.starCount);
        Game.Click("PassPanel(Clone)/closeBtn", 3);
        Assert.Null(Game.Window(WindowType.senceBottom));
        Assert.NotNull(Game.Window(WindowType.checkPoint));
        Assert.Equal(0, DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][1].startCount);
    }

    /// <summary>The bottom bar item for the prop.</summary>
    static Transform BottomItem(int prop)
    {
        Transform items = Player.Find("activeMineCtl/bottomItems").transform;
        for (int i = 0; i < items.childCount; i++)
            if (items.GetChild(i).FindChild("ScaleGroup1/Icon").GetComponent<UISprite>().spriteName == "prop" + prop) return items.GetChild(i);
        return null;
    }

    [Fact]
    public void PropsFromTheBottomBarAreUsedOnTheMapAndTheBackKeyPauses()
    {
        Returning();
        Enter(1, 1);
        Game.Run(2);
        // The back key opens the pause window and stops the clock; going back to the game starts it again.
        Input.PressKey(KeyCode.Escape);
        Game.Run(Player.FRAME);
        Input.ReleaseKey(KeyCode.Escape);
        Game.Run(1);
        Assert.NotNull(Game.Window(WindowType.backGame));
        Assert.True(GameLogic.instance.isStop);
        Game.Click("BackGamePanel(Clone)/close", 2);
        Assert.Null(Game.Window(WindowType.backGame));
        Assert.False(GameLogic.instance.isStop);

        // The bar lists the props the map allows, with the counts the level lends.
        Assert.NotNull(BottomItem(4006));
        Assert.Equal("2", BottomItem(4007).FindChild("ScaleGroup3/num").GetComponent<UILabel>().text);
        Assert.Equal("1", BottomItem(4000).FindChild("ScaleGroup3/num").GetComponent<UILabel>().text);
        Assert.Equal(1, DataManagerTool.GetOwnPropCount(GoodsType.PROP_BOMB));

        // The spyglass looks into a box over a mine: the tap reaches the box, not the ground under it.
        Point target = null;
        for (int y = 0; y < 9 && target == null; y++)
            for (int x = 0; x < 9 && target == null; x++)
                if (DataManager.mapData.elementInfo[x, y].box == (int)GoodsType.BOX_BOX && DataManager.mapData.elementInfo[x, y].prop == (int)GoodsType.ORGAN_BOMB) target = new Point(x, y);
        int glasses = DataManagerTool.GetOwnPropCount(GoodsType.PROP_SIGHTGLASS);
        UICamera.Click(BottomItem(4006).FindChild("BackGroud").gameObject);
        Game.Run(0.5);
        Tap(target.x, target.y, 0.5);
        Assert.Equal(glasses - 1, DataManagerTool.GetOwnPropCount(GoodsType.PROP_SIGHTGLASS));
        Assert.Equal(GoodsType.NONE, GameLogic.instance.playerUseProp);

        // A bomb thrown at a box far from the hero breaks the boxes around it.
        target = null;
        for (int y = 0; y < 9 && target == null; y++)
            for (int x = 0; x < 9 && target == null; x++)
                if (DataManager.mapData.elementInfo[x, y].box == (int)GoodsType.BOX_BOX) target = new Point(x, y);
        UICamera.Click(BottomItem(4000).FindChild("BackGroud").gameObject);
        Game.Run(1);
        Assert.Equal(GoodsType.PROP_BOMB, GameLogic.instance.playerUseProp);
        Tap(target.x, target.y, 2);
        Assert.Equal(-1, DataManager.mapData.elementInfo[target.x, target.y].box);
        Assert.Equal(0, DataManagerTool.GetOwnPropCount(GoodsType.PROP_BOMB));
        Assert.Equal("", BottomItem(4000).FindChild("ScaleGroup3/num").GetComponent<UILabel>().text);
        Assert.Equal(GoodsType.NONE, GameLogic.instance.playerUseProp);
    }

    [Fact]
    public void TheHeroWalksOntoATappedPropAndPicksItUp()
    {
        Returning();
        Enter(1, 1);
        Game.Run(2);
        // A key lies on an open cell a few steps away, as a broken box leaves it.
        Role hero = GameLogic.instance.roleManager.mRole;
        Point key = null;
        for (int y = 0; y < 9 && key == null; y++)
            for (int x = 0; x < 9 && key == null; x++)
            {
                ElementInfo cell = DataManager.mapData.elementInfo[x, y];
                if (cell.box == -1 && cell.prop == -1 && cell.terrain == (int)GoodsType.TERRAIN_GRASS && hero.CheckCanMoveTo(new Point(x, y)) > 2) key = new Point(x, y);
            }
        DataManager.mapData.elementInfo[key.x, key.y].prop = (int)GoodsType.PROP_KEY;
        GameLogic.instance.goodsManager.CreatPointProp(key, BornWay.hit);
        int keys = DataManagerTool.GetOwnPropCount(GoodsType.PROP_KEY);

        Tap(key.x, key.y, 4);
        Assert.Equal(key, hero.point);
        Assert.Equal(-1, DataManager.mapData.elementInfo[key.x, key.y].prop);
        Assert.Equal(keys + 1, DataManagerTool.GetOwnPropCount(GoodsType.PROP_KEY));
    }

    [Fact]
    public void ABrokenBoxScoresAndLeavesThePropItHid()
    {
        Returning();
        Enter(1, 1);
        Game.Run(2);
        // A shut box with a key hidden under it as the map maker hides props. The hero's hit is
        // made at once, so the boxes still opening one another from the entrance can't reach it first.
        Point box = null;
        for (int y = 0; y < 9 && box == null; y++)
            for (int x = 0; x < 9 && box == null; x++)
            {
                ElementInfo cell = DataManager.mapData.elementInfo[x, y];
                if (cell.box == (int)GoodsType.BOX_BOX && cell.prop == -1) box = new Point(x, y);
            }
        DataManager.mapData.elementInfo[box.x, box.y].prop = (int)GoodsType.PROP_KEY;
        int score = GameLogic.instance.gameOverManager.taskData.allScore;

        GameLogic.instance.goodsManager.AttackGoods(box, BornWay.hit);
        Assert.Equal(-1, DataManager.mapData.elementInfo[box.x, box.y].box);
        Assert.True(GameLogic.instance.gameOverManager.taskData.allScore > score);
        Goods key = DataManager.allGoods[MapTool.GetPTI(box)].GetComponent<Goods>();
        Assert.Equal(GoodsType.PROP_KEY, key.goodsType);
    }

    [Fact]
    public void TheFirstBoxAChainReachesScoresOneStepMoreThanTheBoxThatStartedIt()
    {
        Returning();
        Enter(1, 1);
        Game.Run(2);
        // Two shut boxes with no mine in them.
        var boxes = DataManager.allGoods.Values.Where(o => o != null).Select(o => o.GetComponent<Goods>())
            .Where(g => g is Box && g.goodsType == GoodsType.BOX_BOX && g.action == GoodsActionType.Normal && !g.isLock
                && DataManager.mapData.elementInfo[g.point.x, g.point.y].prop != (int)GoodsType.ORGAN_BOMB).ToList();
        int score = GameLogic.instance.gameOverManager.taskData.allScore;
        // The tapped box counts 0; the box it opens, as its chain does, counts 1.
        GameLogic.instance.goodsManager.AttackGoods(boxes[0].point, BornWay.hit);
        GameLogic.instance.goodsManager.OpenBox(boxes[1].point, BornWay.other, boxes[0].point);
        GoodsScore rule = GameLogic.instance.gameOverManager.goodsScore[PointItem.BOX_BROKEN][5001];
        Assert.Equal(score + rule.GetScore(0) + rule.GetScore(1), GameLogic.instance.gameOverManager.taskData.allScore);
    }
}
