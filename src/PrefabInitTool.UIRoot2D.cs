/*
 * Turns a newly built 2D UI root into a working NGUI hierarchy. It reaches each child purely by
 * position, adds components to it and fills those components with assets that AssetsData looks up
 * by name. It expects this layout: root child 0 is the camera and camera child 0 is the anchor.
 * Anchor children 0 to 3 are the clip panel, background shade, clipped window and public shade,
 * and child 0 of the public shade is the shade sprite. Every component is added before any field
 * is set, because the shade, window manager and sound manager steps write into objects created
 * earlier in the same call.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class PrefabInitTool
{
    /// <summary>
    /// Meant to run once per hierarchy, because AddComponent attaches a new instance on every call.
    /// A second call on the same object leaves duplicate UICamera, WindowManager, SoundManager,
    /// ClipShader, UIPanel and UISprite components. Reordering children in the prefab silently
    /// changes which object gets each component, and an index past the child count makes GetChild
    /// fail.
    /// </summary>
    private static void initUIRoot2D(GameObject uIRoot2D) {
        UIRoot uiRoot = uIRoot2D.GetComponent<UIRoot>();
        UIPanel uiPanel = uIRoot2D.GetComponent<UIPanel>();
        //UICamera related
        GameObject uiCamera = uIRoot2D.transform.GetChild(0).gameObject;
        // The camera script is created here rather than read from the prefab, and its multi-touch
        // flag is switched off as the last step of the method.
        UICamera uiCameraScript = uiCamera.AddComponent<UICamera>();
        //anchor related
        GameObject anchor = uiCamera.transform.GetChild(0).gameObject;
        UIAnchor uIAnchor = anchor.GetComponent<UIAnchor>();
        //Manager
        WindowManager windowManager = anchor.AddComponent<WindowManager>(); 
        // Both managers sit on the anchor object, so they share its lifetime and active state with
        // the windows placed under it.
        SoundManager soundManager = anchor.AddComponent<SoundManager>(); 
        //clip panel
        GameObject clipPanel = anchor.transform.GetChild(0).gameObject;
        // The clip panel gets a fresh ClipShader whose three rectangles are reset a few steps
        // further down.
        ClipShader clipShader = clipPanel.AddComponent<ClipShader>();
        //bgShade
        GameObject bgShade = anchor.transform.GetChild(1).gameObject;
        //clippedWindow
        GameObject clippedWindow = anchor.transform.GetChild(2).gameObject;         
        //publicShade
        GameObject publicShade = anchor.transform.GetChild(3).gameObject;
        // The added UIPanel lets the alpha set below fade every widget under the public shade at
        // once.
        UIPanel publicShadeUIPanel = publicShade.AddComponent<UIPanel>();
        //shade only need clipShader
        GameObject shade = publicShade.transform.GetChild(0).gameObject;
        // The shade child gets a new UISprite, which is set up from the atlas and depth values
        // below.
        UISprite uiSprite = shade.AddComponent<UISprite>();
        
        //initshade
        clipShader.clipRect1 = new Rect(0,0,0,0);
        // Together with the line before and the line after, this starts all three rectangles at
        // position 0,0 with zero width and height.
        clipShader.clipRect2 = new Rect(0,0,0,0);
        clipShader.clipRect = new Rect(0,0,0,0);
        // NGUI draws a sprite by looking up this name inside the atlas assigned on the next line,
        // so the name has to exist in that atlas.
        uiSprite.spriteName = "PanelShade";
        // The atlas is resolved by asset name at setup time, so renaming the atlas asset breaks
        // the shade here.
        uiSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        // NGUI draws widgets of lower depth first, so -3 places the shade behind widgets of depth
        // 0 or more in the same panel.
        uiSprite.depth = -3;
        // A panel alpha of 0.8 draws everything under the public shade at 80% opacity.
        publicShadeUIPanel.alpha = 0.8f;

        //initWindowManager
        windowManager.activeItem = AssetsData.GetUIPrefab("ActiveItem");
        // WindowManager receives the same publicShade object whose panel and sprite were
        // configured above, not a separate one.
        windowManager.publicShade = publicShade;
        // Holds 37 prefabs in a fixed order. Any code that reads uiGameObjects by index sees this
        // order, and inserting an entry in the middle shifts every later index.
        windowManager.uiGameObjects  = new GameObject[]{
            AssetsData.GetUIPrefab("Login"),
            AssetsData.GetUIPrefab("GameUpdate"),
            AssetsData.GetUIPrefab("Shop"),
            AssetsData.GetUIPrefab("ShopBuy"),
            AssetsData.GetUIPrefab("SelectLevel"),
            AssetsData.GetUIPrefab("SenceBottom"),
            AssetsData.GetUIPrefab("SenceCheckPoint"),
            AssetsData.GetUIPrefab("PassPanel"),
            AssetsData.GetUIPrefab("SignDaily"),
            AssetsData.GetUIPrefab("SelectRole"),
            AssetsData.GetUIPrefab("Rank"),
            AssetsData.GetUIPrefab("RolePackage"),
            AssetsData.GetUIPrefab("GameSet"),
            AssetsData.GetUIPrefab("WattingPanel"),
            AssetsData.GetUIPrefab("PropBox"),
            AssetsData.GetUIPrefab("FirstGetPropPanel"),
            AssetsData.GetUIPrefab("EquipCompose"),
            AssetsData.GetUIPrefab("DeadPanel"),
            AssetsData.GetUIPrefab("RulePanel"),
            AssetsData.GetUIPrefab("BackGamePanel"),
            AssetsData.GetUIPrefab("ShopPackageBuy"),
            AssetsData.GetUIPrefab("AwardStar"),
            AssetsData.GetUIPrefab("RuleShowPanel"),
            AssetsData.GetUIPrefab("Tips"),
            AssetsData.GetUIPrefab("Finger"),
            AssetsData.GetUIPrefab("GuideTips"),
            AssetsData.GetUIPrefab("GuideShade"),
            AssetsData.GetUIPrefab("PowerNotEnough"),
            AssetsData.GetUIPrefab("WarningPanel"),
            AssetsData.GetUIPrefab("HelpPanel"),
            AssetsData.GetUIPrefab("TipsForSyncData"),
            AssetsData.GetUIPrefab("PropBoxTips"),
            AssetsData.GetUIPrefab("NewGuiedEffect"),
            AssetsData.GetUIPrefab("IntroMovie"),
            AssetsData.GetUIPrefab("PetPropBox"),
            AssetsData.GetUIPrefab("TELECRechargePanel"),
            AssetsData.GetUIPrefab("TELECRechargeOverPanel")
        };
        
        //initSoundManager
        soundManager.AllClips = new List<AudioClip>();
        // Each clip is looked up by asset name and appended in sequence, so a clip's index in
        // AllClips equals its position in this run of calls, starting at 0 here.
        soundManager.AllClips.Add(AssetsData.GetAudioSources("amazing"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("Bonestime"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("excellent"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("unbelievable"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_主题翻页"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_功能界面弹出音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_合成界面衣服放置音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_女付费"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_女合成成功"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_开心锤子主界面"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_提示窗口弹出音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_点击按钮短音"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_用精力"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_男付费"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_男合成成功"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_选女角色"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_选男角色"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_金币栏加金币"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("_锻造"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("云雾发射器吐云音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("倒计时数字最后5秒数字跳转音"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("兔子"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("南瓜头行走"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("喝复活药水"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女下一关"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女失败"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女敲箱子"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女枪刺"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女死亡"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女生点击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女落地"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女角色胜利"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女走"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女起跳"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女高兴"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("女高兴1"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("小狗"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("开心锤子乡村田园"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("开心锤子幽暗地牢"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("开心锤子荒凉沙漠"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("开锁"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("弓拉开"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("弓箭射出去"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("弩射出去"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("弩拉弓"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("强盗死亡"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("挥锤攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("捡取金币"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("捡物品"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("掉落武器声音"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("掉落金币声音"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("放置铁箱"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("枪攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("标记箱子"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("泥巴怪攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("泥巴怪死亡"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("涨分数"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("游戏开始时角色出现特效音"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("爆炸"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("狐狸"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("猪"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男下一关"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男失败"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男敲箱子"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男枪刺"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男死亡"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男死亡倒地"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男生点击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男落地"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男走"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男起跳"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男高兴"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("男高兴1"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("盾装备身上"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("稻草人攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("箱子爆开音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("箱子连爆音效"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("蝎子攻击"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("角色重生"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("锤固定障碍物木头"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("锤固定障碍物石头"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("青蛙"));
        soundManager.AllClips.Add(AssetsData.GetAudioSources("青蛙落水"));
        // Closes the list with a null entry, giving 85 entries: the 84 named clips followed by
        // null.
        soundManager.AllClips.Add(null);

        //other init
        uiCameraScript.allowMultiTouch = false;
    }
}
