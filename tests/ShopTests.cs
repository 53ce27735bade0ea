/*
 * Drives the shop screens with simulated clicks on a new player and checks coin balances, owned
 * counts, per-day buy counts and which windows stay open. OpenShop sets the balances after the
 * player exists and before the shop opens, so each test starts from known coins. ClickProp and
 * ClickPackage find a tile by its item id and click its background. The Click and Run waits after
 * each step let the game update before the asserts read it. The recharge tests switch
 * AndroidJavaObject.paySucceeds on and always turn it off again in finally.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Item ids as the shop tiles and day-buy counts use them; these differ from the goods types
    /// passed to Count, such as 4000 or 4004.
    /// </summary>
    const int BOMB = 1, SANDGLASS = 4, BOMB_PACKAGE = 13;

    /// <summary>A new guest player, through the intro and the hero choice, with the shop open.</summary>
    static ShopHandler OpenShop(int silver = 0, int gold = 0, int port = 1)
    {
        // isNet is set before NewPlayer runs, so the player is made with net mode already on.
        ServerManager.isNet = true;
        Game.NewPlayer(port);
        // Balances are overwritten after the intro, so the starting coins a new player gets never
        // reach the asserts.
        DataManager.playerData.silverCoinCount = silver;
        DataManager.playerData.goldCoinCount = gold;
        Game.Click("ShopBtn", 3);
        return Game.Window(WindowType.shop).GetComponent<ShopHandler>();
    }

    static void ClickProp(int id)
    {
        // First throws if no tile carries that id, so the test fails at the click rather than at a
        // later assert.
        ShopPropItemHandler tile = Game.Window(WindowType.shop).GetComponentsInChildren<ShopPropItemHandler>()
            .First(h => ((ShopPropInfo)h.info).id == id);
        UICamera.Click(tile.transform.FindChild("BackGroud").gameObject);
        Game.Run(1);
    }

    static void ClickPackage(int id)
    {
        ShopPackageItemHandler tile = Game.Window(WindowType.shop).GetComponentsInChildren<ShopPackageItemHandler>()
            .First(h => h.info.id == id);
        UICamera.Click(tile.transform.FindChild("BackGroud").gameObject);
        Game.Run(1);
    }

    static int Count(int type)
    {
        return DataManagerTool.GetOwnPropCount((GoodsType)type);
    }

    static string TipsText()
    {
        GameObject tips = Game.Window(WindowType.tips);
        // Null means no tips window is open, which the tests use to assert that no message was
        // shown.
        return tips == null ? null : tips.GetComponent<TipsHandler>().desc.text;
    }

    [Fact]
    public void BuyPropAndPackageWithCoins()
    {
        ShopHandler shop = OpenShop(1000, 100);
        ClickProp(BOMB);
        Game.Click("ShopBuy(Clone)/addProp");
        Game.Click("ShopBuy(Clone)/addProp");
        // One bomb is chosen on opening and two adds make three; at 100 silver each the label
        // reads 300.
        Assert.Equal("300", Player.Find("ShopBuy(Clone)/BuyBtn/price").GetComponent<UILabel>().text);
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg", 3);

        // 1000 - 300 = 700, and the shop's label must follow the data.
        Assert.Equal(700, DataManager.playerData.silverCoinCount);
        Assert.Equal("700", shop.sliverCoinNum.text);
        Assert.Equal(3, Count(4000));
        Assert.Equal(3, DataManagerTool.GetCurrentDayGoodsBuyTimes(BOMB));
        // A successful buy closes the buy panel.
        Assert.Null(Game.Window(WindowType.buyProp));

        ClickPackage(BOMB_PACKAGE);
        Game.Click("ShopPackageBuy(Clone)/Btn/btnBuyBg", 3);

        // The package costs 20 gold, so 100 - 20 = 80; it adds three to type 4000 on top of the
        // earlier three, and three of type 4006.
        Assert.Equal(80, DataManager.playerData.goldCoinCount);
        Assert.Equal("80", shop.happyCoinNum.text);
        Assert.Equal(6, Count(4000));
        Assert.Equal(3, Count(4006));
        Assert.Equal(1, DataManagerTool.GetCurrentDayGoodsBuyTimes(BOMB_PACKAGE));
        // Buying the package counts under the package's own id and leaves the bomb's day count at
        // 3.
        Assert.Equal(3, DataManagerTool.GetCurrentDayGoodsBuyTimes(BOMB));

        // The first top tab leaves the shop and returns to the level map.
        Game.Click("Shop(Clone)/TopBackground/Node0", 5);
        Assert.Null(Game.Window(WindowType.shop));
        Assert.NotNull(Game.Window(WindowType.sceneLevel));
    }

    [Fact]
    public void DayLimitCountsTodaysBuysOfThatItemOnly()
    {
        OpenShop(2000, 100);
        // Yesterday's five bombs leave today's limit whole.
        long yesterday = MagicTool.GetCurrentTime(false) - 24L * 3600 * 1000;
        // The record holds time, item id and count, so dating it a day back must keep it out of
        // today's total.
        GameLogic.instance.dataManager.InsertOperation("3", yesterday + "," + BOMB + ",5");
        BuyFiveBombs();
        Assert.Equal(5, Count(4000));
        // Five bombs at 100 each: 2000 - 500 = 1500.
        Assert.Equal(1500, DataManager.playerData.silverCoinCount);

        // Sold out today: the panel shows 0 and buying does nothing.
        ClickProp(BOMB);
        Assert.Equal("0", Player.Find("ShopBuy(Clone)/backgroupImg").GetComponent<UILabel>().text);
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg", 3);
        Assert.Equal(5, Count(4000));
        Assert.Equal(1500, DataManager.playerData.silverCoinCount);
        Game.Click("ShopBuy(Clone)/closeFrame");

        // The bomb package keeps its own count.
        ClickPackage(BOMB_PACKAGE);
        Game.Click("ShopPackageBuy(Clone)/Btn/btnBuyBg", 3);
        // No tip is shown, because the bomb's day limit doesn't block the package; the count rises
        // 5 + 3 = 8.
        Assert.Null(TipsText());
        Assert.Equal(8, Count(4000));
        Assert.Equal(80, DataManager.playerData.goldCoinCount);
    }

    [Fact]
    public void TooFewCoinsSaysSoAndBuysNothing()
    {
        // 99 silver is one short of a bomb's 100, and 9 gold is too little for a sandglass.
        ShopHandler shop = OpenShop(99, 9);
        ClickProp(BOMB);
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg");
        Assert.Equal(LanguageResources.getErrorMsg(1056), TipsText());
        // The refusal leaves the buy panel open, so it is closed before the next tile is clicked.
        Assert.NotNull(Game.Window(WindowType.buyProp));
        Assert.Equal(0, Count(4000));
        Assert.Equal(99, DataManager.playerData.silverCoinCount);
        Game.Click("ShopBuy(Clone)/closeFrame", 3);

        // Too few gold coins offers the recharge sheet.
        ClickProp(SANDGLASS);
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg");
        Assert.Equal(LanguageResources.get("GOLD_COIN_NOT_ENOUGH_TIPS"), TipsText());
        // The tip's button closes the buy panel and switches the shop to its recharge tab.
        Game.Click("Tips(Clone)/btnsSprite/btn3Sprite/Btn");
        Assert.Null(Game.Window(WindowType.buyProp));
        Assert.Equal(ShopHandler.RECHARGE_INDEX, shop.tablePanel.getSelectIndex());
        Assert.Equal(0, Count(4004));
        Assert.Equal(9, DataManager.playerData.goldCoinCount);
    }

    [Fact]
    public void RulePanelBuysABoosterWithEnoughSilverAndRefusesWithout()
    {
        string data = Game.NewPlayer();
        Game.Won(SceneType.PASTORALISM, 1, 1);
        // Player info is saved and the game restarted from that data, so the win is in place when
        // the level map is rebuilt.
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data);
        DataManager.playerData.silverCoinCount = 40;
        UICamera.Click(Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[0].FindChild("BackGroud").gameObject);
        Game.Run(3);
        Game.Click("CheckPointItem(Clone)/Box", 3);
        Transform items = Game.Window(WindowType.rule).GetComponent<RulePanelHandler>().Items;

        // The bomb costs 50, the spear 30.
        UICamera.Click(items.GetChild(0).FindChild("Item/Box").gameObject);
        Assert.Equal(LanguageResources.getErrorMsg(1056), TipsText());
        Assert.Empty(DataManager.BuyTempProp);
        // The spear leaves 40 - 30 = 10 silver, joins the temporary buys as 4007 and shows its
        // bought frame.
        UICamera.Click(items.GetChild(2).FindChild("Item/Box").gameObject);
        Assert.Equal(new[] { 4007 }, DataManager.BuyTempProp);
        Assert.Equal(10, DataManager.playerData.silverCoinCount);
        Assert.True(items.GetChild(2).FindChild("BuyedFrame").gameObject.activeSelf);
    }

    static void BuyFiveBombs()
    {
        ClickProp(BOMB);
        // Six adds are asked for on top of the first bomb, but the label stops at five, the most
        // allowed per day.
        for (int i = 0; i < 6; i++) Game.Click("ShopBuy(Clone)/addProp", 0.1);
        Assert.Equal("5", Player.Find("ShopBuy(Clone)/backgroupImg").GetComponent<UILabel>().text);
        Game.Click("ShopBuy(Clone)/BuyBtn/btnBg", 3);
    }

    /// <summary>
    /// Opens the first gold recharge offer and confirms it; whether coins arrive depends on
    /// AndroidJavaObject.paySucceeds, but both the recharge and the waiting panels must be closed
    /// afterwards.
    /// </summary>
    static void Recharge()
    {
        Game.Click("GOLD/gold/RechargeItem(Clone)/BuyBtn/space_btnBg");
        Assert.Equal("花6元购买60金币", Player.Find("TELECRechargePanel(Clone)/rechargeDescLabel").GetComponent<UILabel>().text);
        Game.Click("TELECRechargePanel(Clone)/bottomPanel/buyBtn", 2);
        Assert.Null(Game.Window(WindowType.TORVORIXRecharge));
        Assert.Null(Game.Window(WindowType.wattingPanel));
    }

    [Fact]
    public void UnpaidRechargeGrantsNothing()
    {
        OpenShop(0, 5);
        Recharge();
        Assert.Equal(5, DataManager.playerData.goldCoinCount);
        Assert.Null(Game.Window(WindowType.TORVORIXRechargeOver));
        // An unpaid recharge records no type 8 operation.
        Assert.DoesNotContain(DataManager.instance.GetOperation(), o => o.type == 8);
    }

    [Fact]
    public void PaidRechargeGrantsItsCoins()
    {
        OpenShop(0, 5);
        // Turned off again in finally, so a failing recharge never leaves later tests with
        // payments succeeding.
        AndroidJavaObject.paySucceeds = true;
        try { Recharge(); }
        finally { AndroidJavaObject.paySucceeds = false; }
        // 5 + 60 = 65.
        Assert.Equal(65, DataManager.playerData.goldCoinCount);
        Assert.NotNull(Game.Window(WindowType.TORVORIXRechargeOver));
        Assert.Contains(DataManager.instance.GetOperation(), o => o.type == 8);
    }

    [Fact]
    public void TodaysBuysStillCountAfterTheSyncThatFollowsAPaidRecharge()
    {
        int port;
        // The server hands back its port through out and is killed in finally even if a step
        // throws.
        using (System.Diagnostics.Process server = Game.StartServer(out port))
        {
            try
            {
                OpenShop(500, 0, port);
                Assert.True(ServerManager.isNet);
                BuyFiveBombs();
                AndroidJavaObject.paySucceeds = true;
                Recharge();
                // Waits up to 10 for the pending changes to drain, which means the sync that
                // follows the paid recharge has finished.
                Game.RunUntil(() => DataManagerTool.GetChangeOperation().Length == 0, 10);
            }
            finally { AndroidJavaObject.paySucceeds = false; server.Kill(); }
        }
        // Checked after the sync and the server shutdown: the day count must survive both, and the
        // panel still shows none left.
        Assert.Equal(5, DataManagerTool.GetCurrentDayGoodsBuyTimes(BOMB));
        ClickProp(BOMB);
        Assert.Equal("0", Player.Find("ShopBuy(Clone)/backgroupImg").GetComponent<UILabel>().text);
    }
}
