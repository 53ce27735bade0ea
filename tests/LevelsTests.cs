/*
 * Checks the scene list, the level list with its stars and locks, scene unlocking and star rewards
 * by clicking through the running game and reading labels, sprites and saved data. Tests start
 * either from a fresh player or from Returning, which applies some progress, saves it and restarts
 * on the same data folder, so the screens are built from the stored player and not from state left
 * in memory. Card and Level find the widgets to click and inspect. Every click is followed by
 * Game.Run, so that windows and scrolling have settled before a test asserts.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Scene list, level list with stars and locks, unlocking a scene, star rewards.</summary>
public class LevelsTests
{
    /// <summary>A player who has made the given progress, started again from the local store to the scene list.</summary>
    static string Returning(Action progress)
    {
        // The folder NewPlayer returns is kept because Restart must reload that same store.
        string data = Game.NewPlayer();
        progress();
        // The progress is written out here, before the restart, so the reloaded game can show it.
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
        return data;
    }

    static Transform Card(int scene)
    {
        // Scenes are counted from zero in the order that getSenceTransforms returns them, so 0 is
        // the first scene.
        return Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[scene];
    }

    static string Text(Transform t, string child)
    {
        // Unity's FindChild gives null for a missing child, so a wrong child name ends in a
        // NullReferenceException and not in a failed assertion.
        return t.FindChild(child).GetComponent<UILabel>().text;
    }

    static void ClickScene(int scene)
    {
        UICamera.Click(Card(scene).FindChild("BackGroud").gameObject);
        Game.Run(2);
    }

    /// <summary>Scrolls to the scene, then taps it.</summary>
    static void OpenScene(int scene)
    {
        ClickScene(scene);
        ClickScene(scene);
    }

    /// <summary>Drags the scene list sideways from the card of the given scene and lets go.</summary>
    static void Swipe(int scene, float x)
    {
        // The drag is split into ten steps of x/10, 0.05 apart; for -300 that is ten moves of -30
        // over 0.5 of game time, so the list sees a gradual drag and not a single jump.
        UICamera.Press(Card(scene).FindChild("BackGroud").gameObject);
        for (int i = 0; i < 10; i++)
        {
            UICamera.Drag(new Vector2(x / 10, 0));
            Game.Run(0.05);
        }
        UICamera.Release();
        Game.Run(2);
    }

    static Transform Level(int level)
    {
        // Levels are numbered from 1, so level 1 is child 0 of the first child of Panel.
        return Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(level - 1);
    }

    static void ClickGuide()
    {
        // The new-player guide covers the screen, so the test goes on by clicking its
        // SelectedFrame.
        UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
        Game.Run(3);
    }

    [Fact]
    public void NewPlayerSeesTheThreeScenesAndEntersTheFirstLevel()
    {
        Game.NewPlayer();
        Assert.False(Card(0).FindChild("Lock").gameObject.activeSelf);
        // A new player has no stars yet, so the first scene's card shows zero of its 27.
        Assert.Equal("0/27", Text(Card(0), "Value"));
        for (int scene = 1; scene <= 2; scene++)
        {
            Assert.True(Card(scene).FindChild("Lock").gameObject.activeSelf);
            Assert.Equal("请先完成上一个场景", Text(Card(scene), "NeedStar"));
        }

        // The first guide click opens the first scene's level list, and the second guide click
        // further down enters level 1.
        ClickGuide();
        Assert.Equal("MissionIcon", Level(1).FindChild("Box").GetComponent<UISprite>().spriteName);
        Assert.Equal("1", Text(Level(1), "Value"));
        Assert.Equal("MissionIcon_Lock", Level(2).FindChild("Box").GetComponent<UISprite>().spriteName);
        Assert.False(Level(2).FindChild("Value").gameObject.activeSelf);
        // Tapping a locked level opens the recharge window; the test closes it without buying.
        UICamera.Click(Level(2).FindChild("Box").gameObject);
        Game.Run(2);
        Assert.Contains("解锁第2关", Player.Screen());
        Game.Click("TELECRechargePanel(Clone)/closeBtnSprite", 2);

        ClickGuide();
        Assert.Contains("第1-1关:田园初探", Player.Screen());
    }

    [Fact]
    public void WonLevelReadFromTheStoreShowsItsStarsAndOpensTheNextLevel()
    {
        // Two stars on level 1 show as 2/27 on the card and as Star2 lit without Star3; because
        // the player has progress, no guide panel appears.
        Returning(() => Game.Won(SceneType.PASTORALISM, 1, 2));
        Assert.Null(Game.Window(WindowType.guideForbidPanel));
        Assert.Equal("2/27", Text(Card(0), "Value"));
        Assert.Equal("请先完成上一个场景", Text(Card(1), "NeedStar"));

        OpenScene(0);
        Assert.True(Level(1).FindChild("Star2").gameObject.activeSelf);
        Assert.False(Level(1).FindChild("Star3").gameObject.activeSelf);
        Assert.Equal("MissionIcon", Level(2).FindChild("Box").GetComponent<UISprite>().spriteName);
        UICamera.Click(Level(2).FindChild("Box").gameObject);
        Game.Run(2);
        Assert.Contains("第1-2关:麦田小路", Player.Screen());
    }

    [Fact]
    public void LockedSceneAsksForRechargeAndStaysLockedUnpaid()
    {
        Game.NewPlayer();
        // A swipe alone only moves the list and opens no recharge window; the tap below is what
        // opens it.
        Swipe(0, -300);
        Assert.Null(Game.Window(WindowType.TORVORIXRecharge));
        Assert.False(Card(0).FindChild("Title").gameObject.activeSelf);
        Assert.True(Card(1).FindChild("NeedStar").gameObject.activeSelf);
        ClickScene(1);
        Assert.NotNull(Game.Window(WindowType.TORVORIXRecharge));
        Assert.Contains("解锁场景", Player.Screen());

        // The buy button is pressed with no payment made, so the window closes while the scene
        // stays locked both in sceneLevelData and in the UI model.
        Game.Click("TELECRechargePanel(Clone)/bottomPanel/buyBtn", 5);
        Assert.Null(Game.Window(WindowType.TORVORIXRecharge));
        Assert.False(DataManager.sceneLevelData.sceneData[1].isOpen);
        Assert.True(Card(1).FindChild("Lock").gameObject.activeSelf);
        Assert.False(DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][0].isOpen);
    }

    [Fact]
    public void SceneOpensWithItsStarsOnceThePreviousSceneIsDone()
    {
        // The last level of the first scene bought open, no stars yet: too few stars, so a recharge.
        Returning(() => DataManager.instance.UnLockLevel(SceneType.PASTORALISM, 9));
        // Level 9 is open but no star has been won, so the second scene still needs a recharge.
        OpenScene(1);
        Assert.NotNull(Game.Window(WindowType.TORVORIXRecharge));
        Assert.False(DataManager.sceneLevelData.sceneData[1].isOpen);

        // One star on level 1 together with level 9 open is enough, so the tap opens the scene
        // with no recharge.
        string data = Returning(() => { Game.Won(SceneType.PASTORALISM, 1, 1); DataManager.instance.UnLockLevel(SceneType.PASTORALISM, 9); });
        OpenScene(1);
        Assert.Null(Game.Window(WindowType.TORVORIXRecharge));
        Assert.True(DataManager.sceneLevelData.sceneData[1].isOpen);
        Assert.False(Card(1).FindChild("Lock").gameObject.activeSelf);
        // Reloading from the store shows that the opened scene was saved.
        Game.Restart(data);
        Assert.True(DataManager.sceneLevelData.sceneData[1].isOpen);
        OpenScene(1);
        Assert.Equal("MissionIcon", Level(1).FindChild("Box").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void TheTappedSceneIsUnlockedEvenAfterPlayingAnEarlierScene()
    {
        Returning(() =>
        {
            Game.Won(SceneType.PASTORALISM, 1, 1);
            DataManager.instance.UnLockScene(1);
            Game.Won(SceneType.DUNGEON, 1, 1);
            // A level of the first scene played again last.
            DataManager.playerData.sceneType = SceneType.PASTORALISM;
        });
        // Two one-star wins make two stars in total, which is the number this card asks for.
        Assert.Equal("需要2颗星", Text(Card(2), "NeedStar"));
        OpenScene(2);
        Assert.True(DataManager.sceneLevelData.sceneData[2].isOpen);
        Assert.False(Card(2).FindChild("Lock").gameObject.activeSelf);
    }

    [Fact]
    public void StarRewardPaysOnlyWithEnoughStarsThenMovesToTheNext()
    {
        Game.NewPlayer();
        // With no stars the reward window shows 0 of 3, and claiming is refused with nothing paid.
        Game.Click("StarRewardBtn", 2);
        Assert.Contains("(0/3)", Player.Screen());
        Game.Click("AwardStar(Clone)/btn/Btn", 2);
        Assert.Contains("星星数量不足", Player.Screen());
        Assert.Equal(0, DataManager.playerData.getStarRewardTimes);
        Assert.Equal(0, PropTool.getPropNum(4000));

        // Three stars meet the first threshold: claiming pays 2 of each prop, counts one reward
        // taken and moves the label on to the next threshold of 6.
        string data = Returning(() => Game.Won(SceneType.PASTORALISM, 1, 3));
        Game.Click("StarRewardBtn", 2);
        Assert.Contains("(3/3)", Player.Screen());
        Game.Click("AwardStar(Clone)/btn/Btn", 5);
        Assert.Null(Game.Window(WindowType.starReward));
        Assert.Equal(1, DataManager.playerData.getStarRewardTimes);
        Assert.Equal(2, PropTool.getPropNum(4000));
        Assert.Equal(2, PropTool.getPropNum(4007));
        Assert.Equal("3/6", Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().starLabel.text);

        // The restart shows that the reward count and the props were stored.
        Game.Restart(data);
        Assert.Equal(1, DataManager.playerData.getStarRewardTimes);
        Assert.Equal(2, PropTool.getPropNum(4000));
    }

    [Fact]
    public void StarRewardWidgetIsHiddenOnceEveryRewardIsTaken()
    {
        // A reward count equal to the length of REWARDS means no reward is left to take.
        Returning(() => DataManager.playerData.getStarRewardTimes = StarRewardsConstants.REWARDS.Count);
        SelectLevelHandler list = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
        Assert.False(list.transform.FindChild("hideOrShowButtonContainerPanel/StarRewardButtonOfContainerPanel").gameObject.activeSelf);
        Assert.True(list.powerBtn.activeInHierarchy);
    }
}
