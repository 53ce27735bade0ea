using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>Sync with the server: offline changes marked and sent later, kept by the server, reconnect.</summary>
public class SyncTests
{
    static string NewData()
    {
        return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    }

    /// <summary>Starts as a new process does (online until a request fails) and logs in as the guest, to the scene list.</summary>
    static void Login(int port, string data)
    {
        ServerManager.isNet = true;
        Game.Start(port, data);
        Game.Click("guestBtn", 3);
        if (Game.Window(WindowType.introMovie) != null)
        {
            Game.Click("jumpBtn", 3);
            Game.Click("role8002/BackGroud");
            Game.Click("makegirlbuttongameObject", 5);
        }
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
    }

    /// <summary>What winning the first level with two stars (and its play statistics), three big bottles and 7 gold store.</summary>
    static void Progress()
    {
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 2, 1200, true);
        DataManager.playerData.starCount += 2;
        DataManager.instance.UpdataPlayerSceneLevel(1);
        DataManager.instance.UpdataPlayerGoods((GoodsType)4601, 3, false);
        DataManager.playerData.goldCoinCount = 7;
        DataManager.instance.UpdatePlayerInfo(false);
        // The level's play statistics, as the game over keeps them.
        PlayerLevelData played = new PlayerLevelData(1200, 2, 95, DataManagerTool.SceneLevel2Id(0, 1));
        DataManager.playerLevelData[played.id] = played;
        DataManager.instance.UpdataPlayerLevelData(played);
    }

    static GameModel.LevelModel LevelOne()
    {
        return DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][0];
    }

    static bool BottlesMarked()
    {
        return DataManager.playerData.ownProp.First(p => (int)p.type == 4601).isChange;
    }

    [Fact]
    public void OfflineProgressIsSentAtTheNextOnlineLoginAndAnEmptyStoreGetsItBack()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // Offline: the progress is marked as not yet sent, in the store.
                string data = NewData();
                Login(1, data);
                string name = DataManager.playerData.userInfo.nickName;
                Progress();
                Login(1, data);
                Assert.True(LevelOne().isChange);
                Assert.True(BottlesMarked());
                Assert.Single(DataManager.playerLevelData);

                // Online: the login sends it, and the marks are cleared.
                Login(port, data);
                Assert.True(ServerManager.instance.handlerSyncData.rightDone);
                Assert.False(LevelOne().isChange);
                Assert.False(BottlesMarked());
                Login(1, data);
                Assert.False(LevelOne().isChange);
                // The play statistics went too (SYNC_CHECKPOINT_DATA) and left the store.
                Assert.Empty(DataManager.playerLevelData);

                // The same device with an empty store gets it all back.
                Login(port, NewData());
                Assert.Null(Game.Window(WindowType.introMovie));
                Assert.Equal(name, DataManager.playerData.userInfo.nickName);
                Assert.Equal(GoodsType.ROLE_GIRL, DataManager.playerData.mainRoleType);
                Assert.Equal(2, LevelOne().startCount);
                Assert.Equal(3, PropTool.getPropNum(4601));
                Assert.Equal(7, DataManager.playerData.goldCoinCount);
            }
            finally { server.Kill(); }
        }
    }

    static int[] Ids(JsonData sent, string key)
    {
        return sent[key].Cast<JsonData>().Select(e => (int)e["id"]).OrderBy(i => i).ToArray();
    }

    [Fact]
    public void ASyncSendsOnlyWhatChangedSinceTheLastOneAndTheCoinsAlways()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // The hero is chosen after the login's sync: its fields wait for the next one.
                Login(port, NewData());
                JsonData sent = ServerTool.GetSyncData();
                Assert.Equal(new[] { 9001, 9002 }, Ids(sent, "package"));
                Assert.Empty(Ids(sent, "checkpoint"));
                Assert.Equal(EncodingTool.changeStr2Unicode(DataManager.playerData.userInfo.nickName), (string)sent["nick_name"]);
                Assert.Equal(8002, (int)sent["role_type"]);
                Assert.True(sent.ContainsKey("data_sync_time"));

                // Leaving a level syncs; after it nothing but the coins is left to send.
                HMessage.BroadcastMessage("exit_main_game", null);
                Game.Run(2);
                sent = ServerTool.GetSyncData();
                Assert.Equal(new[] { 9001, 9002 }, Ids(sent, "package"));
                Assert.False(sent.ContainsKey("nick_name"));
                Assert.False(sent.ContainsKey("role_type"));

                Progress();
                sent = ServerTool.GetSyncData();
                Assert.Equal(new[] { 4601, 9001, 9002 }, Ids(sent, "package"));
                Assert.Equal(3, (int)sent["package"][0]["count"]);
                Assert.Equal(7, (int)sent["package"][1]["count"]);
                // The won level, and the next one it opened.
                Assert.Equal(new[] { 100001, 100002 }, Ids(sent, "checkpoint"));
                Assert.Equal(2, (int)sent["checkpoint"][0]["star_count"]);
                Assert.False(sent.ContainsKey("nick_name"));
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void EnergyRecoveredOfflineIsKeptByTheLoginSyncOnTheServersClock()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                string data = NewData();
                Login(1, data);
                DataManager.playerData.energy = 10 * EnergySystem.ONE_POWER_VALUE;
                DataManager.playerData.time = MagicTool.GetCurrentTime(true) - 5 * EnergySystem.ONE_POWER_VALUE / 2;
                DataManager.instance.UpdatePlayerInfo(false);

                Login(port, data);
                Assert.True(ServerManager.instance.handlerSyncData.rightDone);
                Assert.Equal(12, EnergySystem.getPowerNum());
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                Assert.InRange(MagicTool.GetCurrentTime(true), now - 30000, now + 30000);
            }
            finally { server.Kill(); }
        }
    }

    /// <summary>Starts the server stand-in on the given port, as Game.StartServer does.</summary>
    static Process StartServer(int port)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
        Process server = Process.Start(new ProcessStartInfo("mono", exe + " " + port + " " + Path.Combine(Game.Root, "Assets"))
        {
            UseShellExecute = false, RedirectStandardOutput = true
        });
        server.StandardOutput.ReadLine();
        return server;
    }

    [Fact]
    public void AServerThatComesLaterIsLoggedInAndGetsTheChangesMadeWithoutItAndALostOneIsFoundAgain()
    {
        int port = Game.FreePort();
        string data = NewData();
        Login(port, data);
        Assert.False(ServerManager.isNet);
        Progress();
        Process server = StartServer(port);
        try
        {
            // The reconnect loop that the failed login opened finds the server and logs in.
            Game.RunUntil(() => ServerManager.instance.handlerLoginSafeCode.rightDone, 10);
            Assert.True(ServerManager.isNet);
            HMessage.BroadcastMessage("exit_main_game", null);
            Game.Run(2);
            Assert.True(ServerManager.instance.handlerSyncData.rightDone);
            Assert.False(LevelOne().isChange);

            // Without the server the loop goes offline and drops the sign-in data it had fetched,
            // and logs in again when the server is back.
            Assert.NotNull(DataManager.uiModel.signInModel);
            server.Kill();
            server.WaitForExit();
            Game.RunUntil(() => !ServerManager.isNet, 10);
            Assert.Null(DataManager.uiModel.signInModel);
            server = StartServer(port);
            Game.RunUntil(() => ServerManager.isNet && DataManager.uiModel.signInModel != null, 10);
            Assert.True(ServerManager.instance.handlerLoginSafeCode.rightDone);
        }
        finally { if (!server.HasExited) server.Kill(); }
    }

    [Fact]
    public void ASessionTheServerNoLongerKnowsIsRenewedAndTheSyncSentAgain()
    {
        int port = Game.FreePort();
        Process server = StartServer(port);
        try
        {
            Login(port, NewData());
            Progress();
            // The server starts again and has forgotten the session: the sync logs in again and is sent again.
            server.Kill();
            server.WaitForExit();
            server = StartServer(port);
            HMessage.BroadcastMessage("exit_main_game", null);
            Game.Run(3);
            Assert.True(ServerManager.instance.handlerSyncData.rightDone);
            Assert.False(LevelOne().isChange);
            Assert.False(BottlesMarked());

            // Lost a second time, the session is renewed again.
            Progress();
            server.Kill();
            server.WaitForExit();
            server = StartServer(port);
            HMessage.BroadcastMessage("exit_main_game", null);
            Game.Run(3);
            Assert.False(LevelOne().isChange);
        }
        finally { server.Kill(); }
    }

    [Fact]
    public void EnergySpentOnALevelOnlineAndTheHeroChosenBeforeAreKeptByTheServer()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // The guide leads the new player into the first level: 5 of 30 spent.
                Login(port, NewData());
                for (int i = 0; i < 3; i++)
                {
                    UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
                    Game.Run(3);
                }
                Assert.Equal(25, EnergySystem.getPowerNum());
                string name = DataManager.playerData.userInfo.nickName;
                // Leaving the level syncs the hero chosen before it too.
                HMessage.BroadcastMessage("exit_main_game", null);
                Game.Run(2);

                ServerManager.isNet = true;
                Game.Start(port, NewData());
                Game.Click("guestBtn", 3);
                Assert.Null(Game.Window(WindowType.introMovie));
                Assert.Equal(name, DataManager.playerData.userInfo.nickName);
                Assert.Equal(GoodsType.ROLE_GIRL, DataManager.playerData.mainRoleType);
                Assert.Equal(25, EnergySystem.getPowerNum());
            }
            finally { server.Kill(); }
        }
    }
}
