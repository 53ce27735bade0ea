/*
 * Runs the login screen. It shows one of three panels based on the SDK login state, starts
 * platform or guest login by broadcasting HMessage events, and handles the "platform_login_done"
 * and "notify_combin_guester_data" replies. Guest login, an account login reporting state 1, and
 * agreeing to bind all open a waiting panel that calls dataIsReady. dataIsReady closes this window
 * and opens either level select or the intro movie. From level select, intoMainScene either runs a
 * chain of guided clicks into the first level or goes on to the update and daily sign-in checks.
 */
using LitJson;
using UnityEngine;

public class LoginHandler : UIHandler
{
    public GameObject Btn1;
    /// <summary>
    /// Btn2 does different things depending on needGuestLogin, which refreshIcon sets.
    /// </summary>
    public GameObject Btn2;
    public GameObject AccountBtn;
    public GameObject GuestBtn;
    
    public GameObject AccountPanel;
    public GameObject GuestPanel;
    public GameObject AccountAndGuestPanel;
    /// <summary>
    /// refreshIcon swaps these two sprites so they match what Btn1 and Btn2 currently do.
    /// </summary>
    public UISprite BtnLabel1;
    public UISprite BtnLabel2;
    // 上次登录方式是否是游客
    private bool needGuestLogin = true;

    protected override void init()
    {
        UIEventListener.Get(Btn1).onClick = platformLogin;
        UIEventListener.Get(AccountBtn).onClick = platformLogin;
        UIEventListener.Get(GuestBtn).onClick = guestLogin;
        UIEventListener.Get(Btn2).onClick = ClickBtn2;

        HMessage.AddListenMessage("platform_login_done", platformLoginDone);// 游客账号登录账号数据并获得登录账号信息
        HMessage.AddListenMessage("notify_combin_guester_data", bindAccount); // 用游客账号登录有账号，弹出框提示用户是否绑定账号

        SoundManager.PlayLoopSound(AudioType._开心锤子主界面, 1.0f, 0, 0, true);
        // Runs after the listeners are added, so the first panel shown matches the current SDK
        // state.
        refreshIcon();
    }

    private void refreshIcon()
    {
        // All three panels are hidden first, so exactly one is active at the end.
        AccountPanel.SetActive(false);
        GuestPanel.SetActive(false);
        AccountAndGuestPanel.SetActive(false);
        if(SDKServices.loginState == LoginState.Account)
        {
            AccountPanel.SetActive(true);
        }else if(SDKServices.loginState == LoginState.Guester)
        {
            GuestPanel.SetActive(true);
        }else
        {
            AccountAndGuestPanel.SetActive(true);
            // needGuestLogin is only updated in this branch. In the Account and Guester states it
            // keeps its last value, which starts as true.
            needGuestLogin = LoginLogic.LastLoginIsGuest();
            // After a guest login, the buttons read account login and guest login. Otherwise they
            // read start game and switch account, and ClickBtn2 then broadcasts
            // "platform_switch_account".
            if(needGuestLogin)
            {
                BtnLabel1.spriteName = "AccountLogin";
                BtnLabel2.spriteName = "GuestLogin";
            }else
            {
                BtnLabel1.spriteName = "StartGame";
                BtnLabel2.spriteName = "LoginExchange";
            }
            BtnLabel1.MakePixelPerfect();
            BtnLabel2.MakePixelPerfect();
        }
    }

    public void ClickBtn2(GameObject btn)
    {
        if (needGuestLogin) guestLogin(btn);
        else HMessage.BroadcastMessage("platform_switch_account", null);
    }

    public void platformLogin(GameObject btn)
    {
        HMessage.BroadcastMessage("platform_login", null);
    }

    private void guestLogin(GameObject btn)
    {
        GameObject watting = WindowManager.instance.CreatWindow(WindowType.wattingPanel);
        // The waiting panel keeps dataIsReady as its callback for command 104, the same command
        // sent below.
        watting.GetComponent<WattingPanelHandler>().initData(104, LanguageResources.get("SYNCING_DATA"), dataIsReady);

        JsonData data = new JsonData();
        data["cmd"] = 104;
        // guest is 1 here; platformLoginDone sends the same request with guest 0.
        data["guest"] = 1;
        HMessage.BroadcastMessage("get_ui_data", data); // cmd为gamedatamessage中的消息
    }

    /**
     * 开始游戏
     * state 0:游客账号登录无账号，1：游客账号登录过有账号
     */
    public void platformLoginDone(JsonData jd)
    {
        // int.Parse throws on non-numeric text. Any state other than 1, for example 0, only
        // redraws the panels.
        int state = int.Parse(jd["state"].ToString());
        if (state == 1) // 游客账号登录有账号
        {
            GameObject watting = WindowManager.instance.CreatWindow(WindowType.wattingPanel);
            watting.GetComponent<WattingPanelHandler>().initData(104, LanguageResources.get("SYNCING_DATA"), dataIsReady);

            JsonData data = new JsonData();
            data["cmd"] = 104;
            data["guest"] = 0;
            HMessage.BroadcastMessage("get_ui_data", data); // cmd为gamedatamessage中的消息
        }
        else
        {
            refreshIcon();
        }
    }

