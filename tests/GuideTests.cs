using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Intro movie and tutorial guide: a new player's first levels.</summary>
public class GuideTests
{
    /// <summary>A new player from the start to the intro movie: guest login.</summary>
    static string NewPlayerAtIntro()
    {
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Game.Start(1, data);
        Game.Click("guestBtn", 3);
        return data;
    }

    /// <summary>Skips the intro and chooses the hero: the scene list with the guide over it.</summary>
    static void ChooseHero()
    {
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
    }

    /// <summary>Presses the frame the guide shade leaves open.</summary>
    static void ClickGuide(double seconds = 3)
    {
        UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
        Game.Run(seconds);
    }

    static bool GuideHasTarget()
    {
        GameObject shade = Game.Window(WindowType.guideForbidPanel);
        return shade != null && UIEventListener.Get(shade.transform.FindChild("SelectedFrame").gameObject).onClick != null;
    }

    static string Tip()
    {
        GameObject tips = Game.Window(WindowType.guideTips);
        return tips == null ? null : tips.GetComponent<GuideTipsHandler>().desc.text;
    }

    /// <summary>Runs until the guide shows the tip, then a second more for its step to set up.</summary>
    static void WaitTip(string key)
    {
        Game.RunUntil(() => Tip() == LanguageResources.get(key), 15);
        Game.Run(1);
    }

