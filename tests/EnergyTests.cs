using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Energy: spent on entering a level, recovered over time, the power-not-enough window.</summary>
public class EnergyTests
{
    const long ONE = EnergySystem.ONE_POWER_VALUE;

    /// <summary>A player past the first level, with the given energy (in points, now) and store change, at the scene list again.</summary>
    static void Returning(int points, Action change = null)
    {
        string data = Game.NewPlayer();
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 1000, true);
        DataManager.playerData.starCount += 1;
        DataManager.instance.UpdataPlayerSceneLevel(1);
        SetEnergy(points * ONE, 0);
        if (change != null) change();
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
    }

    static void SetEnergy(long energy, long msAgo)
    {
        DataManager.playerData.energy = energy;
        DataManager.playerData.time = MagicTool.GetCurrentTime(true) - msAgo;
    }

    /// <summary>Opens the first scene's first level: its rule panel.</summary>
    static void OpenLevelOne()
    {
        Transform card = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[0];
        for (int i = 0; i < 2; i++)
        {
            UICamera.Click(card.FindChild("BackGroud").gameObject);
            Game.Run(2);
        }
        Transform level = Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(0);
        UICamera.Click(level.FindChild("Box").gameObject);
        Game.Run(2);
        Assert.NotNull(Game.Window(WindowType.rule));
    }

    static SelectLevelHandler List()
    {
        return Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
    }

    static string Label(string path)
    {
        return Player.Find(path).GetComponent<UILabel>().text;
    }

    [Fact]
    public void EnteringALevelSpendsFiveAndTooLittleOpensThePowerWindowWithABottleOrABuy()
    {
        // The guide leads a new player into the first level: 30 points, 5 spent.
        Game.NewPlayer();
        Assert.Equal("30/30", List().powerLabel.text);
        for (int i = 0; i < 3; i++)
        {
            UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
            Game.Run(3);
        }
        Assert.NotNull(Game.Window(WindowType.senceBottom));
        Assert.Equal(25, EnergySystem.getPowerNum());

        // 4 points and one small bottle: the start opens the power window instead of the level.
        Returning(4, () => DataManager.instance.UpdataPlayerGoods((GoodsType)4600, 1, false));
        OpenLevelOne();
        Game.Click("startGame/startGameBtn", 2);
        Assert.NotNull(Game.Window(WindowType.powerNotEnough));
        Assert.Null(Game.Window(WindowType.senceBottom));
        Assert.Equal("4/30", Label("PowerNotEnough(Clone)/currentPower"));
        Assert.False(Game.Window(WindowType.powerNotEnough).transform.FindChild("ContinueBtn").gameObject.activeSelf);
        Assert.Equal("20", Label("PowerNotEnough(Clone)/BuyBtn/closeBtn_08"));

        // The bottle gives its point, and with 5 the level can go on.
        Game.Click("PowerNotEnough(Clone)/gradePower/item1_gradePower/Prop/itemBox1_01", 3);
        Assert.Equal(0, PropTool.getPropNum(4600));
        Assert.Equal(5, EnergySystem.getPowerNum());
        Assert.Equal("5/30", Label("PowerNotEnough(Clone)/currentPower"));
        Game.Click("PowerNotEnough(Clone)/ContinueBtn/fillPowerOk_01", 5);
        Assert.Null(Game.Window(WindowType.powerNotEnough));
        Assert.NotNull(Game.Window(WindowType.senceBottom));
        Assert.Equal(0, EnergySystem.getPowerNum());
    }

    [Fact]
    public void FillingUpCostsTwentyGoldAndNeedsThemAndABottleNotOwnedIsBought()
    {
        Returning(2);
        OpenLevelOne();
        Game.Click("startGame/startGameBtn", 2);
        Game.Click("PowerNotEnough(Clone)/BuyBtn/closeBtn_01", 2);
        Assert.Equal(2, EnergySystem.getPowerNum());
        Assert.Contains("金币不足", Player.Screen());

        DataManager.playerData.goldCoinCount = 45;
        Game.Click("PowerNotEnough(Clone)/BuyBtn/closeBtn_01", 2);
        Assert.Equal(25, DataManager.playerData.goldCoinCount);
        Assert.Equal(32, EnergySystem.getPowerNum());
        Assert.Equal("32/30", Label("PowerNotEnough(Clone)/currentPower"));

        // The big bottle, none owned, shows its buy button, which opens the buy window.
        Game.Click("PowerNotEnough(Clone)/gradePower/item2_gradePower/BuyBtn/item2_price_01", 2);
        Assert.NotNull(Game.Window(WindowType.buyProp));
        Assert.Equal("20", Label("ShopBuy(Clone)/BuyBtn/price"));
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg", 3);
        Assert.Equal(1, PropTool.getPropNum(4601));
        Assert.Equal(5, DataManager.playerData.goldCoinCount);
        Assert.False(Game.Window(WindowType.powerNotEnough).transform.FindChild("gradePower/item2_gradePower/BuyBtn").gameObject.activeSelf);
        Assert.Equal("1", Label("PowerNotEnough(Clone)/gradePower/item2_gradePower/Prop/Num"));
    }

    [Fact]
    public void EnergyRecoversAPointEverySixMinutesUpToTheMaxAndTheListShowsIt()
    {
        Game.NewPlayer();
        // 10 points, 2.5 points of time ago: 12 now, the next point in 180 s; the list ticks each second.
        SetEnergy(10 * ONE, 5 * ONE / 2);
        Game.Run(1.5);
        Assert.Equal(12, EnergySystem.getPowerNum());
        Assert.Equal("12/30", List().powerLabel.text);
        Assert.Matches("^0(3:00|2:5[0-9])", List().remainTimeLable.text);

        // Recovery stops at the max; a store above the max (bottles) does not recover and is kept.
        SetEnergy(28 * ONE, 10 * ONE);
        Assert.Equal(30 * ONE, EnergySystem.getEnergy());
        SetEnergy(40 * ONE, 10 * ONE);
        Assert.Equal(40, EnergySystem.getPowerNum());
    }
}
