/*
 * Offers one prop to the player when play stops, such as the sandglass or the life bottle. If the
 * player owns the prop, the use button is shown, otherwise the buy button. Using it broadcasts
 * "use_dead_prop" and closes through base.close, so no failure is sent. Closing the panel any
 * other way broadcasts "game_faile" for these two props. A successful buy goes straight on to use.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class DeadPanelHandler : UIHandler
{
    public GameObject useBtn;
    public GameObject buyBtn;
    public GameObject UseBtnPanel;
    public GameObject BuyBtnPanel;
    public UISprite coinIcon;
    public UISprite title;
    public UILabel name;
    public UILabel desc;
    public UILabel price;
    public UILabel propertyName;
    public PropItemHandler propItem;
    private int propId;

    public void initData(int propId)
    {
        WindowManager.instance.DestoryWindow(WindowType.backGame);//游戏置暂停，所以后退弹出界面要关闭
        this.propId = propId;
        UIEventListener.Get(useBtn).onClick = use;
        UIEventListener.Get(buyBtn).onClick = buy;
        name.text = PropConstants.MAP[propId].name;
        desc.text = PropConstants.MAP[propId].desc;
        propertyName.text = LanguageResources.get("PROPERTY_NAME_LABEL");

        ShopPropInfo shopInfo = ShopConstants.getShopInfo(propId);
        this.price.text = shopInfo.price + "";
        coinIcon.spriteName = PropTool.getCoinUrl((int)shopInfo.resourceType);
        bool hasProp = PropTool.getPropNum(propId) > 0;
        UseBtnPanel.SetActive(hasProp);
        BuyBtnPanel.SetActive(!hasProp);
        // Prop ids other than these two keep the title sprite as it is.
        if (propId == (int)GoodsType.PROP_SANDGLASS)
        {
            title.spriteName = "AddtimeWord";
        }
        else if (propId == (int)GoodsType.PROP_LIFEBOTTLE)
        {
            title.spriteName = "RelifeWord";
        }
        propItem.initData(shopInfo);
    }

    public void use(GameObject o)
    {
        // The button is disabled right away so one press uses one prop.
        if (o.GetComponent<ButtonClick>().isEnabled)
        {
            UITool.setEnable(o.transform,false);
            JsonData ab = new JsonData();
            ab["id"] = propId;
            HMessage.BroadcastMessage("use_dead_prop", ab);
            WindowManager.instance.StartCoroutine(showEffect());
        }
    }
    private IEnumerator showEffect()
    {
        SceneForUiHandler handler = WindowManager.instance.currentWindows[WindowType.senceBottom].GetComponent<SceneForUiHandler>();
        // Every prop except the life bottle has its icon animated into the scene bottom window
        // before the panel closes.
        if (propId != (int)GoodsType.PROP_LIFEBOTTLE)
        {
            yield return WindowManager.instance.StartCoroutine(handler.AddProp(propItem.transform.FindChild("Icon"), (GoodsType)propId, false));
        }
        // Calls base.close and not this.close, so using a prop doesn't broadcast "game_faile".
        base.close();
    }
    public void buy(GameObject o)
    {
        // PropTool.buy returns false when the purchase fails, which here plays a payment voice
        // line that depends on the main character.
        if (PropTool.buy(ShopConstants.getShopInfo(this.propId), 1))
        {
            if (PropTool.getPropNum(propId) > 0)
            {
                UITool.setEnable(o.transform, false);
                // Passes useBtn and not the buy button, so use checks the use button's enabled
                // state.
                this.use(useBtn);
            }
        }
        else
        {
            if (DataManager.playerData.mainRoleType == GoodsType.ROLE_BOY)
            {
                SoundManager.PlayOneShotSound(AudioType._男付费, 1);
            }
            else
            {
                SoundManager.PlayOneShotSound(AudioType._女付费, 1);
            }
        }
    }
    public override void close()
    {
        base.close();
        // Closing without using the sandglass or the life bottle means the game is lost.
        if (propId == (int)GoodsType.PROP_SANDGLASS || propId == (int)GoodsType.PROP_LIFEBOTTLE)
        {
            HMessage.BroadcastMessage("game_faile", null);
        }
    }
}
