/*
 * Drives one scene card in the scene selection list. initData picks the locked or unlocked look
 * and caches whether the scene was open. refresh later compares that cached value with
 * senceInfo.isOpen() to detect a new unlock, and on that transition only it plays the unlock
 * animation. Asset and sprite names come from senceType + 1, so type 0 maps to "Map1_on",
 * "Map1_off" and "sence1". A separate method hides the star count while the checkpoint window is
 * open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class SenceItemHandler : MonoBehaviour
{
    public SenceInfo senceInfo;

    /// <summary>
    /// Open state as of the last initData or refresh; it lets refresh play the unlock effect only
    /// once per unlock.
    /// </summary>
    bool isOpen;

    public void initData(SenceInfo senceInfo)
    {
        this.senceInfo = senceInfo;

        // A null senceInfo marks a slot that is not available yet. Only the background changes to
        // "Map_Soon", and refresh must not be called on it, because refresh dereferences
        // senceInfo.
        if (senceInfo != null)
        {
            this.isOpen = senceInfo.isOpen();

            // Goods action states numbered 0 to 22 without gaps, covering birth, idle stands,
            // combat, marking, pickup and entering or leaving holes.
            if (!isOpen)
            {
                //锁定的界面
                transform.FindChild("BackGroud").FindChild("3").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Map" + (senceInfo.senceType + 1) + "_off");
                // Whether the previous scene is done decides the text: the star requirement, such
                // as NEED_STAR with openNeedStar, or the "finish the last scene" message.
                if (SelectLevelHandler.canOpen(senceInfo.senceType))
                {
                    transform.FindChild("NeedStar").GetComponent<UILabel>().text = LanguageResources.get("NEED_STAR", senceInfo.openNeedStar + string.Empty);
                }
                else {
                    transform.FindChild("NeedStar").GetComponent<UILabel>().text = LanguageResources.get("HAVE_NO_FINISH_LASTSCENE");
                }

                transform.FindChild("Lock").gameObject.SetActive(true);
            }
            else
            {
                //开启状态
                transform.FindChild("BackGroud").FindChild("3").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Map" + (senceInfo.senceType + 1) + "_on");

                transform.FindChild("Lock").gameObject.SetActive(false);
            }

            // Shows earned stars against the total, for example "12/30".
            transform.FindChild("Value").GetComponent<UILabel>().text = senceInfo.getStarCount() + "/" + senceInfo.totalStarCount;

            transform.FindChild("Title").GetComponent<UISprite>().spriteName = "sence" + (senceInfo.senceType + 1);
        }
        else
        {

            transform.FindChild("BackGroud").FindChild("3").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Map_Soon");

        }
    }

    //刷新界面
    public void refresh()
    {

        transform.FindChild("Value").GetComponent<UILabel>().text = senceInfo.getStarCount() + "/" + senceInfo.totalStarCount;

        // Fires only on a locked-to-open change. isOpen is set first, so a later refresh won't
        // play the effect again.
        if (!isOpen && senceInfo.isOpen())
        {
            //解锁动画
            isOpen = true;
            transform.FindChild("Lock").GetComponent<RockWaveAnimation>().stopRock();
            // The coroutine runs on WindowManager's instance, not on this card.
            WindowManager.instance.StartCoroutine(showOpenEffect());
            transform.FindChild("Lock").gameObject.SetActive(false);

        }

        // The need-star text is updated on every refresh, even when the scene is already open.
        if (SelectLevelHandler.canOpen(senceInfo.senceType))
        {
            transform.FindChild("NeedStar").GetComponent<UILabel>().text = LanguageResources.get("NEED_STAR", senceInfo.openNeedStar + string.Empty);
        }
        else
        {
            transform.FindChild("NeedStar").GetComponent<UILabel>().text = LanguageResources.get("HAVE_NO_FINISH_LASTSCENE");
        }
    }

    //解锁动画
    public IEnumerator showOpenEffect()
    {
        // Fades NeedStar out without waiting, while the next line waits for the background
        // fade-out to finish.
        TAnimationTool.HideObjectWithAlpha(transform.FindChild("NeedStar").gameObject, 0.5f);
        yield return WindowManager.instance.StartCoroutine(
        TAnimationTool.YieldHideObjectWithAlpha(transform.FindChild("BackGroud").FindChild("3").gameObject, 0.5f));
        // Swaps in the unlocked texture while the background is hidden, then fades it and the star
        // value back in.
        transform.FindChild("BackGroud").FindChild("3").GetComponent<UITexture>().mainTexture = AssetsData.GetTexture("Map" + (senceInfo.senceType + 1) + "_on");

        TAnimationTool.ShowObjectWithAlpha(transform.FindChild("Value").gameObject, 0.5f);
        TAnimationTool.ShowObjectWithAlpha(transform.FindChild("BackGroud").FindChild("3").gameObject, 0.5f);
    }

    //当玩家打开关卡界面或者关闭关卡界面时选择解锁和没解锁的动画要调用，刷新
    public void refreshWhenOpenOrCloseCheckPointPanel()
    {
        // Hides StarIcon and Value while the checkpoint window is open, and shows them again once
        // it is closed.
        bool isOpenCheckPanel = WindowManager.instance.currentWindows.ContainsKey(WindowType.checkPoint);

        transform.FindChild("StarIcon").gameObject.SetActive(!isOpenCheckPanel);
        transform.FindChild("Value").gameObject.SetActive(!isOpenCheckPanel);

    }


}