    /// <summary>Touches the screen where the camera sees the map cell, for a short tap or a long press.</summary>
    static void Tap(Point p, bool hold = false, double seconds = 1)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(p.x * MagicTool.CELL_SIZE, 0, -p.y * MagicTool.CELL_SIZE));
        Input.SetMousePosition(new Vector3(screen.x, screen.y, 0));
        Input.PressMouseButton(0);
        Game.Run(hold ? 0.5 : Player.FRAME);
        Input.ReleaseMouseButton(0);
        Game.Run(seconds);
    }

    /// <summary>The goods on the map cell, or null.</summary>
    static Goods GoodsAt(Point p)
    {
        GameObject o;
        return DataManager.allGoods.TryGetValue(MapTool.GetPTI(p), out o) && o != null ? o.GetComponent<Goods>() : null;
    }

    /// <summary>From a new player's scene list: the guided scene, level 1 and its start, then level
    /// 1's guide up to the finger on the mine box, with the spear in hand.</summary>
    static void GuideToTheMineBox()
    {
        ClickGuide();
        ClickGuide();
        ClickGuide(5);
        WaitTip("NEW_GUIDE_TIPS1_1");
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
        WaitTip("NEW_GUIDE_TIPS1_2");
        Tap(new Point(8, 0));
        WaitTip("NEW_GUIDE_TIPS1_3");
        Tap(new Point(8, 0));
        WaitTip("NEW_GUIDE_TIPS1_4");
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
    }

    [Fact]
    public void NewPlayerIsGuidedThroughTheFirstLevelOnce()
    {
        string data = NewPlayerAtIntro();
        Assert.NotNull(Game.Window(WindowType.introMovie));
        ChooseHero();
        Assert.True(GuideHasTarget());
        Assert.NotNull(Game.Window(WindowType.finger));

        GuideToTheMineBox();
        Point box = DataManager.mapData.roadPoints[3];
        Assert.Equal(box, PlayerSignManager.clickMust);
        Assert.Equal(GoodsType.PROP_SPEAR, GameLogic.instance.playerUseProp);
        Tap(box);
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 20);
        Assert.Null(Game.Window(WindowType.guideTips));
        Assert.Null(Game.Window(WindowType.finger));
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][0].startCount > 0);

        Game.Restart(data);
        Game.Run(3);
        Assert.Null(Game.Window(WindowType.guideForbidPanel));
        Assert.Null(Game.Window(WindowType.finger));
    }

    [Fact]
    public void IntroStopsAtEachPauseAndGoesOnToTheHero()
    {
        NewPlayerAtIntro();
        Transform intro = Game.Window(WindowType.introMovie).transform;
        // First pause: the first three items of the first scene are out, nothing of the second.
        Assert.True(intro.FindChild("nextBtn").gameObject.activeSelf);
        Assert.True(intro.FindChild("Scene1/3").gameObject.activeSelf);
        Assert.False(intro.FindChild("Scene1/4").gameObject.activeSelf);
        Assert.False(intro.FindChild("Scene2/1").gameObject.activeSelf);
        int pauses = 1;
        while (Game.Window(WindowType.introMovie) != null && pauses < 20)
        {
            Game.Click("nextBtn", 0.1);
            Assert.False(intro.FindChild("nextBtn").gameObject.activeSelf);
            Game.RunUntil(() => Game.Window(WindowType.introMovie) == null || intro.FindChild("nextBtn").gameObject.activeSelf, 10);
            pauses++;
            if (pauses == 3)
            {
                // The fade of the first scene's fourth item has played out.
                Assert.Equal(1f, intro.FindChild("Scene1/4").GetComponent<UIPanel>().alpha);
            }
            if (pauses == 4)
            {
                // The first scene has faded away and the second begins.
                Assert.False(intro.FindChild("Scene1/1").gameObject.activeSelf);
                Assert.True(intro.FindChild("Scene2/1").gameObject.activeSelf);
            }
        }
        Assert.Equal(8, pauses);
        Assert.NotNull(Game.Window(WindowType.selectRole));
    }

    [Fact]
    public void GuideRefusesOtherPressesOnTheMapAndStepsOnTheRightOne()
    {
        NewPlayerAtIntro();
        ChooseHero();
        GuideToTheMineBox();
        Point box = DataManager.mapData.roadPoints[3];
        Point other = new Point(5, 2);
        Point hero = GameLogic.instance.roleManager.mRole.point;

        // Another closed box: the hero does not go to hit it, and the finger stays on the mine box.
        Tap(other, false, 2);
        Assert.False(((Box)GoodsAt(other)).isOpen);
        Assert.Equal(hero, GameLogic.instance.roleManager.mRole.point);
        Assert.Equal(box, PlayerSignManager.clickMust);
        Assert.NotNull(Game.Window(WindowType.finger));

        // The right cell but a long press where a tap is asked: the guide's mark stays, no step.
        Tap(box, true, 2);
        Assert.Equal(GoodsActionType.Marked, GoodsAt(box).lastState);
        Assert.Equal(box, PlayerSignManager.clickMust);
        Assert.NotNull(Game.Window(WindowType.finger));

        // The tap asked for: the hero spears the mine and the finger and tip go.
        Tap(box, false, 3);
        Assert.Null(Game.Window(WindowType.finger));
        Assert.Null(Game.Window(WindowType.guideTips));
        Assert.Equal(GoodsType.NONE, MapTool.GetMapPointProp(box));
    }

    [Fact]
    public void AfterTheFirstGuideATapOnAnotherBoxBreaksIt()
    {
        NewPlayerAtIntro();
        ChooseHero();
        GuideToTheMineBox();
        // The guided tap; the guide lays the last road and ends before the level does.
        Tap(DataManager.mapData.roadPoints[3], false, 5);
        Point other = new Point(6, 6);
        Tap(other, false, 0);
        Game.RunUntil(() => DataManager.mapData.elementInfo[other.x, other.y].box == -1, 3);
        // The hero broke it, not the end of the level that opens every box.
        Assert.False(GameLogic.instance.gameOverManager.isGameOver);
    }

    [Fact]
    public void SecondLevelGuidePicksUpTheSpearAndClearsTheWay()
    {
        string data = NewPlayerAtIntro();
        ChooseHero();
        Game.Won(SceneType.PASTORALISM, 1, 1);
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
        Assert.Null(Game.Window(WindowType.guideForbidPanel));
        for (int i = 0; i < 3 && Game.Window(WindowType.checkPoint) == null; i++)
        {
            UICamera.Click(Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[0].FindChild("BackGroud").gameObject);
            Game.Run(2);
        }
        UICamera.Click(Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(1).FindChild("Box").gameObject);
        Game.Run(2);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 5);

        WaitTip("NEW_GUIDE_TIPS2_1");
        Tap(new Point(8, 0));
        WaitTip("NEW_GUIDE_TIPS2_2");
        Assert.Equal(GoodsActionType.Marked, GoodsAt(new Point(3, 3)).lastState);
        Tap(new Point(8, 0));
        WaitTip("NEW_GUIDE_TIPS2_3");
        int spears = PropTool.getPropNum((int)GoodsType.PROP_SPEAR);
        Tap(new Point(2, 5), false, 2);
        Assert.Equal(new Point(2, 5), GameLogic.instance.roleManager.mRole.point);
        Assert.Equal(spears + 1, PropTool.getPropNum((int)GoodsType.PROP_SPEAR));
        WaitTip("NEW_GUIDE_TIPS2_4");
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
        Tap(new Point(3, 3), false, 2);
        WaitTip("NEW_GUIDE_TIPS2_5");
        Tap(new Point(8, 0));
        WaitTip("NEW_GUIDE_TIPS2_6");
        Tap(new Point(4, 2), false, 2);
        WaitTip("NEW_GUIDE_TIPS2_7");
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
        Tap(new Point(3, 1), false, 2);
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 20);
        Assert.Null(Game.Window(WindowType.guideTips));
        // The guide's end frees the map from its last cell.
        Game.Run(3);
        Assert.Null(PlayerSignManager.clickMust);
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][1].startCount > 0);
    }

    /// <summary>Presses the prop's item in the bar under the map.</summary>
    static void UseProp(GoodsType type)
    {
        foreach (Transform item in Player.Find("activeMineCtl/bottomItems").transform)
            if (item.FindChild("ScaleGroup1/Icon").GetComponent<UISprite>().spriteName == PropTool.getPngUrl((int)type))
                UICamera.Click(item.FindChild("BackGroud").gameObject);
        Game.Run(1);
    }

    /// <summary>A new player who has won the levels before the given one of the first scene starts it.</summary>
    static string StartLevel(int level)
    {
        string data = NewPlayerAtIntro();
        ChooseHero();
        for (int i = 1; i < level; i++)
            Game.Won(SceneType.PASTORALISM, i, 1);
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
        EnterLevel(level);
        return data;
    }

    /// <summary>From the scene list: the first scene, the level and its start.</summary>
    static void EnterLevel(int level)
    {
        for (int i = 0; i < 3 && Game.Window(WindowType.checkPoint) == null; i++)
        {
            UICamera.Click(Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[0].FindChild("BackGroud").gameObject);
            Game.Run(2);
        }
        UICamera.Click(Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(level - 1).FindChild("Box").gameObject);
        Game.Run(2);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 5);
    }

    [Fact]
    public void ThirdLevelGuidePicksUpSpearsMarksMinesAndOpensTheSafeBoxes()
    {
        StartLevel(3);
        WaitTip("NEW_GUIDE_TIPS3_1");
        Assert.Equal(new Point(5, 0), PlayerSignManager.clickMust);
        Tap(new Point(5, 0), false, 3);
        Assert.Equal(2, PropTool.getPropNum((int)GoodsType.PROP_SPEAR));
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
        Assert.Equal(new Point(4, 2), PlayerSignManager.clickMust);
        Tap(new Point(4, 2), false, 3);
        Assert.Equal(GoodsType.NONE, MapTool.GetMapPointProp(new Point(4, 2)));
        WaitTip("NEW_GUIDE_TIPS3_2");
        Tap(new Point(8, 8));
        WaitTip("NEW_GUIDE_TIPS3_3");
        Tap(new Point(3, 2), true, 2);
        WaitTip("NEW_GUIDE_TIPS3_4");
        // A tap where the guide asks for a long press: the step waits.
        Tap(new Point(4, 4), false, 2);
        Assert.Equal(new Point(4, 4), PlayerSignManager.clickMust);
        Tap(new Point(4, 4), true, 2);
        Assert.Equal(GoodsActionType.Marked, GoodsAt(new Point(4, 4)).lastState);
        WaitTip("NEW_GUIDE_TIPS3_5");
        Tap(new Point(8, 8));
        WaitTip("NEW_GUIDE_TIPS3_6");
        Tap(new Point(3, 3), false, 3);
        Tap(new Point(3, 4), false, 3);
        Assert.Null(GoodsAt(new Point(3, 4)));
        WaitTip("NEW_GUIDE_TIPS3_7");
        Tap(new Point(8, 8));
        WaitTip("NEW_GUIDE_TIPS3_8");
        Game.RunUntil(GuideHasTarget, 5);
        ClickGuide(1);
        WaitTip("NEW_GUIDE_TIPS3_9");
        Game.Run(4);
        Assert.Null(PlayerSignManager.clickMust);

        // The guide is over, its help open; closed, the last spear clears the mine on the road and
        // the companion goes out.
        Assert.NotNull(Game.Window(WindowType.help));
        Game.Click("HelpPanel(Clone)/close", 1);
        UseProp(GoodsType.PROP_SPEAR);
        Tap(new Point(7, 4), false, 3);
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 20);
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][2].startCount > 0);
    }

    [Fact]
    public void SixthLevelGuideWaitsForTwoFingersToZoomThenFreesTheMap()
    {
        StartLevel(6);
        WaitTip("NEW_GUIDE_TIPS6_1");
        Point hero = GameLogic.instance.roleManager.mRole.point;
        Tap(new Point(2, 2), false, 2);
        Assert.Equal(hero, GameLogic.instance.roleManager.mRole.point);

        // Two fingers spreading from 100 to 300 pixels apart, as the start's typed line moves them.
        Player.Do("pinch 480 320 100 300", System.IO.TextWriter.Null);
        WaitTip("NEW_GUIDE_TIPS6_3");
        Assert.Null(PlayerSignManager.clickMust);
        UseProp(GoodsType.PROP_SPEAR);
        Tap(new Point(3, 4), false, 3);
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 20);
    }

    [Fact]
    public void SeventhLevelTipHoldsTheMapUntilClosedAndIsNotShownOnceWon()
    {
        string data = StartLevel(7);
        Game.RunUntil(() => Game.Window(WindowType.tips) != null, 5);
        Assert.Contains(LanguageResources.get("NEW_GUIDE_TIPS7_1"), Player.Screen());
        Point hero = GameLogic.instance.roleManager.mRole.point;
        Tap(new Point(1, 3), false, 2);
        Assert.Equal(hero, GameLogic.instance.roleManager.mRole.point);

        Game.Click("Tips(Clone)/btnsSprite/btn1Sprite/Btn", 1);
        Assert.Null(PlayerSignManager.clickMust);
        UseProp(GoodsType.PROP_SPEAR);
        Tap(new Point(3, 4), false, 3);
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 20);
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][6].startCount > 0);

        Game.Restart(data);
        EnterLevel(7);
        Game.Run(2);
        Assert.Null(Game.Window(WindowType.tips));
        Assert.Null(PlayerSignManager.clickMust);
    }
}
