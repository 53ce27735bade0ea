/*
 * Purchase dialog for a single shop prop with a quantity picker. initData shows the prop, price,
 * description and extra properties, and sets maxNum by one of three rules: pets cap at 1, limited
 * items cap at the remaining daily allowance, and all others cap at 99. The plus and minus buttons
 * step the quantity, which is stored as text in buyNum, and recompute totalPrice. buy parses that
 * text and charges through PropTool. On success it refreshes open windows and plays a fly-in
 * effect before closing.
 */
using UnityEngine;
using System.Collections;

public class BuyPropHandler : UIHandler
{

    public GameObject buyBtn;
    public GameObject buyBtnLabel;
    public GameObject addBtn;
    public GameObject reduceBtn;
    public UILabel buyNum;
    public UILabel totalPrice;
    public UILabel properties;
    public PropItemHandler propItem;
    public GameObject box;

    private ShopPropInfo info;
    private const int MIN_BUY_NUM = 1;
    private const int MAX_BUY_NUM = 99;
    private int maxNum;

    /// <summary>
    /// Windows whose contents may change after a purchase. Each one that is currently open gets
    /// customRefresh in showBuyEffect.
    /// </summary>
    private static WindowType[] list = new WindowType[] {
        WindowType.compose,
        WindowType.shop,
        WindowType.role ,
        WindowType.powerNotEnough
        ,WindowType.senceBottom
    };

    #region mono implement
    protected override void init()
    {
        

        UIEventListener.Get(buyBtn).onClick =buy;
        UIEventListener.Get(addBtn).onClick = addBuyNum;
        UIEventListener.Get(reduceBtn).onClick = reduceBuyNum;
    }

    #endregion 

    //正常初始化函数
    public void initData(ShopPropInfo info,int num = 1)
    {
        this.info = info;

        propItem.initData(PropTool.changeMaterail((PropInfo)info));


        transform.FindChild("BuyBtn").FindChild("CoinIcon").GetComponent<UISprite>().spriteName = PropTool.getCoinUrl((int)info.resourceType);
        transform.FindChild("PropName").GetComponent<UILabel>().text = PropTool.getGoodName(info.type);
        buyNum.text = num + "";
        // The total is quantity times unit price; for example, num 3 at price 20 shows 60.
        totalPrice.text = "" + num * info.price;
        transform.FindChild("PropDesc").GetComponent<UILabel>().text = PropTool.getGoodDesc(info.type);

        if (PropTool.getGoodSameType(info.type) == (int)GoodsSameType.PET)
        {
            properties.text = PropTool.getPetProperty(info.type, "    ");
        }
        else if (PropTool.getPropSameType(info.type) == PropTool.STONE)
        {
            // For stones, otherInfo in the prop table is parsed as another goods type id, and that
            // type's name is shown with x1.
            properties.text = PropTool.getGoodName(int.Parse(PropConstants.MAP[info.type].otherInfo))+" x1";
        }



        if (PropTool.getGoodSameType(info.type) == (int)GoodsSameType.PET)
        {
            transform.FindChild("BuyNumLimit").gameObject.SetActive(false);
            maxNum = 1;
            // An owned pet keeps maxNum at 1 but sets the shown quantity to 0, so buy does nothing
            // while the label reads 0.
            if (PropTool.hasPet(info.type))
            {
                buyNum.text = 0 + "";
                transform.FindChild("TodayCanBuyNum").gameObject.SetActive(true);
                transform.FindChild("TodayCanBuyNum").GetComponent<UILabel>().text = LanguageResources.get("HAS_PET_ALREADY");
                UITool.setUnSelectedPngName(buyBtn.transform);
                UITool.setUnSelectedPngName(buyBtnLabel.transform);
            }
            else
            {
                transform.FindChild("TodayCanBuyNum").gameObject.SetActive(false);
            }
        }
        else if (info.buyNumLimit > 0)
        {
            transform.FindChild("BuyNumLimit").gameObject.SetActive(true);
            transform.FindChild("BuyNumLimit").GetComponent<UILabel>().text = LanguageResources.get("SHOP_BUYLIMIT",new string[] { info.buyNumLimit+""});

            // The remaining count is the limit minus today's purchases. For example, a limit of 5
            // with 2 bought gives maxNum 3 and shows 3 left.
            int todayBuyTime = PropTool.getTodayBuyTime(info);

            if (todayBuyTime > 0)
            {
                transform.FindChild("TodayCanBuyNum").gameObject.SetActive(true);
                transform.FindChild("TodayCanBuyNum").GetComponent<UILabel>().text = LanguageResources.get("SHOP_TODAY_CANBUYNUM", new string[] { (info.buyNumLimit - todayBuyTime) + "" });
            }
            else
            {
                transform.FindChild("TodayCanBuyNum").gameObject.SetActive(false);
            }

         

            maxNum = info.buyNumLimit - todayBuyTime;
            // When the daily limit is used up, the quantity shows 0 and the button sprites switch
            // to their unselected look, so buy returns without charging.
            if(maxNum == 0)
            {
                buyNum.text = 0 + "";
                UITool.setUnSelectedPngName(buyBtn.transform);
                UITool.setUnSelectedPngName(buyBtnLabel.transform);
            }

        }
        else
        {
            transform.FindChild("BuyNumLimit").gameObject.SetActive(false);
            transform.FindChild("TodayCanBuyNum").gameObject.SetActive(false);

            maxNum = MAX_BUY_NUM;
        }

    }

    private void buy(GameObject o)
    {
        // The quantity is read back from the label text, which is the only place the current count
        // is stored.
        int num = int.Parse(buyNum.text);
        if (num == 0) {
            return;
        }
        if (PropTool.buy(info, num))
        {
            buyBtn.GetComponent<ButtonClick>().setEnabled(false);
            WindowManager.instance.StartCoroutine(showBuyEffect());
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

    IEnumerator showBuyEffect()
    {
        for (int i = 0; i < list.Length; i++)
        {
            if (WindowManager.instance.currentWindows.ContainsKey(list[i]))
            {
                WindowManager.instance.currentWindows[list[i]].GetComponent<UIHandler>().customRefresh();
            }
        }



        // If the scene bottom bar is open, the icon flies through that bar's AddProp. Otherwise
        // UITool's generic animation runs from the icon's position. In both cases close waits for
        // the animation to finish.
        if (WindowManager.instance.currentWindows.ContainsKey(WindowType.senceBottom))
        {
            SceneForUiHandler handler = WindowManager.instance.currentWindows[WindowType.senceBottom].GetComponent<SceneForUiHandler>();
            yield return WindowManager.instance.StartCoroutine(handler.AddProp(propItem.transform.FindChild("Icon"), (GoodsType)propItem.info.type, false));
        }
        else
        {
            yield return WindowManager.instance.StartCoroutine(UITool.AddProp(UITool.getPosition(propItem.icon.transform), propItem.info.type, 0.5f, 0.5f, 30));
        }

        
        close();
    }


    private void addBuyNum(GameObject o)
    {
        int num = int.Parse(buyNum.text);

        // Plus stops at maxNum, so with maxNum 3 repeated clicks give 1, 2, 3, 3.
        if (num < maxNum)
        {
            num++;
        }

        buyNum.text = "" + num;
        totalPrice.text = "" + ( num * info.price);
    }

    private void reduceBuyNum(GameObject o)
    {

        int num = int.Parse(buyNum.text);

        // Minus stops at 1. A label showing 0 stays at 0, because 0 is not above 1.
        if (num > 1)
        {
            num--;
        }

        buyNum.text = "" + num;
        totalPrice.text = "" + (num * info.price);
    }



}
