/*
 * Turns UI messages into changes to the player's data. Awake registers a handler for each message
 * name on HMessage. Most handlers parse their JsonData parameters, call CheckUpdatePlayerInfoError
 * to validate the item and coin changes (it throws a BussinessException carrying an error id), and
 * then apply those changes through UpdataProp. UpdataProp edits DataManager.playerData, broadcasts
 * "update_UI_data" and saves once with UpdatePlayerInfo(false). Static Notify and Brodcast methods
 * let other game code send events back to the UI. Three pieces of state persist between calls:
 * tempBuySilverCoin for the pre-level purchase balance, the monsterSigns queue that is held back
 * while the game is paused, and rechargeRMBInfo, which links ReCharge to the SDK callback.
 */
using UnityEngine;
using LitJson;
using System;
using System.Collections.Generic;

public class UIEvent : MonoBehaviour
{
    /// <summary>
    /// Registration happens in Awake, so the handlers exist before any UI message arrives. Each key
    /// must match the sender's string exactly, including spellings such as "canceel_get_ui_data"
    /// and "canccel_buy_temp_prop".
    /// </summary>
    void Awake()
    {
        HMessage.AddListenMessage("open_check_point", InitGame);
        HMessage.AddListenMessage("start_game", StarGame);
        HMessage.AddListenMessage("get_ui_data", getUIData);
        HMessage.AddListenMessage("canceel_get_ui_data", CanceelGetUIData);
        HMessage.AddListenMessage("player_action", CallPlayerAction);
        HMessage.AddListenMessage("add_prop", AddProp);
        HMessage.AddListenMessage("receive_last_sign_reward", SignReward);
        HMessage.AddListenMessage("buy_shop", BuyShop);
        HMessage.AddListenMessage("use_dead_prop", UseDeadProp);
        HMessage.AddListenMessage("exit_main_game", ExitMainGame);
        HMessage.AddListenMessage("open_popWindow", OpenPopWindow);
        HMessage.AddListenMessage("close_popWindow", ClosePopWindow);
        HMessage.AddListenMessage("sign_day", SignDay);
        HMessage.AddListenMessage("set_role", SetRole);
        HMessage.AddListenMessage("oper_prop", OperProp);
        HMessage.AddListenMessage("weapon_compose", WeaponCompose);
        HMessage.AddListenMessage("set_music", SetMusic);
        HMessage.AddListenMessage("set_sound", SetSound);
        HMessage.AddListenMessage("buy_temp_prop", BuyTempProp);
        HMessage.AddListenMessage("canccel_buy_temp_prop", CancelBuyTempProp);
        HMessage.AddListenMessage("new_sign_clothes_compose_finish", NewSignClothesComposeFinish);
        HMessage.AddListenMessage("recoverAllPower", RecoverAllPower);
        HMessage.AddListenMessage("unlock_scene", UnLockScene);
        HMessage.AddListenMessage("platform_switch_account", SwitchPlathformAccount);
        HMessage.AddListenMessage("platform_login", PlatformLogin);
        HMessage.AddListenMessage("combin_guester_data", CombinGuester);
        HMessage.AddListenMessage("notify_use_prop_done", NotifyUsePropDone);
        HMessage.AddListenMessage("game_faile", GameFaile);
        HMessage.AddListenMessage("rechage", ReCharge);
        HMessage.AddListenMessage("change_nick_name", ChangeNickName);
        HMessage.AddListenMessage("sdk_pay_done", SDKPayCallBack);
        HMessage.AddListenMessage("click_help_done", ClickHelpDone);
        HMessage.AddListenMessage("start_update", StartUpdate);
    }

    /// <summary>
    /// Routes a data request by "cmd". 104 runs the login coroutine, with guest mode when "guest"
    /// is "1". 1005 runs GetAllUserData as a coroutine. Every other cmd is passed straight to
    /// GetDefaultData.
    /// </summary>
    void getUIData(JsonData parameters)
    {
        int senceCMD = int.Parse(parameters["cmd"].ToString());
        GameLogic.instance.serverManager.isPlayerAsk = true;
        // Clears any earlier cancel so that NotifyUI_DataReady does not suppress the reply to this
        // new request.
        ServerManager.instance.canceelGetData = false;
        if(senceCMD == 104)
        {
            bool bl = (parameters["guest"].ToString().Equals("1"));
            StartCoroutine(GameLogic.instance.serverManager.LogionServer(bl, true));
        }
        else
        {
            if (senceCMD == 1005)
            {
                StartCoroutine(GameLogic.instance.serverManager.GetAllUserData());
            }
            else
            {
                GameLogic.instance.serverManager.GetDefaultData(senceCMD);
            }
        }
    }

