/*
 * Turns an existing panel hierarchy into a rule display by adding NGUI widgets to children picked
 * by fixed index, then filling them with textures, shaders, atlases, a font, positions and depths
 * from AssetsData. A RuleShowPanelHandler is attached first and is given its window type, UI level
 * and right panel reference only after every widget is set. The panel's child order is a hard
 * requirement: a missing index makes GetChild throw, and a reordered hierarchy puts widgets on the
 * wrong nodes.
 */
using UnityEngine;
using LitJson;
using Mono.Data.Sqlite;

/// <summary>
/// 预制初始化参数工具
/// </summary>
public partial class PrefabInitTool {
    /// <summary>
    /// 初始化规则展示面板
    /// </summary>
    private static void initRuleShowPanel(GameObject ruleShowPanel) {
        // The handler is added up front, but its fields are assigned at the end, after all widgets
        // exist.
        RuleShowPanelHandler handler = ruleShowPanel.AddComponent<RuleShowPanelHandler>();

        // The panel's children are read by position, not by name: 0 is the left frame group, 1 the
        // title, and 2 the right panel.
        GameObject leftPanel = ruleShowPanel.transform.GetChild(0).gameObject;
        GameObject leftFrameUp = leftPanel.transform.GetChild(0).gameObject;
        UITexture leftFrameUpTexture = leftFrameUp.AddComponent<UITexture>();
        GameObject leftFrameDown = leftPanel.transform.GetChild(1).gameObject;
        UITexture leftFrameDownTexture = leftFrameDown.AddComponent<UITexture>();
        GameObject leftFrameFlower = leftPanel.transform.GetChild(2).gameObject;
        UITexture leftFrameFlowerTexture = leftFrameFlower.AddComponent<UITexture>();

        GameObject title = ruleShowPanel.transform.GetChild(1).gameObject;
        UISprite titleSprite = title.AddComponent<UISprite>();

        // The right panel's children are also read by position: 0 is the title label, then three
        // rows holding one, two and three sprites.
        GameObject rightPanel = ruleShowPanel.transform.GetChild(2).gameObject;
        GameObject rightTitle = rightPanel.transform.GetChild(0).gameObject;
        UILabel rightTitleLabel = rightTitle.AddComponent<UILabel>();
        GameObject starLevel = rightPanel.transform.GetChild(1).gameObject;
        GameObject goldB = starLevel.transform.GetChild(0).gameObject;
        UISprite goldBSprite = goldB.AddComponent<UISprite>();
        GameObject sliverA = rightPanel.transform.GetChild(2).gameObject;
        GameObject sliverS = sliverA.transform.GetChild(0).gameObject;
        UISprite sliverSSprite = sliverS.AddComponent<UISprite>();
        GameObject sliverSS = sliverA.transform.GetChild(1).gameObject;
        UISprite sliverSSSprite = sliverSS.AddComponent<UISprite>();
        GameObject bronzeC = rightPanel.transform.GetChild(3).gameObject;
        GameObject bronzeB = bronzeC.transform.GetChild(0).gameObject;
        UISprite bronzeBSprite = bronzeB.AddComponent<UISprite>();
        GameObject bronzeA = bronzeC.transform.GetChild(1).gameObject;
        UISprite bronzeASprite = bronzeA.AddComponent<UISprite>();
        GameObject bronzeS = bronzeC.transform.GetChild(2).gameObject;
        UISprite bronzeSSprite = bronzeS.AddComponent<UISprite>();

        //left
        leftFrameUpTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_01");
        leftFrameUpTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        // With a TopLeft pivot, localPosition is the texture's top-left corner, so the three left
        // pieces line up along x at 0, 47 and 983.
        leftFrameUpTexture.pivot = UIWidget.Pivot.TopLeft;
        leftFrameUp.transform.localPosition = new Vector3(0, 0, 0);

        leftFrameDownTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_02");
        leftFrameDownTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        leftFrameDownTexture.pivot = UIWidget.Pivot.TopLeft;
        leftFrameDown.transform.localPosition = new Vector3(47, 0, 0);

        leftFrameFlowerTexture.mainTexture = AssetsData.GetTexture("CheckPoint_BackFrame_03");
        leftFrameFlowerTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
        leftFrameFlowerTexture.pivot = UIWidget.Pivot.TopLeft;
        leftFrameFlower.transform.localPosition = new Vector3(983, 0, 0);

        //title
        titleSprite.spriteName = "TargetPanelTitle";
        titleSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
        // Depth 1 places the title above widgets left at the default depth.
        titleSprite.depth = 1;

        //right
        rightTitleLabel.font = AssetsData.GetFontObject("W7_0");
        // Opaque black text, drawn at depth 2.
        rightTitleLabel.color = new Color(0, 0, 0, 1);
        rightTitleLabel.depth = 2;

        // All three sprites in the two upper rows use the same sprite name and depth 8, which
        // keeps them above the title and label.
        sliverSSprite.spriteName = "condition5_on";
        sliverSSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        sliverSSprite.depth = 8;

        sliverSSSprite.spriteName = "condition5_on";
        sliverSSSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        sliverSSSprite.depth = 8;

        goldBSprite.spriteName = "condition5_on";
        goldBSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        goldBSprite.depth = 8;

        // The three sprites in the lower row share a second sprite name, also at depth 8.
        bronzeBSprite.spriteName = "condition3_3001_on";
        bronzeBSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        bronzeBSprite.depth = 8;

        bronzeASprite.spriteName = "condition3_3001_on";
        bronzeASprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        bronzeASprite.depth = 8;

        bronzeSSprite.spriteName = "condition3_3001_on";
        bronzeSSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
        bronzeSSprite.depth = 8;

        handler.type = WindowType.ruleShow;
        handler.level = UILevel.UI_DIALOG;
        // The handler keeps the right panel's transform, which is the parent of the label and
        // sprite rows set up above.
        handler.RulePanel = rightPanel.transform;
    }
}
