using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BackpackTests
{
    /// <summary>A new player from the start to the scene list: guest login offline, skip the intro, choose the hero.</summary>
    static void ToSceneList()
    {
        Game.Start();
        Game.Click("guestBtn", 3);
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
    }

    /// <summary>Gives the player goods as a level's reward does.</summary>
    static void Give(params PropInfo[] props)
    {
        PropTool.AddProps(props, PropGetChannel.CHECKPOINT_REWARD);
    }

    static Transform Item(GameObject window, string table, int type)
    {
        return window.GetComponentsInChildren<PropItemHandler>().First(i => i.transform.parent.name == table && i.info != null && i.info.type == type).transform;
    }

    static string Dump() { return string.Join(",", DataManager.playerData.ownProp.Select(p => p.type + ":" + p.FixCount + ":" + p.property)) + " silver " + DataManager.playerData.silverCoinCount + " wear " + DataManager.playerData.clothesType.GetDataBaseInfo(); }

    [Fact]
    public void Explore4()
    {
        ToSceneList();
        Give(new PropInfo(4700, 5), new PropInfo(9002, 200));
        Game.Click("modalityRoleBtnObject", 3);
        Game.Click("equip/equip_back", 2);
        File.WriteAllText("/tmp/pack/w1.txt", Player.Screen());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/w2.txt", Player.Screen() + Dump());
        Game.Click("makesurebtn/btn", 5);
        File.WriteAllText("/tmp/pack/w3.txt", Player.Screen() + Dump() + DataManager.playerData.weaponType);
        Game.Click("makesurebtn/btn", 5);
        File.WriteAllText("/tmp/pack/w4.txt", Player.Screen() + Dump() + DataManager.playerData.weaponType);
    }

    [Fact]
    public void Explore3()
    {
        ToSceneList();
        Give(new PropInfo(4402, 1), new PropInfo(4500, 2));
        Game.Click("ComposeBtnOFContainer", 3);
        Game.Click("equipClothesBtnsPanel_Cell_2/btn", 2);
        Game.Click("panel_mount/panel_mount_panel_2", 2);
        GameObject compose = Game.Window(WindowType.compose);
        File.WriteAllText("/tmp/pack/m1.txt", Player.Screen());
        UICamera.Click(Item(compose, "attribute_content_title2_grid", 4402).Find("BackGroud").gameObject);
        Game.Run(2);
        File.WriteAllText("/tmp/pack/m2.txt", Player.Screen());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/m3.txt", Player.Screen());
        UICamera.Click(Item(compose, "attribute_content_title2_grid", 4500).Find("BackGroud").gameObject);
        Game.Run(2);
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/m4.txt", Player.Screen() + Dump());
        Game.Click("GemItem0/Item/gem_1_item_box", 2);
        File.WriteAllText("/tmp/pack/m5.txt", Player.Screen() + Dump());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/m6.txt", Player.Screen() + Dump());
    }

    [Fact]
    public void Explore2()
    {
        ToSceneList();
        Give(new PropInfo(4401, 3), new PropInfo(9002, 250));
        Game.Click("ComposeBtnOFContainer", 3);
        Game.Click("equipClothesBtnsPanel_Cell_2/btn", 2);
        GameObject compose = Game.Window(WindowType.compose);
        File.WriteAllText("/tmp/pack/c1.txt", Player.Screen());
        UICamera.Click(Item(compose, "attribute_content_title2_grid", 4401).Find("BackGroud").gameObject);
        Game.Run(2);
        File.WriteAllText("/tmp/pack/c2.txt", Player.Screen());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/c3.txt", Player.Screen());
        Game.Click("makesurebtn/btn", 5);
        File.WriteAllText("/tmp/pack/c4.txt", Player.Screen() + string.Join(",", DataManager.playerData.ownProp.Select(p => p.type + ":" + p.FixCount + ":" + p.property)) + " silver " + DataManager.playerData.silverCoinCount);
    }

    [Fact]
    public void Explore()
    {
        ToSceneList();
        Give(new PropInfo(4402, 1), new PropInfo(7002, 1), new PropInfo(7003, 1));
        Game.Click("modalityRoleBtnObject", 3);
        GameObject role = Game.Window(WindowType.role);
        File.WriteAllText("/tmp/pack/screen1.txt", Player.Screen());
        UICamera.Click(Item(role, "list2", 4402).Find("BackGroud").gameObject);
        Game.Run(2);
        File.WriteAllText("/tmp/pack/screen2.txt", Player.Screen());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/screen3.txt", Player.Screen());
        Game.Click("petItem3/BackGroud", 2);
        File.WriteAllText("/tmp/pack/screen4.txt", Player.Screen());
        Game.Click("PropBox(Clone)/Btn/useome", 2);
        File.WriteAllText("/tmp/pack/screen5.txt", Player.Screen() + DataManager.playerData.petType);
        Game.Click("petItem4/BackGroud", 2);
        File.WriteAllText("/tmp/pack/screen6.txt", Player.Screen());
    }
}