    /// <summary>
    /// Grants props that arrive from the UI. isBuy is true, so only the two coin balances are
    /// checked and the player does not need to own the other items already.
    /// </summary>
    void AddProp(JsonData parameters)
    {
        int channel = int.Parse(parameters["channel"].ToString());
        PropInfo[] props = JsonMapper.ToObject<PropInfo[]>(parameters["props"].ToString());
        CheckUpdatePlayerInfoError(props, true);

        // Rewards from the star-reward channel also count toward getStarRewardTimes. The counter
        // is bumped before the props are applied.
        if(channel==(int)PropGetChannel.STAR_REWARD)
        {
            DataManager.playerData.getStarRewardTimes++;
        }
        UpdataProp(props);
    }

    void RecoverAllPower(JsonData parameters)
    {
        int price = EnergySystem.getPriceRecoverEnergy();
        // Removes the current recovery price of item 9001 and adds 30 of item 9003, validated and
        // then applied as one batch.
        PropInfo[] props = new PropInfo[] { new PropInfo(9001, -price), new PropInfo(9003, 30) };
        CheckUpdatePlayerInfoError(props);
        UpdataProp(props);
    }

    /// <summary>
    /// 购买商店物品
    /// </summary>
    /// <param name="parameters"></param>
    void BuyShop(JsonData parameters)
    {
        int id = int.Parse(parameters["id"].ToString());
        int count=int.Parse(parameters["count"].ToString());
        PropInfo[] props = JsonMapper.ToObject<PropInfo[]>(parameters["props"].ToString());
        CheckUpdatePlayerInfoError(props, true);
		// Enforces the per-day buy limit. If 2 were bought today, count is 3 and the limit is 4,
		// then 2 + 3 = 5 > 4 and error 1060 is thrown before anything changes.
		if (DataManagerTool.GetCurrentDayGoodsBuyTimes(id) + count > ShopConstants.getPropBuyLimit(id))
        {
            throw new BussinessException(1060, null);
        }
        // Records operation "3" as "time,id,count" before the items are granted.
        GameLogic.instance.dataManager.InsertOperation(3.ToString(), MagicTool.GetCurrentTime(false) + "," + id + "," + count);
        UpdataProp(props);
    }

    void UseDeadProp(JsonData parameters)
    {
        // Uses a prop only if at least one is owned. If none is owned, the handler does nothing
        // and raises no error.
        GoodsType type = (GoodsType)(int.Parse(parameters["id"].ToString()));
        switch (type)
        {
            case GoodsType.PROP_LIFEBOTTLE:
                if (DataManagerTool.GetOwnPropCount(GoodsType.PROP_LIFEBOTTLE) > 0)
                {
                    SoundManager.PlayOneShotSound(AudioType.喝复活药水, 1);
                    GameLogic.instance.goodsManager.UsePropDone(GoodsType.PROP_LIFEBOTTLE);
                    GameLogic.instance.roleManager.ReBorn();
                }
                break;
            case GoodsType.PROP_SANDGLASS:
                if (DataManagerTool.GetOwnPropCount(GoodsType.PROP_SANDGLASS) > 0)
                {
                    GameLogic.instance.goodsManager.UsePropDone(GoodsType.PROP_SANDGLASS);
                    JsonData jd = new JsonData();
                    // The time bonus comes from the otherInfo string of PropConstants.MAP[4004],
                    // parsed as an int and broadcast as "add_time".
                    jd["time"] = (int)(int.Parse(PropConstants.MAP[4004].otherInfo));
                    HMessage.BroadcastMessage("add_time", jd);
                }
                break;
        }
    }

    void ExitMainGame(JsonData parameters)
    {
        // Starts the server sync coroutine, then clears the temporary purchases and the game
        // state.
        StartCoroutine(GameLogic.instance.serverManager.SyncServerData());
        DataManager.BuyTempProp.Clear();
        GameLogic.instance.ExistClear();
    }

    void OpenPopWindow(JsonData parameters)
    {
        // Without a spawned role there is nothing to pause, so the message is ignored.
        if(GameLogic.instance.roleManager.mRole==null)
        {
            return;
        }
        // The flags are set true only when the parameter is "1". With null parameters only isCG is
        // set, and isCloseSlide keeps its current value.
        if(parameters!=null)
        {
            GameLogic.instance.roleManager.mRole.isCG = (int.Parse(parameters["isInvincible"].ToString()) == 1) ? true : false;
            GameLogic.instance.clickEvent.isCloseSlide = (int.Parse(parameters["isOpenSlide"].ToString()) == 1) ? true : false;
        }
        else
        {
            GameLogic.instance.roleManager.mRole.isCG = true;
        }

        // Pauses the game and stops both walking loop sounds so they do not keep playing behind
        // the window.
        GameLogic.instance.isStop = true;
        SoundManager.StopLoopSound(AudioType.男走);
		SoundManager.StopLoopSound(AudioType.女走);
    }

