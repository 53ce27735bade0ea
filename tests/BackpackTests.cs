/*
 * Tests drive the game only through its UI and check the backpack and compose windows. Each test
 * starts a new player with ToSceneList, adds goods with Give, then clicks objects by path.
 * Game.Run or the seconds given to Game.Click let time pass so the windows can react. The tests
 * then assert on the shared state in DataManager.playerData and PropTool, and on label and sprite
 * names found through Player.Find. Windows are looked up through Game.Window and
 * WindowManager.instance, so every helper needs a started player with the right window open.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The role's backpack (clothes, weapon, pets) and the compose window (clothes, weapons, gems),
/// reached from the start as a player does. Goods the new player lacks are given as a level's
/// reward gives them (PropTool.AddProps).
/// </summary>
public class BackpackTests
{
    /// <summary>A new player from the start to the scene list: guest login offline, skip the intro, choose the hero.</summary>
    static void ToSceneList(string data = null)
    {
        // Passing a folder lets a later Game.Start with that same folder reload what this player
        // saved, as the first test does.
        Game.NewPlayer(data: data);
    }

    static void Give(params PropInfo[] props)
    {
        PropTool.AddProps(props, PropGetChannel.CHECKPOINT_REWARD);
    }

    /// <summary>The first item of this type in a window's grid (named by the grid object).</summary>
    static Transform Item(GameObject window, string grid, int type, int skip = 0)
    {
        // Matches on the parent's name, so the same type in another grid of the window is ignored.
        // skip picks the n-th match, and First throws when there are fewer than skip + 1 matches,
        // so a missing item fails the test at this point.
        return window.GetComponentsInChildren<PropItemHandler>()
            .Where(i => i.transform.parent.name == grid && i.info != null && i.info.type == type)
            .Skip(skip).First().transform;
    }

    static void Click(Transform item, double seconds = 2)
    {
        // The click goes to the item's BackGroud child, not to the item root. The default of 2
        // seconds gives the opened box time to appear before anything reads it.
        UICamera.Click(item.Find("BackGroud").gameObject);
        Game.Run(seconds);
    }

    /// <summary>Clicks the item, then the action button of the box it opens; returns the action's name.</summary>
    static string Act(Transform item)
    {
        Click(item);
        // The label is read before the action button is pressed, so the returned name is the one
        // shown on the box this click opened.
        string action = Text("PropBox(Clone)/Btn/Action");
        Game.Click("PropBox(Clone)/Btn/useome");
        return action;
    }

    static string Text(string path)
    {
        return Player.Find(path).GetComponent<UILabel>().text;
    }

    static string Sprite(string path)
    {
        return Player.Find(path).GetComponent<UISprite>().spriteName;
    }

    static int Count(int type)
    {
        return PropTool.getPropNum(type);
    }

    static ClothInfo Cloth(int type)
    {
        // First throws if the player owns no cloth of this type, and the cast expects every owned
        // cloth entry to be a ClothInfo.
        return (ClothInfo)PropTool.getMyCloth().First(c => c.type == type);
    }

    static string Suffix()
    {
        // Item sprites differ by hero, so expected sprite names such as prop4402_b or prop4402_g
        // depend on the role chosen at the start.
        return DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY ? "_b" : "_g";
    }

    /// <summary>The text of the last tip (the centre one or the one pointing at an item).</summary>
    static string Tip()
    {
        // Reads the tips window's description and not the prop box tips window, which BoxTip
        // reads. Some failures below show their message in one window and some in the other.
        return WindowManager.instance.currentWindows[WindowType.tips].GetComponent<TipsHandler>().desc.text;
    }

    static string BoxTip()
    {
        return WindowManager.instance.currentWindows[WindowType.propBoxTips].GetComponent<PropBoxTipsHandler>().desc.text;
    }

    /// <summary>The compose window from the scene list, on its clothes tab.</summary>
    static GameObject OpenClothes()
    {
        // The first wait of 3 seconds lets the compose window open. The second click switches it
        // to the clothes tab before the window is returned.
        Game.Click("ComposeBtnOFContainer", 3);
        Game.Click("equipClothesBtnsPanel_Cell_2/btn", 2);
        return Game.Window(WindowType.compose);
    }

    [Fact]
    public void BackpackEquipsClothAndChoosesPetShownOnHeroAndKeptInStore()
    {
        // A fresh temp folder with a unique name gives this test its own save store, so the reload
        // at the end can only see what this run saved.
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        ToSceneList(data);
        Give(new PropInfo(4402, 1), new PropInfo(7002, 1), new PropInfo(7003, 1));
        Game.Click("modalityRoleBtnObject", 3);
        GameObject window = Game.Window(WindowType.role);
        PackageHandler package = window.GetComponent<PackageHandler>();
        Transform hero = package.rolePanel.GetChild(0);
        // The hero model's Cloth renderer shows the worn cloth through its material name. Before
        // equipping it is PROP_CLOTHES_1, and after equipping 4402 it becomes PROP_CLOTHES_2.
        Assert.Equal("PROP_CLOTHES_1", hero.Find("Cloth").renderer.sharedMaterial.name);

        Assert.Equal("装备", Act(Item(window, "list2", 4402)));
        Assert.Equal(4402, DataManager.playerData.clothesType.type);
        Assert.Equal("PROP_CLOTHES_2", hero.Find("Cloth").renderer.sharedMaterial.name);
        Assert.Equal("prop4402" + Suffix(), Sprite("RolePackage(Clone)/weapon2/weapon2Icon"));
        // Looked up again after equipping, so the check is on the item as shown after the action.
        Assert.True(Item(window, "list2", 4402).Find("EquipedIcon").gameObject.activeSelf);

        // The first pet given was put on by itself; the player chooses the other one.
        Assert.Equal(GoodsType.PET_SQUIRREL, DataManager.playerData.petType);
        // The pet is chosen by clicking its slot and the box's button directly, not through Act,
        // so the confirmation text from PropBoxTips can be checked afterwards.
        Game.Click("petItem3/BackGroud", 2);
        Assert.Equal("装备", Text("PropBox(Clone)/Btn/Action"));
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        Assert.Equal(GoodsType.PET_PIG, DataManager.playerData.petType);
        Assert.Equal("宠物装备成功", Text("PropBoxTips(Clone)/desc"));
        // The newest child of the pet panel is the model just shown, so its name must start with
        // the chosen pet.
        Assert.StartsWith("PET_PIG", package.petPanel.GetChild(package.petPanel.childCount - 1).name);

        // The worn cloth is saved as its database string before the restart. After Game.Start
        // reloads from the same folder, equal strings show that the cloth and its stones were
        // kept. The pet is checked the same way.
        string worn = DataManager.playerData.clothesType.GetDataBaseInfo();
        Game.Start(data: data);
        Assert.Equal(worn, DataManager.playerData.clothesType.GetDataBaseInfo());
        Assert.Equal(GoodsType.PET_PIG, DataManager.playerData.petType);
    }

    [Fact]
    public void WeaponSlotLeadsToComposeWhichForgesTheNextHammer()
    {
        ToSceneList();
        Give(new PropInfo(4700, 5), new PropInfo(9002, 200));
        Game.Click("modalityRoleBtnObject", 3);
        // Clicking the backpack's empty weapon slot offers composing rather than equipping.
        // Pressing the button closes the role window and opens the weapon compose window.
        Game.Click("equip/equip_back", 2);
        Assert.Equal("合成", Text("PropBox(Clone)/Btn/Action"));
        Game.Click("PropBox(Clone)/Btn/useome", 3);
        Assert.Null(Game.Window(WindowType.role));
        Assert.Equal("5个铁矿可以合成下一级武器", Text("EquipCompose(Clone)/rule_art"));
        Assert.Equal("200", Text("makesurebtn/YesBtn/Price"));

        // Five 4700 and 200 coins are just what the next hammer costs. Both counts fall to 0 after
        // the forge, and the result icon shows the new weapon.
        Game.Click("makesurebtn/btn", 5);
        Assert.Equal(GoodsType.WEAPON_BTHAMMER, DataManager.playerData.weaponType);
        Assert.Equal(0, Count(4700));
        Assert.Equal(0, DataManager.playerData.silverCoinCount);
        Assert.Equal("prop6002", Sprite("compose/Result/PropIcon"));

        Game.Click("EquipCompose(Clone)/btnClose", 2);
        Game.Click("modalityRoleBtnObject", 3);
        // After reopening, the backpack's weapon icon matches the forged hammer, so the new weapon
        // carries over from the compose window to the role window.
        Assert.Equal("prop6002", Sprite("equip/weapon_icon"));
    }

    [Fact]
    public void ThreeClothesAndCoinsComposeTheNextCloth()
    {
        ToSceneList();
        Give(new PropInfo(4401, 3), new PropInfo(9002, 200));
        GameObject window = OpenClothes();

        // Putting one in fills the other slots with the same clothes.
        Assert.Equal("合成", Act(Item(window, "attribute_content_title2_grid", 4401)));
        // One Act on a single 4401 put that cloth into all three material slots.
        for (int i = 0; i < 3; i++)
            Assert.Equal(4401, Player.Find("panel_compose/Material/Material" + i).GetComponent<MaterialItemHandler>().info.type);

        Game.Click("makesurebtn/btn", 5);
        // The three 4401 are used up, exactly one 4402 is made, and the 200 coins are spent.
        Assert.DoesNotContain(PropTool.getMyCloth(), c => c.type == 4401);
        Assert.Single(PropTool.getMyCloth(), c => c.type == 4402);
        Assert.Equal(0, DataManager.playerData.silverCoinCount);
        Assert.Equal("prop4402" + Suffix(), Sprite("panel_compose/Result/PropIcon"));
    }

    [Fact]
    public void GemMountsIntoClothHoleAndTakesOut()
    {
        ToSceneList();
        Give(new PropInfo(4402, 1), new PropInfo(4500, 1));
        Game.Click("modalityRoleBtnObject", 3);
        Act(Item(Game.Window(WindowType.role), "list2", 4402));
        // The worn cloth's slot in the backpack leads to the mount tab with that cloth put in.
        Game.Click("weapon2/weapon2_back", 2);
        Assert.Equal("镶嵌", Text("PropBox(Clone)/Btn/Action"));
        Game.Click("PropBox(Clone)/Btn/useome", 3);
        GameObject window = Game.Window(WindowType.compose);
        Assert.Equal("优秀服装", Text("clothes_mount/Material/Name"));
        Assert.Equal("放入", Act(Item(window, "attribute_content_title2_grid", 4500)));
        // The gem's type fills the cloth's only hole, both in the owned list and in the worn copy
        // in playerData. Taking it out below leaves -1 in that hole and puts the gem back in the
        // count.
        Assert.Equal(new[] { 4500 }, Cloth(4402).stones);
        Assert.Equal(new[] { 4500 }, DataManager.playerData.clothesType.stones);
        Assert.Equal(0, Count(4500));
        Assert.Equal("弓箭 x1", Text("clothes_mount/Gems/GemItem0/Name"));

        Game.Click("GemItem0/Item/gem_1_item_box", 2);
        Assert.Equal("取出", Text("PropBox(Clone)/Btn/Action"));
        Game.Click("PropBox(Clone)/Btn/useome", 3);
        Assert.Equal(new[] { -1 }, Cloth(4402).stones);
        Assert.Equal(new[] { -1 }, DataManager.playerData.clothesType.stones);
        Assert.Equal(1, Count(4500));
    }

    [Fact]
    public void ClothComposeSaysMaxLevelStoneFullSlotsAndTooFewClothesOrCoins()
    {
        ToSceneList();
        Give(new PropInfo(4401, 4), new PropInfo(4406, 1), new PropInfo(9002, 150));
        // Adds a 4402 cloth that already has stones in it. The Act on 4402 below depends on that
        // to get the stone tip.
        DataManager.instance.UpdataPlayerGoods(GoodsType.PROP_CLOTHES2, 1, false, "gem|4500|1*5");
        GameObject window = OpenClothes();
        string grid = "attribute_content_title2_grid";

        Assert.Equal("合成", Act(Item(window, grid, 4406)));
        Assert.Equal("已经是最高等级", Tip());
        Act(Item(window, grid, 4402));
        Assert.Equal("服装上有宝石, 请先取出", Tip());

        // The first Act fills all three slots from the four 4401. The Act on the fourth copy (skip
        // 3) then finds no free slot.
        Act(Item(window, grid, 4401));
        Act(Item(window, grid, 4401, 3));
        Assert.Equal("材料已放满", Tip());
        // With 150 coins and a cost of 200, as the compose test above shows, the button gives the
        // coins tip and composes nothing.
        Game.Click("makesurebtn/btn");
        Assert.Equal("银币不足, 去闯关获得更多银币吧", BoxTip());

        Game.Click("Material/Material2/content_3_cell_3_box", 2);
        Assert.Equal("卸下", Text("PropBox(Clone)/Btn/Action"));
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        // After one cloth is taken out of slot 2, clicking that empty slot gives the tip on the
        // missing cloth. Composing with too few clothes gives the no-material tip.
        Game.Click("Material/Material2/content_3_cell_3_box");
        Assert.Equal("缺少普通服装, 可以用布料合成", BoxTip());
        Game.Click("makesurebtn/btn");
        Assert.Equal("没有合成材料", BoxTip());
        // None of the failed tries spent anything: all four 4401 and the 150 coins are still
        // there.
        Assert.Equal(4, Count(4401));
        Assert.Equal(150, DataManager.playerData.silverCoinCount);
    }

    [Fact]
    public void ClothPiecesComposeOnlyWhenAllThirtyAreInAndOfferTheShortfall()
    {
        ToSceneList();
        Give(new PropInfo(4400, 25), new PropInfo(9002, 100));
        GameObject window = OpenClothes();
        Act(Item(window, "attribute_content_title2_grid", 4400));
        // Pieces go ten to a slot, so 25 pieces fill the slots as 10, 10 and 5. The full 30 are
        // needed, which leaves a shortfall of 5.
        Assert.Equal(new[] { 10, 10, 5 }, new[] { 0, 1, 2 }.Select(i => Player.Find("panel_compose/Material/Material" + i).GetComponent<MaterialItemHandler>().info.count));
        Assert.Equal("BuyMaterial", Sprite("makesurebtn/MaterialNotEnough"));
        Game.Click("makesurebtn/btn");
        BuyPropHandler buy = Game.Window(WindowType.buyProp).GetComponent<BuyPropHandler>();
        Assert.Equal(4400, buy.propItem.info.type);
        Assert.Equal("5", buy.buyNum.text);
        // One piece to a unit, at the piece's price.
        Assert.Equal("100", buy.totalPrice.text);
        buy.close();
        Game.Click("EquipCompose(Clone)/btnClose");

        // With enough pieces and coins, a player who never composed is taken to the clothes tab.
        Give(new PropInfo(4400, 5));
        Game.Click("ComposeBtnOFContainer", 3);
        window = Game.Window(WindowType.compose);
        Assert.Equal(EquipComposeHandler.CLOTHES_COMPOSE, window.GetComponent<EquipComposeHandler>().getCurrentIndex());
        Act(Item(window, "attribute_content_title2_grid", 4400));
        Game.Click("makesurebtn/btn", 5);
        Assert.Equal(0, Count(4400));
        Assert.Single(PropTool.getMyCloth(), c => c.type == 4401);
        Assert.Equal(0, DataManager.playerData.silverCoinCount);
    }

    [Fact]
    public void WeaponComposeWantsMaterialThenCoinsAndStopsAtTheLastHammer()
    {
        ToSceneList();
        Give(new PropInfo(4700, 4), new PropInfo(9002, 150));
        Game.Click("ComposeBtnOFContainer", 3);
        // Four of the five needed are shown. The not-enough sprite is on the button, and pressing
        // it leaves the weapon as it was.
        Assert.Equal("x4", Text("compose/Material/compose_item/Num"));
        Assert.Equal("BuyMaterial", Sprite("makesurebtn/MaterialNotEnough"));
        Game.Click("makesurebtn/btn");
        Assert.Equal(GoodsType.WEAPON_MHAMMER, DataManager.playerData.weaponType);

        Give(new PropInfo(4700, 1));
        // Switching to the other tab and back makes the window show the new count of five.
        Game.Click("equipClothesBtnsPanel_Cell_2/btn");
        Game.Click("equipClothesBtnsPanel_Cell_1/btn");
        Game.Click("makesurebtn/btn");
        Assert.Equal("银币不足, 去闯关获得更多银币吧", BoxTip());
        Assert.Equal(GoodsType.WEAPON_MHAMMER, DataManager.playerData.weaponType);
        Assert.Equal(5, Count(4700));

        Game.Click("EquipCompose(Clone)/btnClose");
        // Setting the weapon straight to the last hammer makes the window show the max-level rule,
        // and the compose button is hidden.
        DataManager.instance.UpdatePlayerEquipment(GoodsType.WEAPON_ASJHAMMER);
        Game.Click("ComposeBtnOFContainer", 3);
        Assert.Equal("武器已经是最高等级", Text("EquipCompose(Clone)/rule_art"));
        Assert.False(Game.Window(WindowType.compose).GetComponent<EquipComposeHandler>().MakeSureBtn.activeSelf);
    }

    [Fact]
    public void PetNotOwnedIsOfferedForItsPriceAndBoughtOnlyWithEnoughGold()
    {
        ToSceneList();
        Game.Click("modalityRoleBtnObject", 3);
        Game.Click("petItem4/BackGroud");
        // The pet in slot 4 is not owned, so its box shows a price. With no gold the buy gives the
        // gold tip, and the pet is not added.
        Assert.Equal("120", Text("PetPropBox(Clone)/BtnPanel/price"));
        Game.Click("PetPropBox(Clone)/BtnPanel/Btn");
        Assert.Equal("金币不足, 是否去充值?", Tip());
        Assert.False(PropTool.hasPet(7004));

        // Exactly 120 gold buys it and leaves 0. The pet is equipped at once, and its slot icon
        // switches to the _on sprite.
        Give(new PropInfo(9001, 120));
        Game.Click("petItem4/BackGroud");
        Game.Click("PetPropBox(Clone)/BtnPanel/Btn");
        Assert.True(PropTool.hasPet(7004));
        Assert.Equal(0, DataManager.playerData.goldCoinCount);
        Assert.Equal(GoodsType.PET_RABBIT, DataManager.playerData.petType);
        Assert.Equal("pet7004_on", Sprite("petItem4/PetIcon"));
    }
}
