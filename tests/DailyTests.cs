/*
 * End-to-end tests that drive the game through the Game, Player and Input helpers and check the
 * daily sign-in, the rank list, settings, the back key, and the help and rule panels. Most tests
 * first call ReturningPlayer, which stores won levels on a new player and restarts the game on
 * that data so that play starts at the scene list without the tutorial. The online tests start a
 * local server, pass its port to the restart, and kill the server in a finally block so it is
 * stopped even when an assertion fails. The offline tests use the default port and expect the
 * no-network tips instead of the windows. Results are read back from DataManager state and from
 * labels and sprites found by their scene paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>Daily sign-in, rank, settings and the back key, help and rules, from the start.</summary>
public class DailyTests
{
    /// <summary>A player who has won the first levels comes back: the game is closed and started again
    /// on the same data, guest login, scene list without the tutorial.</summary>
    static string ReturningPlayer(int port = 1, int levelsWon = 1)
    {
        // Game.Restart later receives the string that NewPlayer returns here, not anything built
        // after the edits below.
        string data = Game.NewPlayer(port);
        // Each pass stores a win for one level with one star and a score of 100, so levelsWon = 2
        // leaves starCount raised by 2. The rank test relies on this to order its two players.
        for (int level = 1; level <= levelsWon; level++)
        {
            // What a first win stores, as the game over rules do it.
            DataManager.playerData.level = level;
            DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, level, 1, 100, true);
            DataManager.playerData.starCount += 1;
            DataManager.instance.UpdataPlayerSceneLevel(level);
        }
        // This runs once, after every level is stored and before the restart.
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Restart(data, port);
        Game.Run(2);
        // A missing guide forbid panel shows that the restarted game skips the tutorial.
        Assert.Null(Game.Window(WindowType.guideForbidPanel));
        return data;
    }

    /// <summary>
    /// Holds Escape for Player.FRAME and then releases it, so the game can see the key press. The
    /// last frame lets the window react before the caller asserts.
    /// </summary>
    static void Back()
    {
        Input.PressKey(KeyCode.Escape);
        Game.Run(Player.FRAME);
        Input.ReleaseKey(KeyCode.Escape);
        Game.Run(1);
    }

    /// <summary>
    /// Coins are kept in their own counters on playerData, and every other goods type is counted by
    /// DataManagerTool. Tests call this before and after a reward, so the gain can be compared with
    /// each PropInfo.count.
    /// </summary>
    static int Owned(PropInfo prop)
    {
        if (prop.type == (int)GoodsType.HAPPY_COIN) return DataManager.playerData.goldCoinCount;
        if (prop.type == (int)GoodsType.SILVER_COIN) return DataManager.playerData.silverCoinCount;
        return DataManagerTool.GetOwnPropCount((GoodsType)prop.type);
    }

    static string Text(string path)
    {
        return Player.Find(path).GetComponent<UILabel>().text;
    }

    /// <summary>
    /// A missing path counts as inactive whether Find returns null or throws ArgumentException.
    /// </summary>
    static bool Active(string path)
    {
        try { return Player.Find(path) != null; } catch (ArgumentException) { return false; }
    }

    /// <summary>The server answers the sign command for the given date (the game's own handler takes it).</summary>
    static void ServerDate(int year, int month, int day)
    {
        HandlerSign sign = ServerManager.instance.handlerSign;
        sign.Init();
        sign.HandleReceiveMessage(1001, JsonMapper.ToObject("{\"year\":" + year + ",\"month\":" + month + ",\"day\":" + day + "}"));
    }

    [Fact]
    public void SignInOnlineOpensOnReturnAndTakesTodaysRewardOnce()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                // With a server running, the sign window opens by itself when the player returns.
                ReturningPlayer(port);
                Assert.NotNull(Game.Window(WindowType.signDaily));
                GameModel.SignInModel sign = DataManager.uiModel.signInModel;
                DateTime today = DateTime.Now;
                Assert.Equal(today.Day, sign.day);
                // Exactly one SelectMark must be present, and it must sit in today's calendar
                // cell.
                Assert.Equal(new[] { DayCell(sign, sign.day) }, Game.Window(WindowType.signDaily).GetComponentsInChildren<Transform>()
                    .Where(t => t.name == "SelectMark").Select(t => t.parent.name).ToArray());
                // Cloth rewards are left out, and only the remaining goods are counted before and
                // after signing.
                PropInfo[] rewards = SignConstants.getReward(sign.year, sign.month, sign.day)
                    .Where(p => !DataManagerTool.CheckGoodsTypeIsCloth((GoodsType)p.type)).ToArray();
                int[] before = rewards.Select(Owned).ToArray();

                Game.Click("SignDaily(Clone)/bottom/bottom_03/Btn", 3);

                Assert.True(sign.signedDays[sign.day - 1]);
                Assert.Equal("1", Text("SignDaily(Clone)/top/topDay"));
                // signInfo is stored as year, month, a bitmask of signed days with bit day-1 set,
                // and a last field. Signing on the 7th, for example, gives a mask of 1 << 6 = 64.
                Assert.Equal(today.Year + "," + today.Month + "," + (1 << (today.Day - 1)) + ",0", DataManager.playerData.signInfo);
                for (int i = 0; i < rewards.Length; i++) Assert.Equal(before[i] + rewards[i].count, Owned(rewards[i]));
                Assert.True(Active("SignDaily(Clone)/top/dayItems/" + DayCell(sign, sign.day) + "/SignMark"));

                // A second tap on today gives nothing more.
                int[] after = rewards.Select(Owned).ToArray();
                // Taps today's cell and then the sign button again. The counts and totleSignNum
                // must not change.
                Game.Click("SignDaily(Clone)/top/dayItems/" + DayCell(sign, sign.day) + "/BoxClider", 1);
                Game.Click("SignDaily(Clone)/bottom/bottom_03/Btn", 2);
                Assert.Equal(after, rewards.Select(Owned).ToArray());
                Assert.Equal(1, sign.totleSignNum);
            }
            finally { server.Kill(); }
        }
    }

    /// <summary>
    /// The calendar grid starts with blank cells for the weekdays before the 1st (DayOfWeek counts
    /// Sunday as 0), so a day's cell index is day - 1 + first. If the 1st is a Wednesday, first is
    /// 3 and day 6 is child 8.
    /// </summary>
    static string DayCell(GameModel.SignInModel sign, int day)
    {
        int first = (int)new DateTime(sign.year, sign.month, 1).DayOfWeek;
        return Game.Window(WindowType.signDaily).transform.FindChild("top").FindChild("dayItems").GetChild(day - 1 + first).name;
    }

    [Fact]
    public void SignInOfflineShowsTheNoNetworkTip()
    {
        ReturningPlayer();
        Assert.Null(DataManager.uiModel.signInModel);
        Game.Click("ButtonsOfContainerPanel/SignBtn", 0.5);
        Assert.Null(Game.Window(WindowType.signDaily));
        Assert.Equal(LanguageResources.get("SIGN_NO_NETWORK_TIPS"), Text("Tips(Clone)/titleLabel"));
    }

    [Fact]
    public void SignInDayRulesMakeUpCostsGoldAndStreakRewardIsTakenOnce()
    {
        int port;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                ReturningPlayer(port);
                // Closes the sign window that opened on return, so the test can replay the server
                // answer with its own date.
                Back();
                // The player signed days 1 to 5 of March; on the 7th the 6th is missed.
                DataManager.playerData.signInfo = "2026,3,31,0";
                ServerDate(2026, 3, 7);
                GameModel.SignInModel sign = DataManager.uiModel.signInModel;
                // The five set bits of the mask are counted as the total.
                Assert.Equal(5, sign.totleSignNum);
                // As the sign button does once the answer is in.
                WindowManager.instance.ShowWindow(WindowType.signDaily);
                Game.Run(1);
                Game.Click("SignDaily(Clone)/bottom/bottom_03/Btn", 3);
                // Signing today, the 7th, raises the total to 6.
                Assert.Equal(6, sign.totleSignNum);

                // The missed day offers a make-up sign-in; without 20 gold it is refused.
                Game.Click("SignDaily(Clone)/top/dayItems/" + DayCell(sign, 6) + "/BoxClider", 1);
                // Tapping a missed past day shows the make-up row with its cost of 20.
                Assert.True(Active("SignDaily(Clone)/bottom/middle/middle_01"));
                Assert.Equal("20", Text("SignDaily(Clone)/bottom/middle/middle_03"));
                Game.Click("SignDaily(Clone)/bottom/middle/middle_01", 1);
                // signedDays is zero-based, so index 5 is day 6. The refusal leaves it unset.
                Assert.False(sign.signedDays[5]);
                Assert.Equal(LanguageResources.get("GOLD_COIN_NOT_ENOUGH_TIPS"), Text("Tips(Clone)/titleLabel"));
                Game.Click("Tips(Clone)/btnsSprite/btn2Sprite/Btn", 1);

                // Adds 25 of goods 9001. The assertions that follow expect 5 gold to be left after
                // the 20-gold make-up.
                UIEvent.UpdataProp(new[] { new PropInfo(9001, 25) });
                Game.Click("SignDaily(Clone)/bottom/middle/middle_01", 3);
                Assert.True(sign.signedDays[5]);
                Assert.Equal(5, DataManager.playerData.goldCoinCount);
                Assert.Equal(7, sign.totleSignNum);
                // With days 1 to 7 all signed, the top counter shows 7.
                Assert.Equal("7", Text("SignDaily(Clone)/top/topDay"));

                // Seven days signed: the first streak reward can be taken, once.
                PropInfo[] streak = SignConstants.getContinueSignRewards(0);
                int[] before = streak.Select(Owned).ToArray();
                // Seven signed days unlock only the first streak reward. The second stays
                // disabled.
                Assert.True(Player.Find("SignRewardItem0/GetButton/Btn").GetComponent<ButtonClick>().isEnabled);
                Assert.False(Player.Find("SignRewardItem1/GetButton/Btn").GetComponent<ButtonClick>().isEnabled);
                Game.Click("SignRewardItem0/GetButton/Btn", 3);
                Assert.True(sign.continueSignReward[0]);
                for (int i = 0; i < streak.Length; i++) Assert.Equal(before[i] + streak[i].count, Owned(streak[i]));
                Assert.False(Player.Find("SignRewardItem0/GetButton/Btn").GetComponent<ButtonClick>().isEnabled);
                // The mask 127 sets bits 0 to 6, which are days 1 to 7. The last field has become
                // 1 once the first streak reward is taken.
                Assert.Equal("2026,3," + 127 + ",1", DataManager.playerData.signInfo);

                // A new month starts over.
                ServerDate(2026, 4, 1);
                // An answer for a later month resets the mask and the last field to 0, and with
                // them the total.
                Assert.Equal(0, DataManager.uiModel.signInModel.totleSignNum);
                Assert.Equal("2026,4,0,0", DataManager.playerData.signInfo);
            }
            finally { server.Kill(); }
        }
    }

    [Fact]
    public void RankOnlineListsThePlayersByStarsAndShowsTheTappedOne()
    {
        int port;
        // The device id is saved here and restored in finally. Each id below makes a separate
        // guest account on the same server.
        string device = SystemInfo.deviceUniqueIdentifier;
        using (Process server = Game.StartServer(out port))
        {
            try
            {
                SystemInfo.deviceUniqueIdentifier = "daily-first";
                // The first player wins two levels and the second wins one, so the first has more
                // stars.
                ReturningPlayer(port, 2);
                string first = DataManager.playerData.userInfo.nickName;
                SystemInfo.deviceUniqueIdentifier = "daily-second";
                ReturningPlayer(port, 1);
                Back();
                Game.Click("ButtonsOfContainerPanel/RankingBtn", 3);
                Assert.NotNull(Game.Window(WindowType.rank));
                GameModel.RankingModel rank = DataManager.uiModel.rankingModel;
                // The list is ordered by star count, descending, and the second (current) player
                // is ranked 2.
                Assert.Equal(new[] { first, DataManager.playerData.userInfo.nickName }, rank.list.Select(r => r.nick_name).ToArray());
                Assert.Equal(new[] { 2, 1 }, rank.list.Select(r => r.star_count).ToArray());
                Assert.Equal(LanguageResources.get("MY_RANK") + ":2", Text("Rank(Clone)/picturePanels/myRankView"));
                RankItemHandler[] rows = Game.Window(WindowType.rank).GetComponentsInChildren<RankItemHandler>();
                // The two top rows use the rank icons, and their value label shows the star count.
                Assert.Equal(new[] { "Number01Icon", "Number02Icon" }, rows.Select(r => r.rankIcon.spriteName).ToArray());
                Assert.Equal(new[] { "2", "1" }, rows.Select(r => r.valueTop3.GetComponent<UILabel>().text).ToArray());
                // The player's own hero is shown until a row is tapped.
                Assert.Equal(DataManager.playerData.userInfo.nickName, Text("Rank(Clone)/detail/petPanel_backBoxBox_starNumWord"));
                // Tapping a row's show button switches the detail panel to that player, here the
                // first one.
                UICamera.Click(rows[0].showBtn);
                Game.Run(1);
                Assert.Equal(first, Text("Rank(Clone)/detail/petPanel_backBoxBox_starNumWord"));
                Back();
                Assert.Null(Game.Window(WindowType.rank));
                // Opened again, the list comes from what was taken before.
                Game.Click("ButtonsOfContainerPanel/RankingBtn", 3);
                // After closing, a second tap on the rank button lists the same two rows again.
                Assert.Equal(2, Game.Window(WindowType.rank).GetComponentsInChildren<RankItemHandler>().Length);
            }
            finally { SystemInfo.deviceUniqueIdentifier = device; server.Kill(); }
        }
    }

    [Fact]
    public void RankOfflineShowsTheNetworkError()
    {
        ReturningPlayer();
        Game.Click("ButtonsOfContainerPanel/RankingBtn", 0.5);
        Assert.Null(Game.Window(WindowType.rank));
        // Offline, no rank window opens. A tip shows error message 110 from the language texts.
        Assert.Equal(LanguageResources.getErrorMsg(110), Text("Tips(Clone)/titleLabel"));
    }

    [Fact]
    public void SettingsSwitchMusicAndSoundAndKeepThem()
    {
        // Music starts on for a returning player. The data string is kept for the restarts below.
        string data = ReturningPlayer();
        Assert.True(MusicPlaying());
        Game.Click("SettingBtnContainer/SettingBtn", 1);
        Assert.True(Active("GameSet(Clone)/gbgm/LeftShade"));
        // The music button turns only music off. sound stays true, and the panel's shade and
        // forbid icon switch sides.
        Game.Click("GameSet(Clone)/gbgm/gbgmButton", 1);
        Assert.False(DataManager.playerData.settingModel.music);
        Assert.True(DataManager.playerData.settingModel.sound);
        Assert.True(Active("GameSet(Clone)/gbgm/RightShade"));
        Assert.True(Active("GameSet(Clone)/gbgm/ForbidIcon"));
        Assert.False(MusicPlaying());
        Game.Click("GameSet(Clone)/back", 1);
        Assert.Null(Game.Window(WindowType.setting));

        // Music stays off after a restart, though sound is on.
        Game.Restart(data);
        Assert.False(DataManager.playerData.settingModel.music);
        Assert.False(MusicPlaying());
        Game.Click("SettingBtnContainer/SettingBtn", 1);
        Assert.True(Active("GameSet(Clone)/gbgm/RightShade"));
        // The logoff button in the settings panel toggles sound, which is independent of music.
        Game.Click("GameSet(Clone)/logoff/logoffButton", 1);
        Assert.False(DataManager.playerData.settingModel.sound);
        Assert.True(Active("GameSet(Clone)/logoff/ForbidIcon"));
        // Music comes back on, though sound is now off.
        Game.Click("GameSet(Clone)/gbgm/gbgmButton", 1);
        Assert.True(DataManager.playerData.settingModel.music);
        Assert.True(MusicPlaying());

        Game.Restart(data);
        Assert.True(DataManager.playerData.settingModel.music);
        Assert.False(DataManager.playerData.settingModel.sound);
    }

    /// <summary>
    /// True when any AudioSource on the sound manager is playing the main-screen theme clip.
    /// </summary>
    static bool MusicPlaying()
    {
        AudioClip theme = SoundManager.instance.AllClips[(int)AudioType._开心锤子主界面];
        return SoundManager.instance.GetComponents<AudioSource>().Any(a => a.isPlaying && a.clip == theme);
    }

    [Fact]
    public void BackKeyClosesTheTopWindowThenExits()
    {
        ReturningPlayer();
        Game.Click("ButtonsOfContainerPanel/HelpBtn", 1);
        Game.Click("SettingBtnContainer/SettingBtn", 1);
        // The settings window was opened last, so the first back closes it and help remains.
        Back();
        Assert.Null(Game.Window(WindowType.setting));
        Assert.NotNull(Game.Window(WindowType.help));
        Back();
        Assert.Null(Game.Window(WindowType.help));
        // The app quits only once no window is left to close.
        Assert.False(Application.isQuitting);
        Back();
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void BackKeyOpensSettingsWhenTheGameExitsByItselfAndItsExitButtonQuits()
    {
        string data = ReturningPlayer();
        // A build that exits by itself ships this setting in its prefs.
        PlayerPrefs.SetInt("isExistSelf", 1);
        Game.Restart(data);
        // With the pref set, the back key opens settings instead of quitting, and a second back
        // closes them again.
        Back();
        Assert.NotNull(Game.Window(WindowType.setting));
        Assert.False(Application.isQuitting);
        Back();
        Assert.Null(Game.Window(WindowType.setting));
        Back();
        // The third back reopens settings, and only their close button quits.
        Game.Click("GameSet(Clone)/close", 1);
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void HelpPanelShowsThePagesFromTheLanguageTextsAndCloses()
    {
        ReturningPlayer();
        Game.Click("ButtonsOfContainerPanel/HelpBtn", 1);
        GameObject help = Game.Window(WindowType.help);
        Assert.NotNull(help);
        Assert.Equal(LanguageResources.get("GAME_RAIDES_DESC"), Text("HelpPanel(Clone)/tableArea/removeArea/removeTable/descItem/descLabelDescItem"));
        Assert.Equal(LanguageResources.get("GAME_RAIDES1"), help.GetComponentsInChildren<GameRaidesItemHandler>()[0].desc.text);
        Transform pages = help.GetComponent<HelpPanelHandler>().tablePanel.transform;
        // The page whose local x is 0 is the one in view. The game page is shown first.
        Assert.Equal(0f, pages.GetChild(HelpPanelHandler.GAME_INSTRODUCTION).localPosition.x);
        Assert.True(pages.GetChild(HelpPanelHandler.PROP_INSTRODUCTION).GetComponentsInChildren<IntroductionItemHandler>().Length > 0);

        Game.Click("HelpPanel(Clone)/btns/btn1", 1);
        Assert.Equal("prop_introduction_on", Player.Find("HelpPanel(Clone)/btns/btn1").GetComponent<UISprite>().spriteName);
        Assert.Equal("game_introduction_off", Player.Find("HelpPanel(Clone)/btns/btn0").GetComponent<UISprite>().spriteName);
        // Switching tabs moves the prop page to x 0 and the game page to a negative x, and the tab
        // sprites swap their on and off names.
        Assert.Equal(0f, pages.GetChild(HelpPanelHandler.PROP_INSTRODUCTION).localPosition.x);
        Assert.True(pages.GetChild(HelpPanelHandler.GAME_INSTRODUCTION).localPosition.x < 0);
        Game.Click("HelpPanel(Clone)/close", 1);
        Assert.Null(Game.Window(WindowType.help));
    }

    [Fact]
    public void RulePanelShowsTheLevelGoalsClosesAndStartsWithTheGoalDisplay()
    {
        ReturningPlayer();
        SelectLevelHandler levels = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>();
        // The first scene card opens the checkpoint list, and its first item opens the rule panel.
        UICamera.Click(levels.getSenceTransforms()[0].FindChild("BackGroud").gameObject);
        Game.Run(3);
        Game.Click("CheckPointItem(Clone)/Box", 3);
        Assert.NotNull(Game.Window(WindowType.rule));
        // The title joins the "1-1" checkpoint text with scene 0's name for level 1.
        Assert.Equal(LanguageResources.get("CHECK_POINT_NUM", new[] { "1-1" }) + ":" + LanguageResources.getSenceName(0, 1), Text("RulePanel(Clone)/title"));
        TaskCondition[] goals = MagicTool.GetTaskCondition(0, 1);
        // The rule panel holds one group per goal count. The group RuleN is used for N goals, and
        // its first description names the goal's goods type.
        Assert.Equal(LanguageResources.getEnumLanguage((ConditionType)goals[0].conditionType, new[] { PropConstants.getPropName(goals[0].goodsType) }),
            Text("RulePanel(Clone)/RulePanel/Rule" + goals.Length + "/Desc0"));
        // The group for one more goal than the level has stays hidden.
        Assert.False(Active("RulePanel(Clone)/RulePanel/Rule" + (goals.Length + 1)));
        Game.Click("RulePanel(Clone)/closeBtn", 2);
        Assert.Null(Game.Window(WindowType.rule));

        Game.Click("CheckPointItem(Clone)/Box", 3);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 0.5);
        // Starting the level shows the goal display, which then closes by itself within the 10
        // allowed.
        Game.RunUntil(() => Game.Window(WindowType.ruleShow) != null, 5);
        Assert.Equal(LanguageResources.get("CHECKPOINT_CONDITION_DESC"), Text("RuleShowPanel(Clone)/rightPanel/Desc"));
        Assert.True(Active("RuleShowPanel(Clone)/rightPanel/Rule" + goals.Length));
        Game.RunUntil(() => Game.Window(WindowType.ruleShow) == null, 10);
    }

    [Fact]
    public void BackKeyInALevelPausesReturnsToTheGameAndLeaves()
    {
        // Nine won levels let the second scene open. Its first level has no tutorial, so the back
        // key can be tested without the guide.
        ReturningPlayer(1, 9);
        // The second scene (no tutorial there): scroll to it, unlock it, open it, take its first level.
        Transform scene = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[1];
        // Clicks the card up to four times, stopping as soon as the checkpoint window appears,
        // because a click may only scroll to or unlock the scene.
        for (int i = 0; i < 4 && Game.Window(WindowType.checkPoint) == null; i++)
        {
            UICamera.Click(scene.FindChild("BackGroud").gameObject);
            Game.Run(4);
        }
        Game.Click("CheckPointItem(Clone)/Box", 3);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 0.5);
        Game.RunUntil(() => Game.Window(WindowType.ruleShow) != null, 5);
        Game.RunUntil(() => Game.Window(WindowType.ruleShow) == null, 10);
        Game.Run(2);
        // The level is running once the goal display has closed.
        Assert.False(GameLogic.instance.isStop);

        // In a level, the back key opens the back-game window and pauses the game. A second back
        // closes it and resumes play.
        Back();
        Assert.NotNull(Game.Window(WindowType.backGame));
        Assert.True(GameLogic.instance.isStop);
        Back();
        Assert.Null(Game.Window(WindowType.backGame));
        Assert.False(GameLogic.instance.isStop);
        // Help in the level pauses it too, and the back key closes it.
        Game.Click("helpBtnPanel/helpBtn", 1);
        Assert.NotNull(Game.Window(WindowType.help));
        Assert.True(GameLogic.instance.isStop);
        Back();
        Assert.Null(Game.Window(WindowType.help));
        Assert.False(GameLogic.instance.isStop);
        // Reopens the back-game window, and its btn1 leaves the level for the scene list without
        // quitting.
        Back();
        Game.Click("BackGamePanel(Clone)/btn1", 3);
        Assert.Null(Game.Window(WindowType.senceBottom));
        Assert.NotNull(Game.Window(WindowType.sceneLevel));
        Assert.False(Application.isQuitting);
    }
}