    void ClosePopWindow(JsonData parameters)
    {
        if (GameLogic.instance.roleManager.mRole == null)
        {
            return;
        }
        // If a monster sign is waiting, closing this window shows the next sign instead and the
        // game stays paused. The game resumes only once the queue is empty.
        if(!BrodcastAppearMonsterSignWindow())
        {
            GameLogic.instance.roleManager.mRole.isCG = false;
            GameLogic.instance.isStop = false;
            GameLogic.instance.clickEvent.isCloseSlide = false;
        }
    }

    /// <summary>
    /// 大厅开心按钮
    /// </summary>
    /// <param name="parameters"></param>
    void SetMusic(JsonData parameters)
    {
        // "1" turns music on and starts the lobby loop. Any other value stops it. The setting is
        // then saved.
        bool bl = (parameters["bool"].ToString().Equals("1"));
        DataManager.playerData.settingModel.music = bl;
        if (bl)
        {
            SoundManager.PlayLoopSound(AudioType._开心锤子主界面, 1, 0, 0, true);
        }
        else
        {
            SoundManager.StopLoopSound(AudioType._开心锤子主界面, 0f, true);
        }
        GameLogic.instance.dataManager.UpdatePlayerInfo();
    }

    void SetSound(JsonData parameters)
    {
        // Only stores the flag and saves it. Nothing playing is stopped here.
        bool bl = (parameters["bool"].ToString().Equals("1"));
        DataManager.playerData.settingModel.sound = bl;
        GameLogic.instance.dataManager.UpdatePlayerInfo();
    }

    void SetRole(JsonData parameters)
    {
        string name = parameters["name"].ToString();
        GoodsType type = (GoodsType)(int.Parse(parameters["role_type"].ToString()));
        DataManager.playerData.mainRoleType = type;
        // The companion is always the other role: 8002 when the main role is ROLE_BOY, otherwise
        // 8001.
        DataManager.playerData.companionRoleType = (GoodsType)((type == GoodsType.ROLE_BOY) ? 8002 : 8001);
        DataManager.playerData.userInfo.nickName = name;
        GameLogic.instance.dataManager.UpdatePlayerInfo();
        // Role data is loaded after the new role types are saved.
        GameLogic.instance.dataManager.LoadRoleData();
    }

