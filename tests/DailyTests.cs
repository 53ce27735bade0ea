using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DailyTests
{
    /// <summary>A new player from the start to the scene list: guest login, skip the intro, choose the hero.</summary>
    static string NewPlayer(int port = 1)
    {
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Game.Start(port, data);
        Game.Click("guestBtn", 3);
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        return data;
    }

    static void Back()
    {
        Input.PressKey(KeyCode.Escape);
        Game.Run(Player.FRAME);
        Input.ReleaseKey(KeyCode.Escape);
        Game.Run(1);
    }

    [Fact]
    public void ExploreOnline()
    {
        int port;
        using (System.Diagnostics.Process server = Game.StartServer(out port))
        {
            try
            {
                string data = NewPlayer(port);
                File.WriteAllText("/tmp/daily-o1.txt", Player.Screen() + "\nsign " + (DataManager.uiModel.signInModel == null ? "null" : DataManager.playerData.signInfo));
                DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 100, true);
                Game.Start(port, data);
                Game.Click("guestBtn", 5);
                File.WriteAllText("/tmp/daily-o2.txt", Player.Screen() + "\nsign " + (DataManager.uiModel.signInModel == null ? "null" : DataManager.playerData.signInfo));
                Game.Click("SignDaily(Clone)/SignBtn/Btn", 3);
                File.WriteAllText("/tmp/daily-o3.txt", Player.Screen() + "\nsign " + DataManager.playerData.signInfo);
                Back();
                Game.Click("ButtonsOfContainerPanel/RankingBtn", 3);
                File.WriteAllText("/tmp/daily-o4.txt", Player.Screen());
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void Explore()
    {
        string data = NewPlayer();
        File.WriteAllText("/tmp/daily-s1.txt", Player.Screen());
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 100, true);
        Game.Start(1, data);
        File.WriteAllText("/tmp/daily-s2.txt", Player.Screen());
        Game.Click("guestBtn", 5);
        File.WriteAllText("/tmp/daily-s3.txt", Player.Screen());
        Game.Click("ButtonsOfContainerPanel/SignBtn", 0.5);
        File.WriteAllText("/tmp/daily-s4.txt", Player.Screen());
        Game.Run(3);
        Game.Click("ButtonsOfContainerPanel/RankingBtn", 0.5);
        File.WriteAllText("/tmp/daily-s5.txt", Player.Screen());
        Game.Run(3);
        Game.Click("SettingBtnContainer/SettingBtn", 1);
        File.WriteAllText("/tmp/daily-s6.txt", Player.Screen());
        Back();
        File.WriteAllText("/tmp/daily-s7.txt", Player.Screen());
        Back();
        File.WriteAllText("/tmp/daily-s8.txt", Player.Screen());
        Game.Click("ButtonsOfContainerPanel/HelpBtn", 1);
        File.WriteAllText("/tmp/daily-s9.txt", Player.Screen());
    }
}