    public void bindAccount(JsonData jd)
    {
        // Removes the waiting panel left open by guestLogin before asking the user about binding.
        WindowManager.instance.DestoryWindow(WindowType.wattingPanel);
        GameObject tipsForSyncData = WindowManager.instance.CreatWindow(WindowType.tipsForSyncData);
        // State 1 shows the BIND_NEW_ACCOUNT text and any other value shows BIND_ACCOUNT. Both
        // dialogs use the same two callbacks.
        bool suc = int.Parse(jd["state"].ToString()) == 1;
        if (suc) tipsForSyncData.GetComponent<TipsForSyncDataHandler>().initData(
            LanguageResources.get("BIND_NEW_ACCOUNT"), gotoBind, donotBind);
        else tipsForSyncData.GetComponent<TipsForSyncDataHandler>().initData(
            LanguageResources.get("BIND_ACCOUNT"), gotoBind, donotBind);
    }

    private void gotoBind()
    {
        // Binding waits for data like a login does, so dataIsReady runs when it finishes.
        GameObject watting = WindowManager.instance.CreatWindow(WindowType.wattingPanel);
        watting.GetComponent<WattingPanelHandler>().initData(104, LanguageResources.get("SYNCING_DATA"), dataIsReady);

        JsonData data = new JsonData();
        data["state"] = 1;
        HMessage.BroadcastMessage("combin_guester_data", data);
    }

    private void donotBind()
    {
        // Declining sends state 0 and opens no waiting panel.
        JsonData data = new JsonData();
        data["state"] = 0;
        HMessage.BroadcastMessage("combin_guester_data", data);
    }


    private void dataIsReady(JsonData jd)
    {
        close();
        // A main role type of NONE sends the player to the intro movie instead of level select.
        if (DataManager.playerData.mainRoleType != GoodsType.NONE)
        {
            GameObject selectLevel = WindowManager.instance.CreatWindow(WindowType.sceneLevel);
            SelectLevelHandler selectHandler = selectLevel.GetComponent<SelectLevelHandler>();
            // intoMainScene runs once level select has finished initialising.
            selectHandler.registerInitFinishMethod(intoMainScene, true);
        }
        else
        {
            WindowManager.instance.CreatWindow(WindowType.introMovie);
        }
    }

    public static void intoMainScene()
    {
        // If the first PASTORALISM level has never been started, a guided click chain runs:
        // background, check point Box, then the rule panel's start button. The return skips the
        // update and sign-in checks.
        if (DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][0].startCount <= 0)
        {
            //没玩过天堂岛第一关
            SelectLevelHandler selectLevelHandler = WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>();
            UITool.justClickGuiedItem(selectLevelHandler.getSenceTransforms()[0].FindChild("BackGroud"), showFirstCheckPoint, true);
            return;
        }

        WindowManager.instance.setEscBtnState(0);
        bool isUpdate = AssetsUpdate.instance.isAssetsUpdate;
        // A pending asset update shows a tip with UpdateVersion as its action and returns, so
        // sign-in is not shown.
        if (isUpdate == true)
        {
            UITool.showTips(LanguageResources.get("GAME_UPDATE_TIPS", new string[1] { GameUpdateHandler.getSizeStr() }), 1, WindowManager.instance.currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().UpdateVersion);
            return;
        }

        // day counts from 1. For example, day 3 checks signedDays[2].
        if (DataManager.uiModel.signInModel != null && !DataManager.uiModel.signInModel.signedDays[DataManager.uiModel.signInModel.day - 1])
        {
            WindowManager.instance.ShowWindow(WindowType.signDaily, 0.1f);
        }
    }

    private static void showFirstCheckPoint()
    {
        // If the check point window isn't open, the guided chain stops here.
        if (WindowManager.instance.currentWindows.ContainsKey(WindowType.checkPoint))
        {
            CheckPointHandler checkPointHandler = WindowManager.instance.currentWindows[WindowType.checkPoint].GetComponent<CheckPointHandler>();
            //显示第一关
            checkPointHandler.registerInitFinishMethod(selectFirstCheckPoint, true);
        }
    }

    private static void selectFirstCheckPoint()
    {
        CheckPointHandler checkPointHandler = WindowManager.instance.currentWindows[WindowType.checkPoint].GetComponent<CheckPointHandler>();
        // Clicks the Box under the first child of the first child of Panel, then continues to
        // showRulePanel.
        UITool.justClickGuiedItem(checkPointHandler.checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(0).FindChild("Box"), showRulePanel, true, true, 0, 0);
    }

    private static void showRulePanel()
    {
        if (WindowManager.instance.currentWindows.ContainsKey(WindowType.rule))
        {
            RulePanelHandler rulePanelHandler = WindowManager.instance.currentWindows[WindowType.rule].GetComponent<RulePanelHandler>();
            rulePanelHandler.registerInitFinishMethod(startGame, true);
        }
    }

    private static void startGame()
    {
        RulePanelHandler rulePanelHandler = WindowManager.instance.currentWindows[WindowType.rule].GetComponent<RulePanelHandler>();
        // The null callback ends the guided chain at the start button.
        UITool.justClickGuiedItem(rulePanelHandler.StartGameBtn.transform, null, true, true, 0, 0);
    }
}
