/*
 * Drives the game's login flows, some offline and some against a server process from
 * Game.StartServer, and then checks the windows, the player data and the stored data. Port 1 is
 * passed wherever the game must run without the server. Each run gets its own temporary data
 * folder from NewData, so stores are never shared unless a test reuses a path on purpose.
 * GuestLogin and ChooseHero are the shared steps: the first waits for the login to settle and the
 * second finishes the hero choice. Every server test kills its process in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class LoginTests
{
    static string NewData()
    {
        // The "N" format gives 32 hex digits with no hyphens, so each call names a new folder. The
        // folder is not created here; the game writes localdata.db into it.
        return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    }

    /// <summary>A data folder whose PlayerPrefs name the publishing platform, as a platform build ships them.</summary>
    static string PlatformData(Platform platform)
    {
        string data = NewData();
        // The folder is created here because the prefs file has to exist before Game.Start reads
        // it.
        Directory.CreateDirectory(data);
        // Each line is the key, a type tag and the value, separated by tabs, with the enum written
        // as its integer.
        File.WriteAllText(Path.Combine(data, "PlayerPrefs.txt"), "publishPlatform\ti\t" + (int)platform + "\n");
        return data;
    }

    static void GuestLogin()
    {
        Game.Click("guestBtn");
        // A login ends at one of three windows: the intro movie for a new player, the scene list
        // for a known one, or the warning when syncing fails. The wait gives up at the 20 limit.
        Game.RunUntil(() => Game.Window(WindowType.introMovie) != null || Game.Window(WindowType.sceneLevel) != null
            || Game.Window(WindowType.warning) != null, 20);
    }

    /// <summary>Skips the intro movie, picks the hero at the path and confirms with the shown name.</summary>
    static string ChooseHero(string role)
    {
        Game.Click("jumpBtn", 2);
        Assert.NotNull(Game.Window(WindowType.selectRole));
        Game.Click(role + "/BackGroud");
        // The name is read before confirming, so the caller can compare it with the nickname that
        // gets stored.
        string name = Player.Find("inputLabelgameObject").GetComponent<UILabel>().text;
        Game.Click("makegirlbuttongameObject", 2);
        return name;
    }

    static void TypeName(string name)
    {
        UICamera.Click(Player.Find("inputLabelgameObject"));
        // The trailing newline submits the input.
        UICamera.Type(name + "\n");
        Game.Run(0.3);
    }

    [Fact]
    public void OfflineGuestLoginMakesLocalPlayerAndOpensIntroMovie()
    {
        string data = NewData();
        Game.Start(1, data);
        GuestLogin();
        Assert.NotNull(Game.Window(WindowType.introMovie));
        Assert.Null(Game.Window(WindowType.login));
        // An offline guest has no hero yet and a game id of -1, because no server has given it
        // one.
        Assert.Equal(GoodsType.NONE, DataManager.playerData.mainRoleType);
        Assert.Equal(-1L, DataManager.playerData.userInfo.gameId);
        // The game itself creates localdata.db in the given folder.
        Assert.True(File.Exists(Path.Combine(data, "localdata.db")));
    }

    [Fact]
    public void ChosenGirlIsShownSavedAndLeadsToSceneList()
    {
        string data = NewData();
        Game.Start(1, data);
        GuestLogin();
        Game.Click("jumpBtn", 2);
        Game.Click("role8002/BackGroud");
        // Selecting role8002 turns its name sprite on and role8001's off; the girl then becomes
        // the main role and the boy the companion.
        Assert.Equal("JuniorSister_on", Player.Find("role8002/RoleName").GetComponent<UISprite>().spriteName);
        Assert.Equal("JuniorBrother_off", Player.Find("role8001/RoleName").GetComponent<UISprite>().spriteName);
        string name = Player.Find("inputLabelgameObject").GetComponent<UILabel>().text;
        Game.Click("makegirlbuttongameObject", 2);

        Assert.Null(Game.Window(WindowType.selectRole));
        Assert.NotNull(Game.Window(WindowType.sceneLevel));
        Assert.Equal(GoodsType.ROLE_GIRL, DataManager.playerData.mainRoleType);
        Assert.Equal(GoodsType.ROLE_BOY, DataManager.playerData.companionRoleType);
        Assert.Equal(name, DataManager.playerData.userInfo.nickName);

        // A second start reads the player from the store, and its login skips the movie and the choice.
        Game.Start(1, data);
        Assert.Equal(GoodsType.ROLE_GIRL, DataManager.playerData.mainRoleType);
        Assert.Equal(name, DataManager.playerData.userInfo.nickName);
        GuestLogin();
        Assert.NotNull(Game.Window(WindowType.sceneLevel));
        Assert.Null(Game.Window(WindowType.introMovie));
    }

    [Fact]
    public void HeroNameWithKeywordIsRefusedAndTypedNameIsSaved()
    {
        Game.Start();
        GuestLogin();
        Game.Click("jumpBtn", 2);
        // GM is refused as a keyword, so the tips window opens, the role window stays and no hero
        // is set.
        TypeName("GM");
        Game.Click("makegirlbuttongameObject");
        Assert.NotNull(Game.Window(WindowType.propBoxTips));
        Assert.Equal(LanguageResources.get("NAME_CONTAIN_KEYWORD"), Player.Find("PropBoxTips(Clone)/desc").GetComponent<UILabel>().text);
        Assert.NotNull(Game.Window(WindowType.selectRole));
        Assert.Equal(GoodsType.NONE, DataManager.playerData.mainRoleType);

        TypeName("小明");
        Game.Click("makegirlbuttongameObject", 2);
        Assert.NotNull(Game.Window(WindowType.sceneLevel));
        Assert.Equal("小明", DataManager.playerData.userInfo.nickName);
    }

    [Fact]
    public void OnlineGuestLoginGetsSessionAndSyncsLocalPlayer()
    {
        int port;
        // StartServer reports its port through the out parameter; the finally block kills the
        // process even when an assertion fails.
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                string data = NewData();
                Game.Start(port, data);
                GuestLogin();
                Assert.NotNull(Game.Window(WindowType.introMovie));
                Assert.True(ServerManager.instance.handlerLoginSafeCode.rightDone);
                Assert.True(ServerManager.instance.handlerLoginSafeCode.isNewAccount);
                Assert.True(ServerManager.instance.handlerSyncData.rightDone);
                // A positive user id from the server replaces the offline -1 as the player's game
                // id.
                Assert.True(ServerManager.instance.handlerLogin.userId > 0);
                Assert.Equal(ServerManager.instance.handlerLogin.userId, DataManager.playerData.userInfo.gameId);
                Assert.True(DataManager.playerData.utcTime > 0);
                long userId = ServerManager.instance.handlerLogin.userId;
                // The store keeps the server's user id.
                Game.Start(1, data);
                Assert.Equal(userId, DataManager.playerData.userInfo.gameId);
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void GuestKnownToServerButNotToStoreTakesAllDataFromServer()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                string first = NewData();
                Game.Start(port, first);
                GuestLogin();
                // This first login was a new account, so the movie and the hero choice come first.
                string name = ChooseHero("role8002");
                // The next login syncs the chosen hero.
                Game.Start(port, first);
                GuestLogin();
                string guid = DataManager.playerData.userInfo.GUID;

                // The same device with an empty store.
                Game.Start(port, NewData());
                Assert.Equal(GoodsType.NONE, DataManager.playerData.mainRoleType);
                GuestLogin();
                Assert.NotNull(Game.Window(WindowType.sceneLevel));
                Assert.Equal(GoodsType.ROLE_GIRL, DataManager.playerData.mainRoleType);
                Assert.Equal(name, DataManager.playerData.userInfo.nickName);
                Assert.Equal(guid, DataManager.playerData.userInfo.GUID);
                Assert.Equal(ServerManager.instance.handlerLogin.userId, DataManager.playerData.userInfo.gameId);
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void StaleStoreStopsLoginAtDataChangedWarningThenRecoversServerData()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                string data = NewData(), stale = NewData();
                Game.Start(port, data);
                GuestLogin();
                Directory.CreateDirectory(stale);
                // The store is copied after the first login and before the second, so the copy
                // falls behind the server's data.
                File.Copy(Path.Combine(data, "localdata.db"), Path.Combine(stale, "localdata.db"));
                // A later login from the first store moves the server's data on.
                Game.Start(port, data);
                GuestLogin();

                Game.Start(port, stale);
                GuestLogin();
                // The stale store stops the login at the warning; the login window stays and the
                // sync is not done.
                Assert.NotNull(Game.Window(WindowType.warning));
                Assert.NotNull(Game.Window(WindowType.login));
                Assert.Null(Game.Window(WindowType.introMovie));
                Assert.False(ServerManager.instance.handlerSyncData.rightDone);

                // Recovering takes the server's data and restarts the game, whose login then goes through.
                Game.Click("buttonBgObj", 3);
                Assert.Equal(LanguageResources.get("RESTART_GAME"), Player.Find("Tips(Clone)/titleLabel").GetComponent<UILabel>().text);
                Game.Click("Tips(Clone)/btnsSprite/btn1Sprite/Btn");
                Game.RunUntil(() => Game.Window(WindowType.login) != null, 60);
                GuestLogin();
                Assert.NotNull(Game.Window(WindowType.introMovie));
                Assert.True(ServerManager.instance.handlerSyncData.rightDone);
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void PlatformLoginFailureFallsBackToGuestUnlessOfflineAfterAccount()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // Online, the SDK stand-in answers the login with a failure and the game falls back to guest.
                Game.Start(port, PlatformData(Platform.XIAOMI));
                // The flag is cleared first, so the fallback can be seen setting it back to true.
                LoginLogic.SetLastLoginIsGuest(false);
                Game.Click("accountBtn", 2);
                Assert.True(LoginLogic.LastLoginIsGuest());
                Assert.NotNull(Game.Window(WindowType.login));
                // The fallback leaves no waiting panel, and the server login is not done.
                Assert.Null(Game.Window(WindowType.wattingPanel));
                Assert.False(ServerManager.instance.handlerLogin.rightDone);
            }
            finally { server.Kill(); }
        }

        // Offline after an account login, the failure counts as a login and local play goes on.
        Game.Start(1, PlatformData(Platform.XIAOMI));
        LoginLogic.SetLastLoginIsGuest(false);
        Game.Click("accountBtn", 2);
        // Without the server the account path goes on to the intro movie and keeps the flag false.
        Game.RunUntil(() => Game.Window(WindowType.introMovie) != null, 10);
        Assert.False(LoginLogic.LastLoginIsGuest());
    }

    [Fact]
    public void AccountLoginCombinesNewGuestThenOffersCombinePrompt()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // This static flag makes the platform login succeed; the finally block resets it
                // so later tests see a failing login again.
                AndroidJavaObject.loginSucceeds = true;
                string data = PlatformData(Platform.XIAOMI);
                Game.Start(port, data);
                Game.Click("accountBtn");
                Game.RunUntil(() => Game.Window(WindowType.introMovie) != null, 20);
                long accountId = ServerManager.instance.handlerLogin.userId;
                Assert.Equal(AndroidJavaObject.loginAccount, DataManager.playerData.userInfo.account);
                Assert.Equal(accountId, DataManager.playerData.userInfo.gameId);
                string name = ChooseHero("role8001");
                // Level 1 gets three stars, and starCount is raised by three to match before both
                // are saved.
                DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 3, 1200, true);
                DataManager.playerData.starCount += 3;
                DataManager.instance.UpdatePlayerInfo(false);
                // Back from the background the game syncs, so the account on the server has the hero.
                EngineLoop.SetApplicationPaused(true);
                EngineLoop.SetApplicationPaused(false);
                Game.Run(2);

                // The guest played, so the next account login asks before combining.
                Game.Start(port, data);
                Game.Click("accountBtn");
                Game.RunUntil(() => Game.Window(WindowType.tipsForSyncData) != null, 20);
                Assert.Equal(LanguageResources.get("BIND_ACCOUNT"), Player.Find("TipsForSyncData(Clone)/descObj").GetComponent<UILabel>().text);
                Game.Click("yesBtnObj/Btn");
                Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 20);
                Assert.Equal(GoodsType.ROLE_BOY, DataManager.playerData.mainRoleType);
                Assert.Equal(name, DataManager.playerData.userInfo.nickName);
                Assert.Equal(accountId, DataManager.playerData.userInfo.gameId);

                // The same account on another device gets its levels back, and their stars counted.
                Game.Start(port, PlatformData(Platform.XIAOMI));
                Game.Click("accountBtn");
                Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 20);
                Assert.Equal(3, DataManager.playerData.starCount);
            }
            finally { server.Kill(); AndroidJavaObject.loginSucceeds = false; }
        }
    }
    [Fact]
    public void LoginAfterRestartFromSceneListGoesThrough()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // No folder is given here; this test only needs the login to go through twice.
                Game.Start(port);
                GuestLogin();
                ChooseHero("role8002");
                Assert.NotNull(Game.Window(WindowType.sceneLevel));
                // The restart that the update and data recovery tips make: the scene list is gone, and
                // the sign-in answer of the next login must not reach it.
                MagicTool.ReStartGame();
                Game.RunUntil(() => Game.Window(WindowType.login) != null, 60);
                GuestLogin();
                Assert.NotNull(Game.Window(WindowType.sceneLevel));
                Assert.True(ServerManager.instance.handlerSign.rightDone);
            }
            finally { server.Kill(); }
        }
    }
}
