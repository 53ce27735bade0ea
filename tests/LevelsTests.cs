using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelsTests
{
    static string NewPlayer()
    {
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Game.Start(1, data);
        Game.Click("guestBtn", 3);
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        return data;
    }

    static SelectLevelHandler SceneList()
    {
        return Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
    }

    static void ClickScene(int scene, double seconds = 2)
    {
        UICamera.Click(SceneList().getSenceTransforms()[scene].FindChild("BackGroud").gameObject);
        Game.Run(seconds);
    }

    static string Cards()
    {
        Transform root = SceneList().sence.transform.GetChild(0);
        string s = "";
        for (int i = 0; i < root.childCount; i++)
        {
            s += i + ":";
            foreach (Transform c in root.GetChild(i)) s += " " + c.name + (c.gameObject.activeSelf ? "+" : "-");
            s += "\n";
        }
        return s;
    }

    [Fact]
    public void Explore()
    {
        string data = NewPlayer();
        ClickScene(1);
        ClickScene(1);
        Game.Click("TELECRechargePanel(Clone)/bottomPanel/buyBtn", 5);
        File.WriteAllText("/tmp/levels-s1.txt", Player.Screen() + Cards() + DataManager.sceneLevelData.sceneData[1].isOpen);
        ClickScene(0);
        UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
        Game.Run(3);
        Game.Click("SenceCheckPoint(Clone)/CheckPointAllScene/Panel/CheckPointScene/CheckPointItem(Clone)/Box", 2);
        File.WriteAllText("/tmp/levels-s2.txt", Player.Screen());
    }
}