    void OperProp(JsonData parameters)
    {
        // Dispatches on propOperType. Each branch validates first, then changes goods, the worn
        // cloth and balances. SOLD does nothing.
        PropOperType type = (PropOperType)(int.Parse(parameters["propOperType"].ToString()));
        PropInfo[] props = JsonMapper.ToObject<PropInfo[]>(parameters["props"].ToString());
        bool isChangedDressing = false;
        switch (type)
        {
            case PropOperType.USE:
                //检查道具数量存在
                CheckUpdatePlayerInfoError(props);
                // Each listed item always consumes exactly one unit, whatever its count. While
                // energy is at MAX_POWER_VALUE the item is skipped and a tip is shown instead.
                for (int i = 0; i < props.Length; i++)
                {
                    if(EnergySystem.getEnergy()>=EnergySystem.MAX_POWER_VALUE)
                    {
                        UITool.showTips(LanguageResources.get("YOUR_POWER_IS_FULL"));
                    }
                    else
                    {
						// The energy gained from item 9003 is looked up per item type with
						// GetEnergyCount.
						UpdataProp(new PropInfo[] { new PropInfo(props[i].type, -1), new PropInfo(9003, DataManagerTool.GetEnergyCount((GoodsType)props[i].type)) });
                    }
                    
                }
                break;
            case PropOperType.SOLD:
                break;
            case PropOperType.EQUIP:
                //检查道具数量存在
                CheckUpdatePlayerInfoError(props);
                for (int i = 0; i < props.Length; i++)
                {
                    // A pet sets petType and recomputes max energy. A cloth equips the owned
                    // instance matched by type and property. Other types are ignored.
                    if (DataManagerTool.CheckGoodsTypeIsPet((GoodsType)props[i].type))
                    {
                        DataManager.playerData.petType = (GoodsType)props[i].type;
                        EnergySystem.refreshMaxEnerty();
                    }
                    else if(DataManagerTool.CheckGoodsTypeIsCloth((GoodsType)props[i].type))
                    {
                        DataManager.playerData.clothesType = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)props[i].type, props[i].property).propInfo;
                    }
                }
                GameLogic.instance.dataManager.UpdatePlayerInfo();
                break;
            case PropOperType.COMPOSE:
                CheckUpdatePlayerInfoError(props);
                // Removes every input cloth. If any input is the one currently worn, the new cloth
                // must replace it once composing is done.
                for (int i = 0; i < props.Length; i++)
                {
                    if(isChangedDressing == false)
                    {
                        isChangedDressing = DataManager.playerData.clothesType.Equal(props[i].type, props[i].property);
                    }
                    GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)props[i].type, -props[i].count, false, props[i].property, props[i].property, 1);
                }
                // The result type is the first input's type plus one (type t composes into t + 1).
                // That result also selects the ComposeConstants entry whose resource price is
                // charged.
                int clotheType = props[0].type + 1;
                ClothInfo cloth = ClothInfo.newCloth(clotheType);
                GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)cloth.type, 1, false, cloth.property, string.Empty, 1);
                if (isChangedDressing)
                {
                    DataManager.playerData.clothesType = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)cloth.type, cloth.property).propInfo;
                    GameLogic.instance.dataManager.UpdatePlayerInfo();
                }
                UpdataProp(new PropInfo[]{new PropInfo((int)ComposeConstants.MAP[clotheType].resourceType, -ComposeConstants.MAP[clotheType].price)});
                BroadcastClothesOperFinish(new PropInfo(cloth.type, 1, cloth.property), "compose_finish");
                break;
            case PropOperType.MOUNT:
                CheckUpdatePlayerInfoError(props);
                // props[0] is the stone and props[1] the cloth. The cloth's property string
                // changes after mounting, so oldProperty is kept to locate and replace the stored
                // record.
                PropInfo prop = props[1];
                isChangedDressing = DataManager.playerData.clothesType.Equal(prop.type, prop.property);
                string oldProperty = prop.property;
                ClothInfo clotheInfo = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)prop.type, oldProperty).propInfo;
                clotheInfo.mountStone(props[0].type);
                DataManagerTool.GetOwnProp((GoodsType)prop.type, oldProperty).RefreshProperty();
				GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)clotheInfo.type, 0, false, clotheInfo.property, oldProperty, 1);
                if (isChangedDressing)
                {
					DataManager.playerData.clothesType = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)clotheInfo.type, clotheInfo.property).propInfo;
                    GameLogic.instance.dataManager.UpdatePlayerInfo();
                }
                UpdataProp(new PropInfo[] { new PropInfo(props[0].type, -props[0].count) });
                BroadcastClothesOperFinish(new PropInfo(clotheInfo.type, 1, clotheInfo.property), "mount_finish");
                break;
            case PropOperType.TAKE_OUT:
                // This branch validates and later applies a zero change of item 9002 rather than
                // the given props. It then removes the stone from the cloth and returns one stone
                // to the player.
                PropInfo[] props1 = new PropInfo[]{new PropInfo(9002, 0)};
                CheckUpdatePlayerInfoError(props1);
                PropInfo prop1 = props[1];
                isChangedDressing = DataManager.playerData.clothesType.Equal(prop1.type, prop1.property);
                string oldProperty1 = prop1.property;
                ClothInfo clotheInfo1 = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)prop1.type, oldProperty1).propInfo;
                clotheInfo1.TakeOutStone(props[0].type);
                DataManagerTool.GetOwnProp((GoodsType)prop1.type, oldProperty1).RefreshProperty();
                GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)clotheInfo1.type, 0, false, clotheInfo1.property, oldProperty1, 1);
                GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)props[0].type, 1, false, "", "", 1);
                if (isChangedDressing)
                {
                    DataManager.playerData.clothesType = (ClothInfo)DataManagerTool.GetOwnProp((GoodsType)clotheInfo1.type, clotheInfo1.property).propInfo;
                    GameLogic.instance.dataManager.UpdatePlayerInfo();
                }
                UpdataProp(props1);
                BroadcastClothesOperFinish(new PropInfo(clotheInfo1.type, 1, clotheInfo1.property), "mount_finish");
                break;

                
        }

    }

    /// <summary>
    /// 发送消息饰品操作已经完成
    /// </summary>
    /// <param name="propInfo"></param>
    /// <param name="commd"></param>
    void BroadcastClothesOperFinish(PropInfo propInfo, string commd)
    {
        // propInfo is sent as a JSON string under "propInfo", not as a nested object.
        JsonData data = new JsonData();
        data["propInfo"] = JsonMapper.ToJson(propInfo);
        HMessage.BroadcastMessage(commd, data);
    }

    void WeaponCompose(JsonData parameters)
    {
        // The next weapon is always the current weapon type plus one. A type with no
        // ComposeConstants entry means the top tier has been reached, and error 1065 is thrown.
        int nextWeaponType = (int)DataManager.playerData.weaponType + 1;
        if (!ComposeConstants.MAP.ContainsKey(nextWeaponType))
        {
            throw new BussinessException(1065, null);
        }
        ComposeInfo composeInfo = ComposeConstants.MAP[nextWeaponType];
        int materialId = composeInfo.materialId;
        int materialCount = -composeInfo.needNum;
        int price = -composeInfo.price;
        GoodsType resourceType = composeInfo.resourceType;
        PropInfo[] props = new PropInfo[] { new PropInfo(materialId, -materialCount), new PropInfo((int)resourceType, price) };
        CheckUpdatePlayerInfoError(props);
        // materialCount and price are already negated. With needNum 3 and price 100 this removes 3
        // material and 100 of the resource, removes the old weapon and adds the new one, which is
        // then equipped.
        UpdataProp(new PropInfo[] { new PropInfo(materialId, materialCount), new PropInfo((int)resourceType, price), new PropInfo((int)DataManager.playerData.weaponType, -1), new PropInfo(nextWeaponType, 1) });
        GameLogic.instance.dataManager.UpdatePlayerEquipment((GoodsType)nextWeaponType, string.Empty);
    }

    /// <summary>
    /// 设置名字
    /// </summary>
    /// <param name="parameters"></param>
    void ChangeNickName(JsonData parameters)
    {
        // Saves through DataManager.instance. No network check or validation is made here.
        DataManager.playerData.userInfo.nickName = parameters["name"].ToString();
        DataManager.instance.UpdatePlayerInfo();
    }

    void PlatformLogin(JsonData parameters)
    {
        LoginLogic.instance.PlatformLogin();
    }

    void SwitchPlathformAccount(JsonData parameters)
    {
        LoginLogic.instance.SwitchLoginAccount();
    }

    void CombinGuester(JsonData parameters)
    {
        // Passes true only when "state" is "1".
        bool bl = (parameters["state"].ToString().Equals("1"));
        LoginLogic.instance.CombinGuester(bl);
    }

    void CanceelGetUIData(JsonData parameters)
    {
        GameLogic.instance.serverManager.CanceelGetDefaultData();
    }

    void GameFaile(JsonData parameters)
    {
        GameLogic.instance.HandleGameOver(false);
    }

    void UnLockScene(JsonData parameters)
    {
        int unlockType = int.Parse(parameters["type"].ToString());
        // When "scene" is absent, the scene after the current one is unlocked.
        int scene = parameters.ContainsKey("scene") ? int.Parse(parameters["scene"].ToString()) : (int)DataManager.playerData.sceneType+1;
        switch((UnlockSceneType)unlockType)
        {
            // STAR unlocks at no cost. COIN checks and charges the scene's unlockPrice in item
            // 9001. Any other type does nothing.
            case UnlockSceneType.STAR:
                GameLogic.instance.dataManager.UnLockScene(scene);
                break;
            case UnlockSceneType.COIN:
                int price = DataManager.sceneLevelData.sceneData[scene].unlockPrice;
                CheckUpdatePlayerInfoError(new PropInfo[] { new PropInfo(9001, -price) });
                GameLogic.instance.dataManager.UnLockScene(scene);
                UpdataProp(new PropInfo[] { new PropInfo(9001, -price) });
                break;
        }
    }

    void ClickHelpDone(JsonData parameters)
    {
        // Increments the counter kept in OtherInfo slot 2.
        OtherInfo.SetValue(2, OtherInfo.GetIntValue(2) + 1);
    }

    void SignDay(JsonData parameters)
    {
        int day = int.Parse(parameters["day"].ToString());
        List<PropInfo> props = new List<PropInfo>();
        // Signing a day other than signInModel.day costs 20 of item 9001. That check also requires
        // a network connection. The cost and the day's rewards are applied together.
        if (day != DataManager.uiModel.signInModel.day)
        {
            CheckUpdatePlayerInfoError(new PropInfo[] { new PropInfo(9001, -20) },false,true);
            props.Add(new PropInfo(9001, -20));
        }
        props.AddRange(DataManager.uiModel.signInModel.SignDay(day));
		UpdataProp(props.ToArray());
    }

    void SignReward(JsonData parameters)
    {
        int index = int.Parse(parameters["index"].ToString());
        // The continuous-sign rewards for the given index are applied directly, without
        // validation.
        UpdataProp(DataManager.uiModel.signInModel.RewardContinueSign(index));
    }

    /// <summary>
    /// 判断数据是否全部接收到。
    /// </summary>
    public static void NotifyUI_DataReady(JsonData jd)
    {
        // A cancel set by CanceelGetUIData suppresses exactly one ready broadcast, because the
        // flag is cleared on both paths.
        if(!ServerManager.instance.canceelGetData)
        {
            HMessage.BroadcastMessage("data_is_ready", jd);
        }
		ServerManager.instance.canceelGetData = false;
    }

    void InitGame(JsonData parameters)
    {
        // Starting a level resets the pre-level purchase balance and drops any queued monster
        // signs from the last run.
        tempBuySilverCoin = 0;
        string senceType = parameters["senceType"].ToString();
        // The scene and level are stored before RunGame so that the game reads the chosen values.
        DataManager.playerData.sceneType = (SceneType)(int.Parse(senceType));
        DataManager.playerData.level = int.Parse(parameters["level"].ToString());
        WindowManager.instance.DestoryWindow(WindowType.senceBottom);
        monsterSigns.Clear();
        GameLogic.instance.RunGame();
    }

    void StarGame(JsonData parameters)
    {
        GameLogic.instance.StartGame();
    }

    void BuyTempProp(JsonData parameters)
    {
        PropInfo[] props = JsonMapper.ToObject<PropInfo[]>(parameters["props"].ToString());
        CheckUpdatePlayerInfoError(props, true);

        // Silver coin entries change the 9002 balance right away and add the negated count to
        // tempBuySilverCoin as a refund balance. With counts -50 and -30 it reaches 80. Every
        // other type is only noted in BuyTempProp.
        for (int i = 0; i < props.Length;i++ )
        {
            GoodsType type = (GoodsType)props[i].type;
            if (type == GoodsType.SILVER_COIN)
            {
                tempBuySilverCoin -= props[i].count;
                UpdataProp(new PropInfo[] { new PropInfo(9002, props[i].count) });
            }
            else
            {
                DataManager.BuyTempProp.Add(props[i].type);
            }
            
        }
		GameLogic.instance.dataManager.UpdatePlayerInfo(false);
    }

    void CancelBuyTempProp(JsonData parameters)
    {
		// Null parameters refund the whole balance (80 in the example above), clear the list and
		// reset tempPropTime. A goodsType refunds its price only if that type was bought, and
		// removes one entry.
		if(parameters==null)
		{
			DataManager.BuyTempProp.Clear ();
            UpdataProp(new PropInfo[] { new PropInfo(9002, tempBuySilverCoin) });
			GameLogic.instance.gameOverManager.tempPropTime = 0;
			tempBuySilverCoin = 0;
		}
		else
		{
        	int goodsType = int.Parse(parameters["goodsType"].ToString());
			int price = TempPropConstants.getPrice (goodsType);
			if (DataManager.BuyTempProp.Contains (goodsType)) {
				DataManager.BuyTempProp.Remove (goodsType);
                UpdataProp(new PropInfo[] { new PropInfo(9002, price) });
				// Lowers the refund balance by the amount just returned. With a price of 30 it
				// drops from 80 to 50.
				tempBuySilverCoin -= price;
			}
		}
    }

    void CallPlayerAction(JsonData parameters)
    {
        string playerAction = parameters["playerAction"].ToString();
        // Stores the chosen prop type for the game loop to act on.
        GameLogic.instance.playerUseProp = (GoodsType)(int.Parse(playerAction));
    }

    /// <summary>
    /// Adds each count directly, with no bounds check. Callers are expected to run
    /// CheckUpdatePlayerInfoError first. The data is saved once after the whole batch.
    /// </summary>
    public static void UpdataProp(PropInfo[] props)
    {
        for(int i=0;i<props.Length;i++)
        {
            GoodsType type = (GoodsType)props[i].type;
            if (type == GoodsType.HAPPY_COIN)
            {
                DataManager.playerData.goldCoinCount += props[i].count;
                HMessage.BroadcastMessage("update_UI_data", GetBrodcastDataGoodsType((int)type));
            }
            else if (type == GoodsType.SILVER_COIN)
            {
                DataManager.playerData.silverCoinCount += props[i].count;
                HMessage.BroadcastMessage("update_UI_data", GetBrodcastDataGoodsType((int)type));
            }
            else if (type == GoodsType.POWER)
            {
                ChangeEnergy(props[i].count, (int)type);
	        }
            else if(DataManagerTool.CheckGoodsTypeIsCloth(type))
            {
                // Each unit of a cloth becomes its own owned instance with a new property from
                // newCloth. A count of zero or less adds nothing.
                for(int count = 0;count < props[i].count;count ++)
                {
					GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)props[i].type, 1, false, ClothInfo.newCloth((int)type).property);
                }
            }
            else
            {
				GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)props[i].type, props[i].count, false);
                // If no pet is equipped and the item is in group 7, it is equipped automatically
                // and max energy is recomputed.
                if(DataManager.playerData.petType==GoodsType.NONE && PropTool.getGoodSameType(props[i].type)==7)
                {
                    GameLogic.instance.dataManager.UpdatePlayerEquipment((GoodsType)props[i].type);
                    EnergySystem.refreshMaxEnerty();
                }
                BrodcastUIMaterialChangeNewSign(props[i].type,props[i].count);
            }
            
        }
		GameLogic.instance.dataManager.UpdatePlayerInfo(false);
    }

    static void ChangeEnergy(int count,int type)
    {
        EnergySystem.changePower(count);
        HMessage.BroadcastMessage("update_UI_data", GetBrodcastDataGoodsType(type));
    }

    /// <summary>
    /// Only gains are announced. Negative counts return early, but zero still goes through.
    /// </summary>
    static void BrodcastUIMaterialChangeNewSign(int type,int count)
    {
        if(count < 0)
        {
            return;
        }

        // Group 47 materials are always announced. Type 4400 is announced only until OtherInfo
        // slot 0 is set, which NewSignClothesComposeFinish does.
        if(PropTool.getPropSameType(type)==47)
        {
            HMessage.BroadcastMessage("material_num_changed", GetBrodcastDataGoodsType(type));
        }
        else if (type == 4400)
        {
            if (!OtherInfo.GetValue(0))
            {
                HMessage.BroadcastMessage("material_num_changed", GetBrodcastDataGoodsType(type));     
            }       
        }
    }

    void NewSignClothesComposeFinish(JsonData parameters)
    {
		OtherInfo.SetValue (0, 1);
        GameLogic.instance.dataManager.UpdatePlayerInfo(false);
    }

    /// <summary>
    /// Validates a batch without changing anything and throws the first error found. When needNet
    /// is set, the network check comes first.
    /// </summary>
    void CheckUpdatePlayerInfoError(PropInfo[] props, bool isBuy = false,bool needNet=false)
    {
        int errorId = 0;
        if (needNet && !ServerManager.isNet)
        {
            throw new BussinessException(ErrorCode.network_connect_faile, null);
        }
        for (int i = 0; i < props.Length; i++)
        {
            GoodsType type = (GoodsType)props[i].type;
            if (type == GoodsType.HAPPY_COIN)
            {
                // A coin change fails if it would leave a negative balance. Gold 15 with a delta
                // of -20 gives -5, so 1057 is thrown. Silver uses 1056.
                if (DataManager.playerData.goldCoinCount + props[i].count < 0)
                {
                    errorId = 1057;
                    break;
                }
                else
                    continue;
            }
            else if(type == GoodsType.SILVER_COIN)
            {
                if (DataManager.playerData.silverCoinCount + props[i].count < 0)
                {
                    errorId = 1056;
                    break;
                }
                else
                    continue;
            }
            else if(type == GoodsType.POWER)
            {
                break;
            }

            // For purchases, non-coin items are not checked. Otherwise the item must be owned
            // under that type and property (else 1059), and FixCount minus count must stay at or
            // above zero. FixCount 2 with count 3 gives 1058.
            if (!isBuy)
            {
                if (DataManagerTool.CheckOwnPropContain(type, props[i].property))
                {
                    if (DataManagerTool.GetOwnProp(type, props[i].property).FixCount - props[i].count < 0)
                    {
                        errorId = 1058;
                        break;
                    }
                    else
                        continue;
                }
                else
                {
                    errorId = 1059;
                    break;
                }
            }
        }
        if (errorId != 0)
            throw new BussinessException(errorId, null);
    }

    /// <summary>
    /// Builds the {"goodsType": type} payload shared by several broadcasts.
    /// </summary>
    public static JsonData GetBrodcastDataGoodsType(int type)
    {
        JsonData data = new JsonData();
        data["goodsType"] = type;
        return data;
    }

    /// <summary>
    /// 通知五行道具是否被使用
    /// </summary>
    /// <param name="isNotify"></param>
    public static void NotifyUseProp(bool isNotify)
    {
        JsonData data = new JsonData();
        // The flag is sent as 1 or 0 under "state".
        data["state"] = (isNotify ? 1 : 0);
        HMessage.BroadcastMessage("notify_use_prop", data);
    }

    void NotifyUsePropDone(JsonData parameters)
    {
        GameLogic.instance.ReSetOpenBoxTime();
    }
    /// <summary>
    /// 通知地雷和金箍bar切换
    /// </summary>
    public static void NotifyMineSpearChange()
    {
        HMessage.BroadcastMessage("mine_or_spear_change", null);
    }
    /// <summary>
    /// 通知购买
    /// </summary>
    /// <param name="type"></param>
    public static void NotifyBuyGoods(int type)
    {
        JsonData data = new JsonData();
        data["goodsType"] = type;
        HMessage.BroadcastMessage("notify_buy_goods", data);
    }

    public static void NotifySignChange()
    {
        HMessage.BroadcastMessage("sign_change", null);
    }
    /// <summary>
    /// 通知UI下载资源
    /// </summary>
    /// <param name="process"></param>
    public static void NotifyDownAssetsProcess(int process)
    {
        JsonData data = new JsonData();
        data["process"] = process;
        HMessage.BroadcastMessage("update_process", data);
    }

    /// <summary>
    /// 通知界面武器降级，播放降级动画
    /// </summary>
    /// <param name="point"></param>
    public static void NotifyWeaponLevelLower(Point point)
    {
        JsonData data = new JsonData();
        // The grid point is turned into an allGoods index, and that object's world position into
        // pixels, truncated to ints.
        int positionX = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).x;
        int positionY = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(point)].transform.position).y;
        data["positionX"] = positionX;
        data["positionY"] = positionY;
        HMessage.BroadcastMessage("UI_LEVELUUP_WEAPON", data);
    }


    /// <summary>
    /// A FIFO queue of monster signs. At most one is shown per call, and the queue is held while
    /// the game is paused.
    /// </summary>
    private static List<int> monsterSigns = new List<int>();
    /// <summary>
    /// Always queues the type. If the game is running, the oldest queued sign is shown at once; it
    /// need not be the one just added.
    /// </summary>
    public static void BrodcastAppearMonsterSignWindow(int type)
    {
        monsterSigns.Add(type);
        if(!GameLogic.instance.isStop)
        {
            BrodcastAppearMonsterSignWindow();
        }
    }

    /// <summary>
    /// Pops and broadcasts the head of the queue and returns whether anything was sent.
    /// ClosePopWindow uses the result to decide whether to unpause.
    /// </summary>
    private static bool BrodcastAppearMonsterSignWindow()
    {
        if(monsterSigns.Count>0)
        {
            HMessage.BroadcastMessage("monster_sign", GetBrodcastDataGoodsType(monsterSigns[0]));
            monsterSigns.RemoveAt(0);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Holds the pending purchase between ReCharge and SDKPayCallBack. A second ReCharge before the
    /// callback replaces it.
    /// </summary>
    static RechargeRMBInfo rechargeRMBInfo;
    void ReCharge(JsonData parameters)
    {
        int type = int.Parse(parameters["type"].ToString());
        string otherInfo = parameters["other_info"].ToString();
        rechargeRMBInfo = RechargeData.GetRechargeInfo(type, otherInfo);
        // The recharge id is passed to the SDK as a string, along with rechargeOtherInfo.
        SDKServices.instance.SDKPay(rechargeRMBInfo.id + string.Empty, rechargeRMBInfo.rechargeOtherInfo);
    }
    public void SDKPayCallBack(JsonData parameters)
    {
        int state = int.Parse(parameters["state"].ToString());
        HandleRechargeDone(rechargeRMBInfo, state);
    }
    void HandleRechargeDone(RechargeRMBInfo rechargeRMBInfo,int state)
    {
        // State 0 is treated as success. Only then is operation "8" logged, the goods granted and
        // the server synced. The UI is told the result in every case.
        if(state==0)
        {
            GameLogic.instance.dataManager.InsertOperation(8.ToString(), MagicTool.GetCurrentTime(false) + "," + rechargeRMBInfo.id + "," + 1+","+((int)Launcher.PUBLISH_PLATFORM));
            switch ((RechargeType)rechargeRMBInfo.type)
            {
                case RechargeType.BUY_GOLD_COIN:
                    // The first gold purchase sets OtherInfo slot 1 and broadcasts
                    // "first_recharge_done" before the coins are added.
                    if(rechargeRMBInfo.isFirst)
                    {
                        OtherInfo.SetValue(1,1);
                        HMessage.BroadcastMessage("first_recharge_done", null);
                    }
                    UpdataProp(new PropInfo[]{new PropInfo(9001, rechargeRMBInfo.count)});
                    break;
                case RechargeType.ENERGY_BOTTLE_1:
                    // Grants one item 4600 and logs it as a type "3" operation, the same record
                    // BuyShop writes.
                    int type = 4600;
                    GameLogic.instance.dataManager.InsertOperation(3.ToString(), MagicTool.GetCurrentTime(false) + "," + type + "," + 1);
                    UpdataProp(new PropInfo[]{new PropInfo(type, 1)});
                    break;
                case RechargeType.UNLOCK_CHECKPOINT:
                    // otherInfo[0] is the scene and otherInfo[1] the level to unlock.
                    DataManager.instance.UnLockLevel((SceneType)rechargeRMBInfo.otherInfo[0], rechargeRMBInfo.otherInfo[1]);
                    break;
                case RechargeType.UNLOCK_SCENE:
                    DataManager.instance.UnlocckAllScene(rechargeRMBInfo.otherInfo[0]);
                    break;
            }
            StartCoroutine(ServerManager.instance.SyncServerData());
        }
        NotifyRechargeDone(state, rechargeRMBInfo);
    }

    void NotifyRechargeDone(int state,RechargeRMBInfo rechargeRMBInfo)
    {
        JsonData data = new JsonData();
        data["state"] = state;
        data["type"] = rechargeRMBInfo.type;
        data["other_info"] = rechargeRMBInfo.rechargeOtherInfo;
        // The result goes out under "data_is_ready" with state, type and other_info.
        HMessage.BroadcastMessage("data_is_ready",data);
    }

    void StartUpdate(JsonData parameters)
    {
        // Runs the asset update as a coroutine owned by this component.
        StartCoroutine(AssetsUpdate.instance.UpdateAssets());
    }

    /// <summary>
    /// The running silver refund balance for temporary purchases. It is set to zero by InitGame and
    /// by a full cancel.
    /// </summary>
    int tempBuySilverCoin = 0;

}
