/*
 * Attaches a UIAtlas component to a caller-supplied GameObject and fills it with a fixed table of
 * named rectangular regions on the material fetched under the key "Atlas01". initAtlas01 creates
 * one UIAtlas.Sprite per dashed block. It sets the entry's name, its outer and inner rectangles,
 * its rotation flag and four padding ratios, then appends it to a local list. Only after the last
 * block is that list assigned to the atlas's spriteList, so the atlas receives the whole table at
 * once and in block order. Every value is a literal, and the GameObject is the only input.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AtlasInitTool  {

    /// <summary>
    /// Receives the object that will own the atlas and returns nothing; the component left on that
    /// object is the whole result. AddComponent runs with no test for an existing UIAtlas, and the
    /// very first statement dereferences the argument, so callers must pass a live GameObject.
    /// </summary>
    private static void initAtlas01(GameObject atlas01)
    {
        // The component exists from here on, but none of the entries built below reach it until
        // spriteList is assigned after the final block.
        UIAtlas atlasItem = atlas01.AddComponent<UIAtlas>();
        // The key is the literal "Atlas01" and the returned material is stored without any check.
        // Every rectangle in the table is a pixel region of that material's texture, so replacing
        // the material means re-measuring every entry.
        atlasItem.spriteMaterial = AssetsData.GetMaterial("Atlas01");
        // The list keeps insertion order, so spriteList ends up in exactly the order of the blocks
        // below. Moving a block changes its position in that list but no rectangle.
        List<UIAtlas.Sprite> atlasSpriteList = new List<UIAtlas.Sprite>();
        // One variable is reused for every entry, and each block starts with new UIAtlas.Sprite().
        // The list stores references, so a block without that line would rewrite the entry
        // appended just before it and then add the same object a second time.
        UIAtlas.Sprite sprite;
        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // Each padding value in this table is a ratio: a whole pixel count divided by the outer
        // width for left and right, or by the outer height for top and bottom. Here the size is
        // 109 by 58, giving 4/109 = 0.0367, 7/109 = 0.0642, 1/58 = 0.0172 and 2/58 = 0.0345.
        sprite.name = "GroupWord_off";
        // Rect takes x, y, width and height in that order. This region therefore spans x 895
        // through 1003 and y 160 through 217, each end being start plus size minus one.
        sprite.outer = new Rect(895f,160f,109f,58f);
        // inner repeats outer exactly, here and in every other block. No region in the table has
        // an inner rectangle that differs from its outer one.
        sprite.inner = new Rect(895f,160f,109f,58f);
        // rotated is false for this entry and for every other one, so each width and height is
        // stored as measured.
        sprite.rotated = false;
        // These ratios are tied to the 109-pixel width and 58-pixel height. Resizing the rectangle
        // without recomputing them changes the pixel counts they yield: 4/109 applied to a width
        // of 120 gives about 4.4, not 4.
        sprite.paddingLeft = 0.036697246f;
        sprite.paddingRight = 0.06422018f;
        sprite.paddingTop = 0.01724138f;
        sprite.paddingBottom = 0.03448276f;
        // Adding the padding pixels to the size gives 109 + 4 + 7 = 120 by 58 + 1 + 2 = 61.
        // GroupWord_on, both PropWord entries and both GoldCoinWord entries also total 120 by 61
        // once their own paddings are added, even though their stored sizes differ.
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // Group01 through Group04 share one row at y 854 with one-pixel gaps: Group01 spans x 1166
        // to 1293, Group03 1295 to 1422, Group04 1424 to 1550 and Group02 1552 to 1678.
        // Compose_off starts at 1680 and Compose_on at 1765, so resizing any of them means
        // checking its neighbours on that row.
        sprite.name = "Group04";
        sprite.outer = new Rect(1424f,854f,127f,45f);
        sprite.inner = new Rect(1424f,854f,127f,45f);
        sprite.rotated = false;
        // At 127 by 45 the ratios are 4/127 = 0.0315, 1/127 = 0.0079, 1/45 = 0.0222 and 2/45 =
        // 0.0444. Group02 repeats these four values because it has the same size.
        sprite.paddingLeft = 0.031496063f;
        sprite.paddingRight = 0.007874016f;
        sprite.paddingTop = 0.022222223f;
        sprite.paddingBottom = 0.044444446f;
        // Padded size is 127 + 4 + 1 = 132 wide and 45 + 1 + 2 = 48 high. Group01 and Group03 are
        // 128 wide with 3 and 1 pixels of side padding, which reaches the same 132 by 48.
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // sence1, sence3 and sence2 stack in the column at x 283: sence1 covers y 706 to 782,
        // sence3 y 784 to 861 and sence2 y 863 to 940. Each one starts one pixel below the
        // previous bottom edge.
        sprite.name = "sence3";
        sprite.outer = new Rect(283f,784f,296f,78f);
        sprite.inner = new Rect(283f,784f,296f,78f);
        sprite.rotated = false;
        // 2/296 = 0.00676 on the left and 2/78 = 0.0256 on top, with nothing right or bottom,
        // giving 298 by 80 overall. sence2 (298 by 78 with 2 pixels on top) and sence1 (297 by 77
        // with 1 left and 3 on top) both total 298 by 80 as well.
        sprite.paddingLeft = 0.006756757f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.025641026f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ClothBackGroud";
        sprite.outer = new Rect(430f,104f,142f,141f);
        sprite.inner = new Rect(430f,104f,142f,141f);
        sprite.rotated = false;
        // 1/142 on both sides and 1/141 on top and bottom, so one pixel on every edge. The two
        // floats differ only because the width and height differ by one, and the padded size is
        // 144 by 143.
        sprite.paddingLeft = 0.0070422534f;
        sprite.paddingRight = 0.0070422534f;
        sprite.paddingTop = 0.0070921984f;
        sprite.paddingBottom = 0.0070921984f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ThemeLock";
        sprite.outer = new Rect(1912f,1739f,132f,162f);
        sprite.inner = new Rect(1912f,1739f,132f,162f);
        sprite.rotated = false;
        // 4/132 = 0.0303 on each side and 4/162 = 0.0247 on top and bottom. Every edge has four
        // pixels, yet there are two different ratios because each edge divides by its own
        // dimension.
        sprite.paddingLeft = 0.030303031f;
        sprite.paddingRight = 0.030303031f;
        sprite.paddingTop = 0.024691358f;
        sprite.paddingBottom = 0.024691358f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RankingLine";
        // A 603 by 9 strip covering y 969 to 977. RankingSelectLine has the same size and x,
        // covers y 959 to 967, and leaves row 968 free between the two.
        sprite.outer = new Rect(1373f,969f,603f,9f);
        sprite.inner = new Rect(1373f,969f,603f,9f);
        sprite.rotated = false;
        // All four paddings are zero, so the padded size equals the stored 603 by 9. A zero ratio
        // yields zero pixels at any size, so entries like this can be resized without touching
        // their padding lines.
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Add";
        sprite.outer = new Rect(993f,782f,59f,59f);
        sprite.inner = new Rect(993f,782f,59f,59f);
        sprite.rotated = false;
        // 59 by 59 with 2/59 = 0.0339 on the left and top and 1/59 = 0.0169 on the right and
        // bottom. That gives 62 by 62 in total.
        sprite.paddingLeft = 0.033898305f;
        sprite.paddingRight = 0.016949153f;
        sprite.paddingTop = 0.033898305f;
        sprite.paddingBottom = 0.016949153f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "CoinBackground";
        sprite.outer = new Rect(1762f,1203f,272f,71f);
        sprite.inner = new Rect(1762f,1203f,272f,71f);
        sprite.rotated = false;
        // 3/272 = 0.0110 and 5/272 = 0.0184 across, nothing on top and 2/71 = 0.0282 below. The
        // padded size is therefore 280 by 73.
        sprite.paddingLeft = 0.011029412f;
        sprite.paddingRight = 0.018382354f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.028169014f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "sence2";
        sprite.outer = new Rect(283f,863f,298f,78f);
        sprite.inner = new Rect(283f,863f,298f,78f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.025641026f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "MissionIcon";
        sprite.outer = new Rect(152f,248f,128f,144f);
        sprite.inner = new Rect(152f,248f,128f,144f);
        sprite.rotated = false;
        // 1/128 = 0.0078125 on each side, zero on top and 2/144 = 0.0139 below. With a
        // power-of-two denominator, 1/128 is held exactly in a float, unlike most ratios here.
        sprite.paddingLeft = 0.0078125f;
        sprite.paddingRight = 0.0078125f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.013888889f;
        // Adding 1 + 1 across and 0 + 2 down gives 130 by 146. That is the stored size of
        // MissionIcon_Lock, ENTMissionIcon and ENTMissionIcon_Lock, none of which carry padding.
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ClothWord_on";
        // ClothWord_on, ClothWord_off, WeaponWord_on and WeaponWord_off all measure 44 by 82 and
        // share one padding set; only their positions differ. ClothWord_on and WeaponWord_on share
        // x 236, covering y 1452 to 1533 and 1535 to 1616.
        sprite.outer = new Rect(236f,1452f,44f,82f);
        sprite.inner = new Rect(236f,1452f,44f,82f);
        sprite.rotated = false;
        // 13/44 = 0.2955 and 9/44 = 0.2045 across, 34/82 = 0.4146 and 26/82 = 0.3171 down. Left
        // and right together come to 22 pixels against a 44-pixel width, and top and bottom to 60
        // against 82.
        sprite.paddingLeft = 0.29545453f;
        sprite.paddingRight = 0.20454545f;
        sprite.paddingTop = 0.41463414f;
        sprite.paddingBottom = 0.31707317f;
        // Padded size is 44 + 13 + 9 = 66 by 82 + 34 + 26 = 142. The three sibling entries copy
        // these four lines unchanged, which stays correct only while each keeps the 44 by 82 size.
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Shop";
        // Shop, Role and Ranking are all 151 wide and share 3/151 = 0.0199 and 5/151 = 0.0331 on
        // the sides. Their top values differ with height: 17/177 here, 22/172 for Role and 28/166
        // for Ranking.
        sprite.outer = new Rect(0f,874f,151f,177f);
        sprite.inner = new Rect(0f,874f,151f,177f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.01986755f;
        sprite.paddingRight = 0.03311258f;
        // 17/177 = 0.0960 on top and 3/177 = 0.0169 below, so 177 + 17 + 3 = 197 high and 151 + 3
        // + 5 = 159 wide. Role, Ranking, Sign in, Compose and Help also total 159 by 197 after
        // their own padding.
        sprite.paddingTop = 0.096045196f;
        sprite.paddingBottom = 0.016949153f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "WeaponWord_on";
        sprite.outer = new Rect(236f,1535f,44f,82f);
        sprite.inner = new Rect(236f,1535f,44f,82f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.29545453f;
        sprite.paddingRight = 0.20454545f;
        sprite.paddingTop = 0.41463414f;
        sprite.paddingBottom = 0.31707317f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "CastWord_off";
        sprite.outer = new Rect(1284f,1471f,67f,34f);
        sprite.inner = new Rect(1284f,1471f,67f,34f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // CastWord_off and CastWord_on share the 67 by 34 size and these values: 1/67 = 0.0149 on
        // the right and 2/34 = 0.0588 at the bottom, giving 68 by 36 in total.
        sprite.paddingRight = 0.014925373f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.05882353f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Number01Icon";
        // Number01Icon, Number02Icon and Number03Icon are all 87 by 64 with 3/87 = 0.0345 on the
        // left. Number01Icon and Number03Icon put 1/64 on top, while Number02Icon puts it on the
        // bottom. All three total 90 by 65.
        sprite.outer = new Rect(1056f,528f,87f,64f);
        sprite.inner = new Rect(1056f,528f,87f,64f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.03448276f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.015625f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RankingWord";
        sprite.outer = new Rect(1056f,227f,92f,44f);
        sprite.inner = new Rect(1056f,227f,92f,44f);
        sprite.rotated = false;
        // 2/92 = 0.0217 on the left and 3/44 = 0.0682 on top, giving 94 by 47.
        sprite.paddingLeft = 0.02173913f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.06818182f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Number02Icon";
        sprite.outer = new Rect(787f,380f,87f,64f);
        sprite.inner = new Rect(787f,380f,87f,64f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.03448276f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.015625f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleNameWord";
        sprite.outer = new Rect(742f,9f,146f,42f);
        sprite.inner = new Rect(742f,9f,146f,42f);
        sprite.rotated = false;
        // 1/146 = 0.00685 on the left and 2/146 = 0.0137 on the right, with no vertical padding.
        // The total is 149 by 42.
        sprite.paddingLeft = 0.006849315f;
        sprite.paddingRight = 0.01369863f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleWordEquipment_off";
        // The column at x 1056 is packed top to bottom with one-pixel gaps. RoleWordEquipment_off
        // covers y 33 to 79, RoleWordEquipment_on 81 to 127, RoleWordprop_on 129 to 176,
        // RoleWordprop_off 178 to 225, RankingWord 227 to 270 and ModifyBtn 272 to 335. The column
        // continues down to Public_RowLine_off, which ends at 999. The blocks come in scattered
        // order, so the column shows only in the coordinates.
        sprite.outer = new Rect(1056f,33f,84f,47f);
        sprite.inner = new Rect(1056f,33f,84f,47f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.021276595f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoldSelectTitle";
        sprite.outer = new Rect(637f,1914f,594f,134f);
        sprite.inner = new Rect(637f,1914f,594f,134f);
        sprite.rotated = false;
        // 3/594 = 0.00505 on the left, 2/594 = 0.00337 on the right and 1/134 = 0.00746 on top.
        // The bottom edge reaches y 2047 (1914 + 134 - 1), as do WaitIconBox, ConditionBG and
        // PassSuccessWord.
        sprite.paddingLeft = 0.005050505f;
        sprite.paddingRight = 0.0033670033f;
        sprite.paddingTop = 0.0074626864f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PetSelectIcon";
        sprite.outer = new Rect(225f,887f,56f,17f);
        sprite.inner = new Rect(225f,887f,56f,17f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "sence1";
        sprite.outer = new Rect(283f,706f,297f,77f);
        sprite.inner = new Rect(283f,706f,297f,77f);
        sprite.rotated = false;
        // 1/297 = 0.003367 on the left. RoldSelectTitle uses the identical float for 2/594, so
        // equal ratios do not mean equal pixel counts; each value must be converted with its own
        // sprite's size.
        sprite.paddingLeft = 0.0033670033f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.038961038f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PetWord_off";
        // PetWord_on and PetWord_off share y 1004 and the 165 by 55 size: on spans x 1492 to 1656
        // and off 1658 to 1822. Both use 1/165 on the right and 3/55 = 0.0545 on top and bottom.
        sprite.outer = new Rect(1658f,1004f,165f,55f);
        sprite.inner = new Rect(1658f,1004f,165f,55f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.006060606f;
        sprite.paddingTop = 0.054545455f;
        sprite.paddingBottom = 0.054545455f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BuyPush-button_off";
        // BuyPush-button_off (x 283 to 709) and BuyPush-button_on (x 711 to 1137) share y 1580 and
        // the 427 by 138 size, with no padding. Effect in the same column starts at y 1719, one
        // row below this entry's bottom at 1717.
        sprite.outer = new Rect(283f,1580f,427f,138f);
        sprite.inner = new Rect(283f,1580f,427f,138f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BuyPropFrame";
        sprite.outer = new Rect(0f,1618f,282f,283f);
        sprite.inner = new Rect(0f,1618f,282f,283f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // 1/282 = 0.00355 on the right and 1/283 = 0.00353 at the bottom. The two floats look
        // alike but come from sizes one pixel apart, and the total is 283 by 284.
        sprite.paddingRight = 0.0035460992f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.003533569f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PropWord_on";
        sprite.outer = new Rect(895f,102f,109f,57f);
        sprite.inner = new Rect(895f,102f,109f,57f);
        sprite.rotated = false;
        // 8/109 = 0.0734 and 3/109 = 0.0275 across, 1/57 = 0.0175 and 3/57 = 0.0526 down.
        // PropWord_off, in the x 1056 column, repeats these values with the same 109 by 57 size.
        sprite.paddingLeft = 0.07339449f;
        sprite.paddingRight = 0.027522936f;
        sprite.paddingTop = 0.01754386f;
        sprite.paddingBottom = 0.05263158f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "CheapGroupWord";
        sprite.outer = new Rect(629f,1192f,396f,82f);
        sprite.inner = new Rect(629f,1192f,396f,82f);
        sprite.rotated = false;
        // 1/396 and 5/396 across, 1/82 = 0.0122 on top and bottom, giving 402 by 84 overall.
        sprite.paddingLeft = 0.0025252525f;
        sprite.paddingRight = 0.012626262f;
        sprite.paddingTop = 0.0121951215f;
        sprite.paddingBottom = 0.0121951215f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RechargeWord";
        sprite.outer = new Rect(1056f,409f,102f,53f);
        sprite.inner = new Rect(1056f,409f,102f,53f);
        sprite.rotated = false;
        // 68/102 = 0.667 on the left and 70/102 = 0.686 on the right, so horizontal padding totals
        // 138 pixels against a stored width of 102; vertically it is 5/53 and 15/53. Ratios above
        // 0.5 occur in this table, so code reading them cannot assume padding is smaller than the
        // sprite.
        sprite.paddingLeft = 0.6666667f;
        sprite.paddingRight = 0.6862745f;
        sprite.paddingTop = 0.094339624f;
        sprite.paddingBottom = 0.28301886f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SubtractPush-button";
        // SubtractPush-button and AddPush-button are both 86 by 84 with no padding. This one spans
        // x 1955 to 2040.
        sprite.outer = new Rect(1955f,1634f,86f,84f);
        sprite.inner = new Rect(1955f,1634f,86f,84f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PackingPriceWord";
        sprite.outer = new Rect(895f,1001f,184f,58f);
        sprite.inner = new Rect(895f,1001f,184f,58f);
        sprite.rotated = false;
        // 1/184 = 0.00543, 2/184 = 0.0109, 4/58 = 0.0690 and 2/58 = 0.0345, totalling 187 by 64.
        // The float 0.03448276 also appears as 3/87 on the Number icons, another equal ratio with
        // a different pixel count.
        sprite.paddingLeft = 0.0054347827f;
        sprite.paddingRight = 0.010869565f;
        sprite.paddingTop = 0.06896552f;
        sprite.paddingBottom = 0.03448276f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Effect";
        sprite.outer = new Rect(283f,1719f,433f,182f);
        sprite.inner = new Rect(283f,1719f,433f,182f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Public_TitleBG";
        sprite.outer = new Rect(1165f,1506f,565f,73f);
        sprite.inner = new Rect(1165f,1506f,565f,73f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "NameWord";
        sprite.outer = new Rect(191f,1054f,91f,46f);
        sprite.inner = new Rect(191f,1054f,91f,46f);
        sprite.rotated = false;
        // 2/91 = 0.0220 on the left, 1/91 = 0.0110 on the right and 1/46 = 0.0217 on top, giving
        // 94 by 47. StarNumberWord reaches the same 94 by 47 from a 92 by 45 size.
        sprite.paddingLeft = 0.021978023f;
        sprite.paddingRight = 0.010989011f;
        sprite.paddingTop = 0.02173913f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Mount_off";
        // This row is bottom-aligned at y 852. OnOffpush-button covers x 1166 to 1233, Mount_on
        // 1235 to 1319, RulePanelStarGame 1321 to 1405 and Mount_off 1407 to 1491, all 85 wide
        // except the first. The row continues rightward through the SignInWord and Receiveword
        // entries.
        sprite.outer = new Rect(1407f,807f,85f,46f);
        sprite.inner = new Rect(1407f,807f,85f,46f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        // Mount_on and Mount_off carry 1/46 = 0.0217 on top only, giving 85 by 47.
        // RulePanelStarGame has the same stored size but puts 1/85 on the right instead.
        sprite.paddingTop = 0.02173913f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "CastWord_on";
        sprite.outer = new Rect(1935f,1903f,67f,34f);
        sprite.inner = new Rect(1935f,1903f,67f,34f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.014925373f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.05882353f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Receivepush-button_off";
        sprite.outer = new Rect(895f,398f,117f,61f);
        sprite.inner = new Rect(895f,398f,117f,61f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Public_Triangle-arrow";
        sprite.outer = new Rect(152f,562f,16f,16f);
        sprite.inner = new Rect(152f,562f,16f,16f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Number03Icon";
        sprite.outer = new Rect(1056f,463f,87f,64f);
        sprite.inner = new Rect(1056f,463f,87f,64f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.03448276f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.015625f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StarNumberWord";
        sprite.outer = new Rect(1955f,1588f,92f,45f);
        sprite.inner = new Rect(1955f,1588f,92f,45f);
        sprite.rotated = false;
        // 1/92 = 0.0109 on each side and 2/45 = 0.0444 on top.
        sprite.paddingLeft = 0.010869565f;
        sprite.paddingRight = 0.010869565f;
        sprite.paddingTop = 0.044444446f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Receiveword_off";
        // On the y 852 row, SignInWord_off covers x 1493 to 1575, Receiveword_off 1577 to 1659,
        // Receiveword_on 1661 to 1743 and SignInWord_on 1745 to 1827, all from y 809 at height 44.
        // RulePanelBuyWord starts at 810 with height 43 and SignInWord_Retroactive_on at 811 with
        // height 42, so all six end on row 852.
        sprite.outer = new Rect(1577f,809f,83f,44f);
        sprite.inner = new Rect(1577f,809f,83f,44f);
        sprite.rotated = false;
        // 19/83 = 0.2289 and 15/83 = 0.1807 across, 10/44 = 0.2273 and 7/44 = 0.1591 down. That
        // totals 117 by 61, the stored size of both Receivepush-button entries and the padded size
        // of ReceiveedWord.
        sprite.paddingLeft = 0.22891566f;
        sprite.paddingRight = 0.18072289f;
        sprite.paddingTop = 0.22727273f;
        sprite.paddingBottom = 0.1590909f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ClosePush-button";
        sprite.outer = new Rect(629f,58f,112f,98f);
        sprite.inner = new Rect(629f,58f,112f,98f);
        sprite.rotated = false;
        // 3/112 = 0.0268 on the left and 4/98 = 0.0408 on top, giving 115 by 102. In the column at
        // x 629, GoldCoinWord_on ends at y 56 and this entry starts at 58.
        sprite.paddingLeft = 0.026785715f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.040816326f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GetMapWord";
        sprite.outer = new Rect(629f,967f,259f,68f);
        sprite.inner = new Rect(629f,967f,259f,68f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "MissionIcon_Lock";
        sprite.outer = new Rect(152f,905f,130f,146f);
        sprite.inner = new Rect(152f,905f,130f,146f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Compose_off";
        sprite.outer = new Rect(1680f,854f,84f,45f);
        sprite.inner = new Rect(1680f,854f,84f,45f);
        sprite.rotated = false;
        // 1/84 = 0.0119, 3/84 = 0.0357, 2/45 = 0.0444 and 1/45 = 0.0222, totalling 88 by 48.
        // Compose_on repeats these values at x 1765.
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0.035714287f;
        sprite.paddingTop = 0.044444446f;
        sprite.paddingBottom = 0.022222223f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Role";
        sprite.outer = new Rect(0f,553f,151f,172f);
        sprite.inner = new Rect(0f,553f,151f,172f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.01986755f;
        sprite.paddingRight = 0.03311258f;
        // 22/172 = 0.1279 on top and 3/172 = 0.0174 below. Across it matches Shop, and the total
        // is 159 by 197.
        sprite.paddingTop = 0.12790698f;
        sprite.paddingBottom = 0.017441861f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ComposeClothFrame";
        sprite.outer = new Rect(0f,1384f,235f,233f);
        sprite.inner = new Rect(0f,1384f,235f,233f);
        sprite.rotated = false;
        // 4/235 = 0.0170 and 5/235 = 0.0213 across, 4/233 = 0.0172 on top and bottom, totalling
        // 244 by 241.
        sprite.paddingLeft = 0.017021276f;
        sprite.paddingRight = 0.021276595f;
        sprite.paddingTop = 0.017167382f;
        sprite.paddingBottom = 0.017167382f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Public_RowLine_off";
        // Public_RowLine_on covers y 979 to 988 and Public_RowLine_off y 990 to 999, both at x
        // 1056 and ending at x 2011. They close the x 1056 column.
        sprite.outer = new Rect(1056f,990f,956f,10f);
        sprite.inner = new Rect(1056f,990f,956f,10f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Receiveword_on";
        sprite.outer = new Rect(1661f,809f,83f,44f);
        sprite.inner = new Rect(1661f,809f,83f,44f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.22891566f;
        sprite.paddingRight = 0.18072289f;
        sprite.paddingTop = 0.22727273f;
        sprite.paddingBottom = 0.1590909f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // The name contains parentheses and hyphens and is stored exactly as written. The on and
        // off variants share y 598 and the 66 by 144 size, covering x 895 to 960 and 962 to 1027.
        sprite.name = "Star(Achievement)push-botton_on";
        sprite.outer = new Rect(895f,598f,66f,144f);
        sprite.inner = new Rect(895f,598f,66f,144f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Set";
        sprite.outer = new Rect(742f,52f,102f,104f);
        sprite.inner = new Rect(742f,52f,102f,104f);
        sprite.rotated = false;
        // 28/102 = 0.2745 and 25/102 = 0.2451 across, 24/104 = 0.2308 and 23/104 = 0.2212 down.
        // That totals 155 by 151, the same as SetFrame and LetLeft after their padding.
        sprite.paddingLeft = 0.27450982f;
        sprite.paddingRight = 0.24509804f;
        sprite.paddingTop = 0.23076923f;
        sprite.paddingBottom = 0.22115384f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleWordprop_on";
        // RoleWordprop_on and RoleWordprop_off are both 84 by 48 with 1/84 on the left only,
        // giving 85 by 48.
        sprite.outer = new Rect(1056f,129f,84f,48f);
        sprite.inner = new Rect(1056f,129f,84f,48f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleWordprop_off";
        sprite.outer = new Rect(1056f,178f,84f,48f);
        sprite.inner = new Rect(1056f,178f,84f,48f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GoldCoinWord_off";
        sprite.outer = new Rect(895f,44f,109f,57f);
        sprite.inner = new Rect(895f,44f,109f,57f);
        sprite.rotated = false;
        // GoldCoinWord_off is 109 by 57 while GoldCoinWord_on is 110 by 56, so this on/off pair
        // has different paddings. Here it is 6/109 = 0.0550 and 5/109 = 0.0459 across, 3/57 =
        // 0.0526 on top and 1/57 = 0.0175 below.
        sprite.paddingLeft = 0.055045873f;
        sprite.paddingRight = 0.04587156f;
        sprite.paddingTop = 0.05263158f;
        sprite.paddingBottom = 0.01754386f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PropWord_off";
        sprite.outer = new Rect(1056f,882f,109f,57f);
        sprite.inner = new Rect(1056f,882f,109f,57f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.07339449f;
        sprite.paddingRight = 0.027522936f;
        sprite.paddingTop = 0.01754386f;
        sprite.paddingBottom = 0.05263158f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BuyPush-button_on";
        sprite.outer = new Rect(711f,1580f,427f,138f);
        sprite.inner = new Rect(711f,1580f,427f,138f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Group02";
        sprite.outer = new Rect(1552f,854f,127f,45f);
        sprite.inner = new Rect(1552f,854f,127f,45f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.031496063f;
        sprite.paddingRight = 0.007874016f;
        sprite.paddingTop = 0.022222223f;
        sprite.paddingBottom = 0.044444446f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleWeaponFrame";
        sprite.outer = new Rect(761f,662f,109f,110f);
        sprite.inner = new Rect(761f,662f,109f,110f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "NameFrame";
        sprite.outer = new Rect(1232f,1903f,272f,60f);
        sprite.inner = new Rect(1232f,1903f,272f,60f);
        sprite.rotated = false;
        // 3/272 = 0.0110 on each side with no vertical padding, giving 278 by 60.
        sprite.paddingLeft = 0.011029412f;
        sprite.paddingRight = 0.011029412f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RoleWordEquipment_on";
        sprite.outer = new Rect(1056f,81f,84f,47f);
        sprite.inner = new Rect(1056f,81f,84f,47f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.021276595f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "AddPush-button";
        sprite.outer = new Rect(539f,621f,86f,84f);
        sprite.inner = new Rect(539f,621f,86f,84f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ComposeWeaponFrame";
        sprite.outer = new Rect(0f,393f,159f,159f);
        sprite.inner = new Rect(0f,393f,159f,159f);
        sprite.rotated = false;
        // 2/159 = 0.0126 on the left, 3/159 = 0.0189 on the right, 1/159 = 0.0063 on top and 2/159
        // below. Both dimensions are 159, so all four ratios share one denominator and the total
        // is 164 by 162.
        sprite.paddingLeft = 0.012578616f;
        sprite.paddingRight = 0.018867925f;
        sprite.paddingTop = 0.006289308f;
        sprite.paddingBottom = 0.012578616f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GroupWord_on";
        sprite.outer = new Rect(895f,219f,109f,58f);
        sprite.inner = new Rect(895f,219f,109f,58f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.036697246f;
        sprite.paddingRight = 0.06422018f;
        sprite.paddingTop = 0.01724138f;
        sprite.paddingBottom = 0.03448276f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Group03";
        sprite.outer = new Rect(1295f,854f,128f,45f);
        sprite.inner = new Rect(1295f,854f,128f,45f);
        sprite.rotated = false;
        // 3/128 = 0.0234375 and 1/128 = 0.0078125. Both are exact in a float because the
        // denominator is a power of two; Group01 has the same values.
        sprite.paddingLeft = 0.0234375f;
        sprite.paddingRight = 0.0078125f;
        sprite.paddingTop = 0.022222223f;
        sprite.paddingBottom = 0.044444446f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Group01";
        sprite.outer = new Rect(1166f,854f,128f,45f);
        sprite.inner = new Rect(1166f,854f,128f,45f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.0234375f;
        sprite.paddingRight = 0.0078125f;
        sprite.paddingTop = 0.022222223f;
        sprite.paddingBottom = 0.044444446f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PetWord_on";
        sprite.outer = new Rect(1492f,1004f,165f,55f);
        sprite.inner = new Rect(1492f,1004f,165f,55f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.006060606f;
        sprite.paddingTop = 0.054545455f;
        sprite.paddingBottom = 0.054545455f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ComposeTitle";
        sprite.outer = new Rect(1032f,1276f,400f,96f);
        sprite.inner = new Rect(1032f,1276f,400f,96f);
        sprite.rotated = false;
        // 1/400 = 0.0025, 2/400 = 0.005 and 2/96 = 0.0208 on top, giving 403 by 98.
        sprite.paddingLeft = 0.0025f;
        sprite.paddingRight = 0.005f;
        sprite.paddingTop = 0.020833334f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "MyHappyCoinWord";
        sprite.outer = new Rect(1812f,1065f,165f,40f);
        sprite.inner = new Rect(1812f,1065f,165f,40f);
        sprite.rotated = false;
        // 3/165 = 0.0182 and 2/165 = 0.0121 across, 3/40 = 0.075 and 1/40 = 0.025 down. MyCoinWord
        // has the same size and sides but uses 2/40 on top and bottom, and both total 170 by 44.
        sprite.paddingLeft = 0.018181818f;
        sprite.paddingRight = 0.012121212f;
        sprite.paddingTop = 0.075f;
        sprite.paddingBottom = 0.025f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Compose_on";
        sprite.outer = new Rect(1765f,854f,84f,45f);
        sprite.inner = new Rect(1765f,854f,84f,45f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0.035714287f;
        sprite.paddingTop = 0.044444446f;
        sprite.paddingBottom = 0.022222223f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Ranking";
        sprite.outer = new Rect(0f,226f,151f,166f);
        sprite.inner = new Rect(0f,226f,151f,166f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.01986755f;
        sprite.paddingRight = 0.03311258f;
        // 28/166 = 0.1687 on top and 3/166 = 0.0181 below, so 166 + 28 + 3 = 197 high, matching
        // Shop and Role.
        sprite.paddingTop = 0.16867469f;
        sprite.paddingBottom = 0.018072288f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SetFrame";
        sprite.outer = new Rect(283f,400f,147f,147f);
        sprite.inner = new Rect(283f,400f,147f,147f);
        sprite.rotated = false;
        // 4/147 = 0.0272 on each side and 2/147 = 0.0136 on top and bottom, giving 155 by 151.
        sprite.paddingLeft = 0.027210884f;
        sprite.paddingRight = 0.027210884f;
        sprite.paddingTop = 0.013605442f;
        sprite.paddingBottom = 0.013605442f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "WeaponWord_off";
        sprite.outer = new Rect(581f,465f,44f,82f);
        sprite.inner = new Rect(581f,465f,44f,82f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.29545453f;
        sprite.paddingRight = 0.20454545f;
        sprite.paddingTop = 0.41463414f;
        sprite.paddingBottom = 0.31707317f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RankingTitle";
        sprite.outer = new Rect(629f,1373f,403f,97f);
        sprite.inner = new Rect(629f,1373f,403f,97f);
        sprite.rotated = false;
        // 4/403 = 0.0099 and 5/403 = 0.0124 across with no vertical padding, giving 412 by 97. It
        // is the last entry of the x 629 column, covering y 1373 to 1469.
        sprite.paddingLeft = 0.009925558f;
        sprite.paddingRight = 0.012406948f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RankingSelectLine";
        sprite.outer = new Rect(1373f,959f,603f,9f);
        sprite.inner = new Rect(1373f,959f,603f,9f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "LetLeft";
        sprite.outer = new Rect(191f,1101f,79f,92f);
        sprite.inner = new Rect(191f,1101f,79f,92f);
        sprite.rotated = false;
        // 35/79 = 0.4430 and 41/79 = 0.5190 across, 28/92 = 0.3043 and 31/92 = 0.3370 down. The
        // horizontal padding alone is 76 pixels against a 79-pixel width, and the total is 155 by
        // 151.
        sprite.paddingLeft = 0.443038f;
        sprite.paddingRight = 0.51898736f;
        sprite.paddingTop = 0.3043478f;
        sprite.paddingBottom = 0.33695653f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Public_RowLine_on";
        sprite.outer = new Rect(1056f,979f,956f,10f);
        sprite.inner = new Rect(1056f,979f,956f,10f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Star(Achievement)push-botton_off";
        sprite.outer = new Rect(962f,598f,66f,144f);
        sprite.inner = new Rect(962f,598f,66f,144f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ShopSelectFrame";
        sprite.outer = new Rect(582f,878f,34f,63f);
        sprite.inner = new Rect(582f,878f,34f,63f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Mount_on";
        sprite.outer = new Rect(1235f,807f,85f,46f);
        sprite.inner = new Rect(1235f,807f,85f,46f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.02173913f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ClothWord_off";
        sprite.outer = new Rect(570f,1269f,44f,82f);
        sprite.inner = new Rect(570f,1269f,44f,82f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.29545453f;
        sprite.paddingRight = 0.20454545f;
        sprite.paddingTop = 0.41463414f;
        sprite.paddingBottom = 0.31707317f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Receivepush-button_on";
        sprite.outer = new Rect(895f,336f,117f,61f);
        sprite.inner = new Rect(895f,336f,117f,61f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GoldCoinWord_on";
        sprite.outer = new Rect(629f,1f,110f,56f);
        sprite.inner = new Rect(629f,1f,110f,56f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.054545455f;
        sprite.paddingRight = 0.036363635f;
        sprite.paddingTop = 0.071428575f;
        sprite.paddingBottom = 0.017857144f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "MyCoinWord";
        sprite.outer = new Rect(1646f,1065f,165f,40f);
        sprite.inner = new Rect(1646f,1065f,165f,40f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.018181818f;
        sprite.paddingRight = 0.012121212f;
        sprite.paddingTop = 0.05f;
        sprite.paddingBottom = 0.05f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "NumberBackground";
        sprite.outer = new Rect(629f,323f,232f,48f);
        sprite.inner = new Rect(629f,323f,232f,48f);
        sprite.rotated = false;
        // 2/232 = 0.0086 on each side, giving 236 by 48.
        sprite.paddingLeft = 0.00862069f;
        sprite.paddingRight = 0.00862069f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // The name includes a space and is stored exactly as written.
        sprite.name = "Sign in";
        sprite.outer = new Rect(0f,1194f,151f,189f);
        sprite.inner = new Rect(0f,1194f,151f,189f);
        sprite.rotated = false;
        // 4/151 = 0.0265 on each side, 5/189 = 0.0265 on top and 3/189 = 0.0159 below. The left
        // and top floats differ only in their last digits but divide different sizes, and the
        // total is 159 by 197.
        sprite.paddingLeft = 0.026490066f;
        sprite.paddingRight = 0.026490066f;
        sprite.paddingTop = 0.026455026f;
        sprite.paddingBottom = 0.015873017f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_TodaySignInSprice";
        sprite.outer = new Rect(895f,1060f,238f,45f);
        sprite.inner = new Rect(895f,1060f,238f,45f);
        sprite.rotated = false;
        // 2/238 = 0.0084 on the right and 3/45 = 0.0667 on top, giving 240 by 48.
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.008403362f;
        sprite.paddingTop = 0.06666667f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInDaySign";
        // A 78 by 74 region at x 1056 covering y 699 to 772, between JuniorBrother_off above and
        // JuniorSister_off below, with no padding.
        sprite.outer = new Rect(1056f,699f,78f,74f);
        sprite.inner = new Rect(1056f,699f,78f,74f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_off";
        sprite.outer = new Rect(1493f,809f,83f,44f);
        sprite.inner = new Rect(1493f,809f,83f,44f);
        sprite.rotated = false;
        // 35/83 = 0.4217 and 40/83 = 0.4819 across, 13/44 = 0.2955 and 15/44 = 0.3409 down,
        // totalling 158 by 72. Both SignInPush_button entries reach the same 158 by 72 with their
        // one-pixel right padding.
        sprite.paddingLeft = 0.42168674f;
        sprite.paddingRight = 0.48192772f;
        sprite.paddingTop = 0.29545453f;
        sprite.paddingBottom = 0.3409091f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_Retroactive_on";
        sprite.outer = new Rect(1911f,811f,81f,42f);
        sprite.inner = new Rect(1911f,811f,81f,42f);
        sprite.rotated = false;
        // 36/81 = 0.4444 and 41/81 = 0.5062 across, 12/42 = 0.2857 and 18/42 = 0.4286 down. That
        // also totals 158 by 72, and the Retroactive_off entry at x 895 repeats it.
        sprite.paddingLeft = 0.44444445f;
        sprite.paddingRight = 0.50617284f;
        sprite.paddingTop = 0.2857143f;
        sprite.paddingBottom = 0.42857143f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ReSignInPush_button";
        sprite.outer = new Rect(430f,30f,197f,73f);
        sprite.inner = new Rect(430f,30f,197f,73f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_on";
        sprite.outer = new Rect(1745f,809f,83f,44f);
        sprite.inner = new Rect(1745f,809f,83f,44f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.42168674f;
        sprite.paddingRight = 0.48192772f;
        sprite.paddingTop = 0.29545453f;
        sprite.paddingBottom = 0.3409091f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInPush_button_on";
        sprite.outer = new Rect(1800f,1119f,157f,72f);
        sprite.inner = new Rect(1800f,1119f,157f,72f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // 1/157 = 0.00637 on the right only. SignInPush_button_on covers x 1800 to 1956 on the row
        // whose bottom edge is y 1190.
        sprite.paddingRight = 0.006369427f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInPush_button_off";
        sprite.outer = new Rect(629f,372f,157f,72f);
        sprite.inner = new Rect(629f,372f,157f,72f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.006369427f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInTitle";
        sprite.outer = new Rect(629f,1275f,402f,97f);
        sprite.inner = new Rect(629f,1275f,402f,97f);
        sprite.rotated = false;
        // 4/402 = 0.0100 on each side and 2/97 = 0.0206 on top, giving 410 by 99.
        sprite.paddingLeft = 0.0099502485f;
        sprite.paddingRight = 0.0099502485f;
        sprite.paddingTop = 0.020618556f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_Retroactive_off";
        // The column at x 895 starts here, covering y 1 to 42. GoldCoinWord_off follows at 44,
        // then PropWord_on at 102, the GroupWord pair, SendWord_off, both Receivepush-button
        // entries and BuyKeyWord, with one-pixel gaps. It runs down to
        // SignInWord_TodaySignInSprice, which ends at 1104.
        sprite.outer = new Rect(895f,1f,81f,42f);
        sprite.inner = new Rect(895f,1f,81f,42f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.44444445f;
        sprite.paddingRight = 0.50617284f;
        sprite.paddingTop = 0.2857143f;
        sprite.paddingBottom = 0.42857143f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SignInWord_DaySignInSprice";
        sprite.outer = new Rect(1134f,1061f,196f,44f);
        sprite.inner = new Rect(1134f,1061f,196f,44f);
        sprite.rotated = false;
        // 3/196 = 0.0153 and 4/196 = 0.0204 across with no vertical padding, giving 203 by 44.
        sprite.paddingLeft = 0.015306123f;
        sprite.paddingRight = 0.020408163f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Material_off";
        // Material_off (x 1850 to 1935) and Material_on (x 1937 to 2022) start at y 856 with
        // height 43. Both end on row 898, the same bottom as the Group row, and each has 1/86 on
        // the right.
        sprite.outer = new Rect(1850f,856f,86f,43f);
        sprite.inner = new Rect(1850f,856f,86f,43f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.011627907f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Material_on";
        sprite.outer = new Rect(1937f,856f,86f,43f);
        sprite.inner = new Rect(1937f,856f,86f,43f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.011627907f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BonusPackage";
        sprite.outer = new Rect(565f,326f,61f,73f);
        sprite.inner = new Rect(565f,326f,61f,73f);
        sprite.rotated = false;
        // 12/61 = 0.1967 and 13/61 = 0.2131 across, 6/73 = 0.0822 and 7/73 = 0.0959 down. The
        // padded size is 86 by 86.
        sprite.paddingLeft = 0.19672132f;
        sprite.paddingRight = 0.21311475f;
        sprite.paddingTop = 0.08219178f;
        sprite.paddingBottom = 0.09589041f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge6";
        // All six recharge entries have different stored sizes but total 195 by 150 after padding.
        // Here 164 + 17 + 14 = 195 and 146 + 2 + 2 = 150.
        sprite.outer = new Rect(283f,942f,164f,146f);
        sprite.inner = new Rect(283f,942f,164f,146f);
        sprite.rotated = false;
        // 17/164 = 0.1037 on the left, 14/164 = 0.0854 on the right and 2/146 = 0.0137 on top and
        // bottom.
        sprite.paddingLeft = 0.103658535f;
        sprite.paddingRight = 0.085365854f;
        sprite.paddingTop = 0.01369863f;
        sprite.paddingBottom = 0.01369863f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge4";
        sprite.outer = new Rect(0f,1052f,190f,141f);
        sprite.inner = new Rect(0f,1052f,190f,141f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.015789473f;
        sprite.paddingRight = 0.010526316f;
        sprite.paddingTop = 0.035460994f;
        sprite.paddingBottom = 0.028368793f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge1";
        sprite.outer = new Rect(629f,659f,131f,113f);
        sprite.inner = new Rect(629f,659f,131f,113f);
        sprite.rotated = false;
        // 27/131 = 0.2061 and 37/131 = 0.2824 across, 22/113 = 0.1947 and 15/113 = 0.1327 down.
        // That brings 131 by 113 to 195 by 150.
        sprite.paddingLeft = 0.20610687f;
        sprite.paddingRight = 0.28244275f;
        sprite.paddingTop = 0.19469027f;
        sprite.paddingBottom = 0.13274336f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge3";
        sprite.outer = new Rect(434f,1110f,171f,143f);
        sprite.inner = new Rect(434f,1110f,171f,143f);
        sprite.rotated = false;
        // 10/171 = 0.0585 and 14/171 = 0.0819 across, 4/143 = 0.0280 and 3/143 = 0.0210 down,
        // totalling 195 by 150.
        sprite.paddingLeft = 0.058479533f;
        sprite.paddingRight = 0.081871346f;
        sprite.paddingTop = 0.027972028f;
        sprite.paddingBottom = 0.02097902f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge2";
        sprite.outer = new Rect(431f,402f,149f,145f);
        sprite.inner = new Rect(431f,402f,149f,145f);
        sprite.rotated = false;
        // 19/149 = 0.1275 and 27/149 = 0.1812 across, 3/145 = 0.0207 and 2/145 = 0.0138 down,
        // totalling 195 by 150.
        sprite.paddingLeft = 0.12751678f;
        sprite.paddingRight = 0.18120806f;
        sprite.paddingTop = 0.020689655f;
        sprite.paddingBottom = 0.013793103f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "recharge5";
        sprite.outer = new Rect(0f,726f,181f,147f);
        sprite.inner = new Rect(0f,726f,181f,147f);
        sprite.rotated = false;
        // 6/181 = 0.0331 and 8/181 = 0.0442 across, 2/147 = 0.0136 and 1/147 = 0.0068 down,
        // totalling 195 by 150.
        sprite.paddingLeft = 0.03314917f;
        sprite.paddingRight = 0.044198897f;
        sprite.paddingTop = 0.013605442f;
        sprite.paddingBottom = 0.006802721f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StarRewardTitle";
        sprite.outer = new Rect(723f,1479f,441f,100f);
        sprite.inner = new Rect(723f,1479f,441f,100f);
        sprite.rotated = false;
        // 4/441 = 0.0091 on the left, 6/441 = 0.0136 on the right and 3/100 = 0.03 on top. 6/441
        // reduces to 2/147, so this right-hand float equals the one in SetFrame and recharge5.
        sprite.paddingLeft = 0.009070295f;
        sprite.paddingRight = 0.013605442f;
        sprite.paddingTop = 0.03f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7004_off";
        // All eight pet7001 to pet7004 on/off entries total 140 by 136 after padding, and so do
        // both PetIconBackground entries. Here 109 + 11 + 20 = 140 and 109 + 19 + 8 = 136.
        sprite.outer = new Rect(629f,549f,109f,109f);
        sprite.inner = new Rect(629f,549f,109f,109f);
        sprite.rotated = false;
        // 11/109 = 0.1009 and 20/109 = 0.1835 across, 19/109 = 0.1743 and 8/109 = 0.0734 down.
        // pet7004_on repeats these values at x 739.
        sprite.paddingLeft = 0.10091743f;
        sprite.paddingRight = 0.18348624f;
        sprite.paddingTop = 0.17431192f;
        sprite.paddingBottom = 0.07339449f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7003_on";
        sprite.outer = new Rect(895f,842f,103f,94f);
        sprite.inner = new Rect(895f,842f,103f,94f);
        sprite.rotated = false;
        // 13/103 = 0.1262 and 24/103 = 0.2330 across, 23/94 = 0.2447 and 19/94 = 0.2021 down,
        // totalling 140 by 136.
        sprite.paddingLeft = 0.1262136f;
        sprite.paddingRight = 0.23300971f;
        sprite.paddingTop = 0.24468085f;
        sprite.paddingBottom = 0.20212767f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7001_off";
        sprite.outer = new Rect(182f,775f,97f,98f);
        sprite.inner = new Rect(182f,775f,97f,98f);
        sprite.rotated = false;
        // 16/97 = 0.1649 and 27/97 = 0.2784 across, 23/98 = 0.2347 and 15/98 = 0.1531 down,
        // totalling 140 by 136.
        sprite.paddingLeft = 0.16494845f;
        sprite.paddingRight = 0.2783505f;
        sprite.paddingTop = 0.23469388f;
        sprite.paddingBottom = 0.15306123f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7002_on";
        sprite.outer = new Rect(629f,445f,111f,103f);
        sprite.inner = new Rect(629f,445f,111f,103f);
        sprite.rotated = false;
        // 8/111 = 0.0721 and 21/111 = 0.1892 across, 18/103 = 0.1748 and 15/103 = 0.1456 down,
        // totalling 140 by 136.
        sprite.paddingLeft = 0.072072074f;
        sprite.paddingRight = 0.1891892f;
        sprite.paddingTop = 0.17475729f;
        sprite.paddingBottom = 0.14563107f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7004_on";
        sprite.outer = new Rect(739f,549f,109f,109f);
        sprite.inner = new Rect(739f,549f,109f,109f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.10091743f;
        sprite.paddingRight = 0.18348624f;
        sprite.paddingTop = 0.17431192f;
        sprite.paddingBottom = 0.07339449f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7001_on";
        sprite.outer = new Rect(895f,743f,97f,98f);
        sprite.inner = new Rect(895f,743f,97f,98f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.16494845f;
        sprite.paddingRight = 0.2783505f;
        sprite.paddingTop = 0.23469388f;
        sprite.paddingBottom = 0.15306123f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7002_off";
        sprite.outer = new Rect(741f,445f,111f,103f);
        sprite.inner = new Rect(741f,445f,111f,103f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.072072074f;
        sprite.paddingRight = 0.1891892f;
        sprite.paddingTop = 0.17475729f;
        sprite.paddingBottom = 0.14563107f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "pet7003_off";
        sprite.outer = new Rect(1798f,1722f,103f,94f);
        sprite.inner = new Rect(1798f,1722f,103f,94f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.1262136f;
        sprite.paddingRight = 0.23300971f;
        sprite.paddingTop = 0.24468085f;
        sprite.paddingBottom = 0.20212767f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PetIconBackground_off";
        sprite.outer = new Rect(629f,836f,130f,130f);
        sprite.inner = new Rect(629f,836f,130f,130f);
        sprite.rotated = false;
        // 1/130, 9/130, 4/130 and 2/130 bring the 130 by 130 region to 140 by 136. The on entry at
        // x 760 repeats these values.
        sprite.paddingLeft = 0.0076923077f;
        sprite.paddingRight = 0.06923077f;
        sprite.paddingTop = 0.03076923f;
        sprite.paddingBottom = 0.015384615f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PetIconBackground_on";
        sprite.outer = new Rect(760f,836f,130f,130f);
        sprite.inner = new Rect(760f,836f,130f,130f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.0076923077f;
        sprite.paddingRight = 0.06923077f;
        sprite.paddingTop = 0.03076923f;
        sprite.paddingBottom = 0.015384615f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ReceiveedWord";
        sprite.outer = new Rect(160f,398f,104f,39f);
        sprite.inner = new Rect(160f,398f,104f,39f);
        sprite.rotated = false;
        // 3/104 = 0.0288 and 10/104 = 0.0962 across, 13/39 = 0.3333 and 9/39 = 0.2308 down,
        // totalling 117 by 61.
        sprite.paddingLeft = 0.028846154f;
        sprite.paddingRight = 0.09615385f;
        sprite.paddingTop = 0.33333334f;
        sprite.paddingBottom = 0.23076923f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Compose";
        sprite.outer = new Rect(0f,61f,150f,164f);
        sprite.inner = new Rect(0f,61f,150f,164f);
        sprite.rotated = false;
        // 4/150 = 0.0267 and 5/150 = 0.0333 across, 29/164 = 0.1768 and 4/164 = 0.0244 down. Help
        // has the same size and vertical values but splits the 9 side pixels as 3/150 = 0.02 and
        // 6/150 = 0.04.
        sprite.paddingLeft = 0.026666667f;
        sprite.paddingRight = 0.033333335f;
        sprite.paddingTop = 0.17682926f;
        sprite.paddingBottom = 0.024390243f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StarRewardBG";
        sprite.outer = new Rect(448f,946f,160f,142f);
        sprite.inner = new Rect(448f,946f,160f,142f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        // 1/142 on top and bottom only. This float equals ClothBackGroud's side ratio, and the
        // total is 160 by 144.
        sprite.paddingTop = 0.0070422534f;
        sprite.paddingBottom = 0.0070422534f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PowerProgress";
        sprite.outer = new Rect(152f,1199f,127f,37f);
        sprite.inner = new Rect(152f,1199f,127f,37f);
        sprite.rotated = false;
        // 2/127 = 0.0157 and 3/127 = 0.0236 across and 1/37 = 0.0270 on top, giving 132 by 38.
        sprite.paddingLeft = 0.015748031f;
        sprite.paddingRight = 0.023622047f;
        sprite.paddingTop = 0.027027028f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StarRewardStar";
        sprite.outer = new Rect(1958f,1108f,84f,83f);
        sprite.inner = new Rect(1958f,1108f,84f,83f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.011904762f;
        sprite.paddingRight = 0.011904762f;
        sprite.paddingTop = 0.012048192f;
        sprite.paddingBottom = 0.012048192f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PowerBG";
        sprite.outer = new Rect(151f,82f,131f,143f);
        sprite.inner = new Rect(151f,82f,131f,143f);
        sprite.rotated = false;
        // 1/131 = 0.0076 on each side and 1/143 = 0.0070 on top, giving 133 by 144.
        sprite.paddingLeft = 0.007633588f;
        sprite.paddingRight = 0.007633588f;
        sprite.paddingTop = 0.006993007f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StarRewardProgress";
        sprite.outer = new Rect(1056f,940f,164f,38f);
        sprite.inner = new Rect(1056f,940f,164f,38f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        // The column at x 283 starts here at y 23. Below it come introductionFrame, EnergyBottle,
        // SetFrame, FirstMonster, PassRule_Pushbutton, the sence entries, recharge6, Help,
        // rechargeBtn, LoginBtn2, SetTitle, BuyPush-button_off and Effect, each one pixel apart;
        // Effect ends at y 1900.
        sprite.name = "LockWord";
        sprite.outer = new Rect(283f,23f,139f,75f);
        sprite.inner = new Rect(283f,23f,139f,75f);
        sprite.rotated = false;
        // 4/139 = 0.0288 on each side and 2/75 = 0.0267 on top, giving 147 by 77.
        sprite.paddingLeft = 0.02877698f;
        sprite.paddingRight = 0.02877698f;
        sprite.paddingTop = 0.026666667f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Help";
        sprite.outer = new Rect(283f,1089f,150f,164f);
        sprite.inner = new Rect(283f,1089f,150f,164f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.02f;
        sprite.paddingRight = 0.04f;
        sprite.paddingTop = 0.17682926f;
        sprite.paddingBottom = 0.024390243f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "OnOffpush-button";
        sprite.outer = new Rect(1166f,795f,68f,58f);
        sprite.inner = new Rect(1166f,795f,68f,58f);
        sprite.rotated = false;
        // 1/68 = 0.0147 on each side and 1/58 = 0.0172 on top and bottom, giving 70 by 60.
        sprite.paddingLeft = 0.014705882f;
        sprite.paddingRight = 0.014705882f;
        sprite.paddingTop = 0.01724138f;
        sprite.paddingBottom = 0.01724138f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SetTitle";
        sprite.outer = new Rect(283f,1471f,439f,108f);
        sprite.inner = new Rect(283f,1471f,439f,108f);
        sprite.rotated = false;
        // 5/439 = 0.0114 and 4/439 = 0.0091 across and 2/108 = 0.0185 on top, giving 448 by 110.
        sprite.paddingLeft = 0.011389522f;
        sprite.paddingRight = 0.009111618f;
        sprite.paddingTop = 0.018518519f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "OnOff";
        sprite.outer = new Rect(895f,937f,160f,63f);
        sprite.inner = new Rect(895f,937f,160f,63f);
        sprite.rotated = false;
        // 1/160 = 0.00625 on the left and 1/63 = 0.0159 on top and bottom, giving 161 by 65.
        sprite.paddingLeft = 0.00625f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.015873017f;
        sprite.paddingBottom = 0.015873017f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "QuitGame";
        // QuitGame (x 1139 to 1545) and ReturnGame (x 1547 to 1953) share y 1599 and the 407 by
        // 119 size. Their paddings differ, so their padded sizes differ too.
        sprite.outer = new Rect(1139f,1599f,407f,119f);
        sprite.inner = new Rect(1139f,1599f,407f,119f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // 4/407 = 0.0098 on the right and 2/119 = 0.0168 at the bottom, giving 411 by 121.
        // ReturnGame's 8/407, 7/407 and 6/119 give 422 by 125.
        sprite.paddingRight = 0.00982801f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.016806724f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ENTMissionIcon";
        sprite.outer = new Rect(152f,579f,130f,146f);
        sprite.inner = new Rect(152f,579f,130f,146f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Sound";
        sprite.outer = new Rect(236f,1392f,46f,59f);
        sprite.inner = new Rect(236f,1392f,46f,59f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ReturnGame";
        sprite.outer = new Rect(1547f,1599f,407f,119f);
        sprite.inner = new Rect(1547f,1599f,407f,119f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.01965602f;
        sprite.paddingRight = 0.017199017f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.05042017f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "rechargeBtn";
        sprite.outer = new Rect(283f,1254f,286f,97f);
        sprite.inner = new Rect(283f,1254f,286f,97f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Music";
        sprite.outer = new Rect(573f,186f,54f,59f);
        sprite.inner = new Rect(573f,186f,54f,59f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ENTMissionIcon_Lock";
        sprite.outer = new Rect(152f,1237f,130f,146f);
        sprite.inner = new Rect(152f,1237f,130f,146f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Star_off";
        sprite.outer = new Rect(160f,438f,117f,114f);
        sprite.inner = new Rect(160f,438f,117f,114f);
        sprite.rotated = false;
        // 6/117 = 0.0513 and 4/117 = 0.0342 across, 5/114 = 0.0439 and 2/114 = 0.0175 down, giving
        // 127 by 121.
        sprite.paddingLeft = 0.051282052f;
        sprite.paddingRight = 0.034188036f;
        sprite.paddingTop = 0.04385965f;
        sprite.paddingBottom = 0.01754386f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ContinueGame";
        sprite.outer = new Rect(629f,773f,249f,62f);
        sprite.inner = new Rect(629f,773f,249f,62f);
        sprite.rotated = false;
        // 1/249 = 0.0040 on each side and 1/62 = 0.0161 on top and bottom, giving 251 by 64.
        sprite.paddingLeft = 0.004016064f;
        sprite.paddingRight = 0.004016064f;
        sprite.paddingTop = 0.016129032f;
        sprite.paddingBottom = 0.016129032f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BuyKeyWord";
        sprite.outer = new Rect(895f,460f,125f,66f);
        sprite.inner = new Rect(895f,460f,125f,66f);
        sprite.rotated = false;
        // 4/125 = 0.032 on each side and 7/66 = 0.1061 at the bottom, giving 133 by 73.
        sprite.paddingLeft = 0.032f;
        sprite.paddingRight = 0.032f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.10606061f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "monster_introduction_on";
        // The monster, game and prop introduction entries, on and off, all total 207 by 55 after
        // padding. Here 205 + 2 = 207 and 52 + 1 + 2 = 55.
        sprite.outer = new Rect(1286f,1007f,205f,52f);
        sprite.inner = new Rect(1286f,1007f,205f,52f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.009756098f;
        sprite.paddingTop = 0.01923077f;
        sprite.paddingBottom = 0.03846154f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PassSuccessGetWord";
        sprite.outer = new Rect(182f,731f,100f,43f);
        sprite.inner = new Rect(182f,731f,100f,43f);
        sprite.rotated = false;
        // 1/100 = 0.01 on each side and 1/43 = 0.0233 on top and bottom, giving 102 by 45.
        sprite.paddingLeft = 0.01f;
        sprite.paddingRight = 0.01f;
        sprite.paddingTop = 0.023255814f;
        sprite.paddingBottom = 0.023255814f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "TargetPanelTitle";
        sprite.outer = new Rect(629f,1106f,371f,85f);
        sprite.inner = new Rect(629f,1106f,371f,85f);
        sprite.rotated = false;
        // 1/371 = 0.0027 on the left and 2/371 = 0.0054 on the right, giving 374 by 85.
        sprite.paddingLeft = 0.0026954177f;
        sprite.paddingRight = 0.0053908355f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "CoinInputPanel";
        sprite.outer = new Rect(1165f,1474f,118f,31f);
        sprite.inner = new Rect(1165f,1474f,118f,31f);
        sprite.rotated = false;
        // 2/118 = 0.0169 on each side. The same float comes from 1/59 in Add and from 3/177 in
        // Shop.
        sprite.paddingLeft = 0.016949153f;
        sprite.paddingRight = 0.016949153f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ConditionFrame";
        sprite.outer = new Rect(1973f,1300f,72f,72f);
        sprite.inner = new Rect(1973f,1300f,72f,72f);
        sprite.rotated = false;
        // 2/72 = 0.0278 on the left and top and 1/72 = 0.0139 on the right and bottom, giving 75
        // by 75. Buyed uses the same side pair at width 72 and 1/26 vertically, giving 75 by 28.
        sprite.paddingLeft = 0.027777778f;
        sprite.paddingRight = 0.013888889f;
        sprite.paddingTop = 0.027777778f;
        sprite.paddingBottom = 0.013888889f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Buyed";
        sprite.outer = new Rect(152f,878f,72f,26f);
        sprite.inner = new Rect(152f,878f,72f,26f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.027777778f;
        sprite.paddingRight = 0.013888889f;
        sprite.paddingTop = 0.03846154f;
        sprite.paddingBottom = 0.03846154f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PassSuccessWord";
        // A 702 by 84 region covering x 1232 to 1933 and y 1964 to 2047. PassLoseWord has the same
        // size at (1209, 1817), with no padding on either.
        sprite.outer = new Rect(1232f,1964f,702f,84f);
        sprite.inner = new Rect(1232f,1964f,702f,84f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "introductionFrame";
        sprite.outer = new Rect(283f,99f,146f,146f);
        sprite.inner = new Rect(283f,99f,146f,146f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "AddtimeWord";
        sprite.outer = new Rect(151f,11f,130f,70f);
        sprite.inner = new Rect(151f,11f,130f,70f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        // 4/70 = 0.0571 on top only, giving 130 by 74.
        sprite.paddingTop = 0.057142857f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RulePanelSliverCoin";
        sprite.outer = new Rect(115f,24f,35f,36f);
        sprite.inner = new Rect(115f,24f,35f,36f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "game_introduction_on";
        sprite.outer = new Rect(629f,213f,206f,54f);
        sprite.inner = new Rect(629f,213f,206f,54f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.004854369f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.018518519f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RulePanelBuyWord";
        sprite.outer = new Rect(1829f,810f,81f,43f);
        sprite.inner = new Rect(1829f,810f,81f,43f);
        sprite.rotated = false;
        // 1/81 = 0.0123 on each side and 2/43 = 0.0465 at the bottom, giving 83 by 45.
        sprite.paddingLeft = 0.012345679f;
        sprite.paddingRight = 0.012345679f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.046511628f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PassRule_Pushbutton";
        // A 255 by 87 region with no padding. TryAgainWord and BeginNextGameWord reach exactly
        // this size once their large paddings are added.
        sprite.outer = new Rect(283f,618f,255f,87f);
        sprite.inner = new Rect(283f,618f,255f,87f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "monster_introduction_off";
        sprite.outer = new Rect(1080f,1007f,205f,52f);
        sprite.inner = new Rect(1080f,1007f,205f,52f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.009756098f;
        sprite.paddingTop = 0.01923077f;
        sprite.paddingBottom = 0.03846154f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ConditionBG";
        sprite.outer = new Rect(1935f,1938f,111f,110f);
        sprite.inner = new Rect(1935f,1938f,111f,110f);
        sprite.rotated = false;
        // 3/111 and 2/111 across, 3/110 and 2/110 down, giving 116 by 115. The region ends at x
        // 2045 and y 2047.
        sprite.paddingLeft = 0.027027028f;
        sprite.paddingRight = 0.018018018f;
        sprite.paddingTop = 0.027272727f;
        sprite.paddingBottom = 0.018181818f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "prop_introduction_off";
        sprite.outer = new Rect(1712f,1908f,206f,55f);
        sprite.inner = new Rect(1712f,1908f,206f,55f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.004854369f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "prop_introduction_on";
        sprite.outer = new Rect(1505f,1908f,206f,55f);
        sprite.inner = new Rect(1505f,1908f,206f,55f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.004854369f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "TryAgainWord";
        sprite.outer = new Rect(1331f,1060f,157f,45f);
        sprite.inner = new Rect(1331f,1060f,157f,45f);
        sprite.rotated = false;
        // 46/157 = 0.2930 and 52/157 = 0.3312 across, 22/45 = 0.4889 and 20/45 = 0.4444 down,
        // totalling 255 by 87. The vertical padding alone is 42 pixels against a stored height of
        // 45.
        sprite.paddingLeft = 0.29299363f;
        sprite.paddingRight = 0.3312102f;
        sprite.paddingTop = 0.4888889f;
        sprite.paddingBottom = 0.44444445f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ConditionArrow";
        sprite.outer = new Rect(2028f,1501f,19f,78f);
        sprite.inner = new Rect(2028f,1501f,19f,78f);
        sprite.rotated = false;
        // 3/19 = 0.1579 on the left and 3/78 = 0.0385 at the bottom, giving 22 by 81. The region
        // covers x 2028 to 2046.
        sprite.paddingLeft = 0.15789473f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.03846154f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BeginNextGameWord";
        sprite.outer = new Rect(1489f,1060f,156f,45f);
        sprite.inner = new Rect(1489f,1060f,156f,45f);
        sprite.rotated = false;
        // 48/156 = 0.3077 and 51/156 = 0.3269 across, with the same vertical ratios as
        // TryAgainWord, so it also totals 255 by 87.
        sprite.paddingLeft = 0.30769232f;
        sprite.paddingRight = 0.32692307f;
        sprite.paddingTop = 0.4888889f;
        sprite.paddingBottom = 0.44444445f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SendWord_on";
        sprite.outer = new Rect(0f,3f,114f,57f);
        sprite.inner = new Rect(0f,3f,114f,57f);
        sprite.rotated = false;
        // 71/114 = 0.6228 and 70/114 = 0.6140 across, 32/57 = 0.5614 and 41/57 = 0.7193 down,
        // totalling 255 by 130. Each ratio exceeds 0.5, so on both axes the padding is larger than
        // the stored size. SendWord_off repeats these values at x 895.
        sprite.paddingLeft = 0.622807f;
        sprite.paddingRight = 0.61403507f;
        sprite.paddingTop = 0.5614035f;
        sprite.paddingBottom = 0.71929824f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "game_introduction_off";
        sprite.outer = new Rect(629f,268f,206f,54f);
        sprite.inner = new Rect(629f,268f,206f,54f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.004854369f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.018518519f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PassLoseWord";
        sprite.outer = new Rect(1209f,1817f,702f,84f);
        sprite.inner = new Rect(1209f,1817f,702f,84f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RulePanelStarGame";
        sprite.outer = new Rect(1321f,807f,85f,46f);
        sprite.inner = new Rect(1321f,807f,85f,46f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0.011764706f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RelifeWord";
        sprite.outer = new Rect(895f,527f,128f,70f);
        sprite.inner = new Rect(895f,527f,128f,70f);
        sprite.rotated = false;
        // 5/128 = 0.0390625, exact in a float, on the left and 3/70 = 0.0429 on top, giving 133 by
        // 73.
        sprite.paddingLeft = 0.0390625f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.042857144f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "HelpTitle";
        sprite.outer = new Rect(1404f,1204f,357f,70f);
        sprite.inner = new Rect(1404f,1204f,357f,70f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "SendWord_off";
        sprite.outer = new Rect(895f,278f,114f,57f);
        sprite.inner = new Rect(895f,278f,114f,57f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.622807f;
        sprite.paddingRight = 0.61403507f;
        sprite.paddingTop = 0.5614035f;
        sprite.paddingBottom = 0.71929824f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "FirstProp";
        sprite.outer = new Rect(1026f,1203f,377f,71f);
        sprite.inner = new Rect(1026f,1203f,377f,71f);
        sprite.rotated = false;
        // 2/377 and 3/377 across, 2/71 and 1/71 down, giving 382 by 74.
        sprite.paddingLeft = 0.0053050397f;
        sprite.paddingRight = 0.00795756f;
        sprite.paddingTop = 0.028169014f;
        sprite.paddingBottom = 0.014084507f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "PowerFrame";
        sprite.outer = new Rect(1802f,1304f,170f,68f);
        sprite.inner = new Rect(1802f,1304f,170f,68f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "FirstMonster";
        sprite.outer = new Rect(283f,548f,317f,69f);
        sprite.inner = new Rect(283f,548f,317f,69f);
        sprite.rotated = false;
        // 2/317 and 1/317 across, 7/69 = 0.1014 and 3/69 = 0.0435 down, giving 320 by 79.
        sprite.paddingLeft = 0.0063091484f;
        sprite.paddingRight = 0.0031545742f;
        sprite.paddingTop = 0.10144927f;
        sprite.paddingBottom = 0.04347826f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GetOnePropWordBackground";
        sprite.outer = new Rect(1209f,1722f,588f,94f);
        sprite.inner = new Rect(1209f,1722f,588f,94f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // 19/588 = 0.0323 on the right only, giving 607 by 94.
        sprite.paddingRight = 0.032312926f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "FillPower";
        sprite.outer = new Rect(1824f,1012f,192f,47f);
        sprite.inner = new Rect(1824f,1012f,192f,47f);
        sprite.rotated = false;
        // 2/192 = 0.0104 on the left only, giving 194 by 47.
        sprite.paddingLeft = 0.010416667f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "HelpGapLine";
        sprite.outer = new Rect(1318f,931f,683f,8f);
        sprite.inner = new Rect(1318f,931f,683f,8f);
        sprite.rotated = false;
        // 11/683 = 0.0161 and 6/683 = 0.0088 across. Top and bottom are 0.25 each, which is 2/8
        // and exact in a float, so the 8-pixel strip totals 700 by 12.
        sprite.paddingLeft = 0.016105417f;
        sprite.paddingRight = 0.008784773f;
        sprite.paddingTop = 0.25f;
        sprite.paddingBottom = 0.25f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ConditionBox";
        sprite.outer = new Rect(2003f,1909f,41f,28f);
        sprite.inner = new Rect(2003f,1909f,41f,28f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        // 1/41 = 0.0244 on the right and 1/28 = 0.0357 at the bottom, giving 42 by 29.
        sprite.paddingRight = 0.024390243f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0.035714287f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Connect_Cloud";
        sprite.outer = new Rect(565f,261f,62f,64f);
        sprite.inner = new Rect(565f,261f,62f,64f);
        sprite.rotated = false;
        // 4/62 = 0.0645 on each side and 5/64 = 0.078125 on top and bottom, giving 70 by 74.
        sprite.paddingLeft = 0.06451613f;
        sprite.paddingRight = 0.06451613f;
        sprite.paddingTop = 0.078125f;
        sprite.paddingBottom = 0.078125f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "WaitIconBox";
        // The last entry in the column at x 0, covering y 1902 to 2047. That column runs from
        // SendWord_on at y 3 through Compose, Ranking, ComposeWeaponFrame, Role, recharge5, Shop,
        // recharge4, Sign in, ComposeClothFrame and BuyPropFrame, each one pixel below the one
        // before.
        sprite.outer = new Rect(0f,1902f,636f,146f);
        sprite.inner = new Rect(0f,1902f,636f,146f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "LoginBtn2";
        sprite.outer = new Rect(283f,1352f,345f,118f);
        sprite.inner = new Rect(283f,1352f,345f,118f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "LoginBtn1";
        sprite.outer = new Rect(717f,1745f,491f,156f);
        sprite.inner = new Rect(717f,1745f,491f,156f);
        sprite.rotated = false;
        // 6/491 = 0.0122 and 3/491 = 0.0061 across with no vertical padding, giving 500 by 156.
        sprite.paddingLeft = 0.012219959f;
        sprite.paddingRight = 0.0061099795f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GuestLogin";
        // The row bottom-aligned at y 1190 starts here. GuestLogin covers x 1001 to 1265,
        // LoginExchange 1267 to 1531, AccountLogin 1533 to 1798, SignInPush_button_on 1800 to 1956
        // and StarRewardStar 1958 to 2041, each with its own height.
        sprite.outer = new Rect(1001f,1120f,265f,71f);
        sprite.inner = new Rect(1001f,1120f,265f,71f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "AccountLogin";
        sprite.outer = new Rect(1533f,1122f,266f,69f);
        sprite.inner = new Rect(1533f,1122f,266f,69f);
        sprite.rotated = false;
        // 32/266 = 0.1203 and 33/266 = 0.1241 across, giving 331 by 69. StartGame reaches the same
        // 331 by 69 from a 265-pixel width with 33/265 on each side.
        sprite.paddingLeft = 0.120300755f;
        sprite.paddingRight = 0.124060154f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "LoginExchange";
        sprite.outer = new Rect(1267f,1121f,265f,70f);
        sprite.inner = new Rect(1267f,1121f,265f,70f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        // 1/70 = 0.0143 on top only, giving 265 by 71, the stored size of GuestLogin beside it.
        sprite.paddingTop = 0.014285714f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "StartGame";
        sprite.outer = new Rect(629f,1036f,265f,69f);
        sprite.inner = new Rect(629f,1036f,265f,69f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.124528304f;
        sprite.paddingRight = 0.124528304f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ShopIcon_Discount";
        sprite.outer = new Rect(1056f,337f,71f,71f);
        sprite.inner = new Rect(1056f,337f,71f,71f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "MaterialNotEnough";
        sprite.outer = new Rect(1166f,900f,151f,39f);
        sprite.inner = new Rect(1166f,900f,151f,39f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "Dice";
        sprite.outer = new Rect(580f,826f,36f,36f);
        sprite.inner = new Rect(580f,826f,36f,36f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "EnergyBottle";
        // EnergyBottle (x 283 to 422) and GameUpdate (x 424 to 563) share y 246 and the 140 by 153
        // size, with no padding.
        sprite.outer = new Rect(283f,246f,140f,153f);
        sprite.inner = new Rect(283f,246f,140f,153f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "BuyMaterial";
        sprite.outer = new Rect(1221f,940f,151f,38f);
        sprite.inner = new Rect(1221f,940f,151f,38f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.02631579f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "ModifyBtn";
        sprite.outer = new Rect(1056f,272f,64f,64f);
        sprite.inner = new Rect(1056f,272f,64f,64f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "RMBIcon";
        sprite.outer = new Rect(573f,133f,49f,52f);
        sprite.inner = new Rect(573f,133f,49f,52f);
        sprite.rotated = false;
        // 3/49 = 0.0612 and 7/49 = 0.1429 across and 1/52 = 0.0192 on top and bottom, giving 59 by
        // 54.
        sprite.paddingLeft = 0.06122449f;
        sprite.paddingRight = 0.14285715f;
        sprite.paddingTop = 0.01923077f;
        sprite.paddingBottom = 0.01923077f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "JuniorBrother_on";
        sprite.outer = new Rect(1056f,593f,108f,52f);
        sprite.inner = new Rect(1056f,593f,108f,52f);
        sprite.rotated = false;
        // 1/108 = 0.0093 on each side, 2/52 on top and 1/52 below, giving 110 by 55. Both
        // JuniorSister entries reach 110 by 55 from 109 by 53 with 1/109 on the left and 1/53 on
        // top and bottom.
        sprite.paddingLeft = 0.009259259f;
        sprite.paddingRight = 0.009259259f;
        sprite.paddingTop = 0.03846154f;
        sprite.paddingBottom = 0.01923077f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "JuniorSister_off";
        sprite.outer = new Rect(1056f,774f,109f,53f);
        sprite.inner = new Rect(1056f,774f,109f,53f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.0091743115f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.018867925f;
        sprite.paddingBottom = 0.018867925f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "JuniorSister_on";
        sprite.outer = new Rect(1056f,828f,109f,53f);
        sprite.inner = new Rect(1056f,828f,109f,53f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.0091743115f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0.018867925f;
        sprite.paddingBottom = 0.018867925f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "JuniorBrother_off";
        sprite.outer = new Rect(1056f,646f,108f,52f);
        sprite.inner = new Rect(1056f,646f,108f,52f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.009259259f;
        sprite.paddingRight = 0.009259259f;
        sprite.paddingTop = 0.03846154f;
        sprite.paddingBottom = 0.01923077f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "JumpBtn";
        sprite.outer = new Rect(629f,157f,201f,55f);
        sprite.inner = new Rect(629f,157f,201f,55f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        // 8/55 = 0.1455 on top only, giving 201 by 63.
        sprite.paddingTop = 0.14545454f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "NextBtn";
        sprite.outer = new Rect(1770f,1394f,259f,76f);
        sprite.inner = new Rect(1770f,1394f,259f,76f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "GameUpdate";
        sprite.outer = new Rect(424f,246f,140f,153f);
        sprite.inner = new Rect(424f,246f,140f,153f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "UpdateProgress";
        // 1/734 on each side, 2/37 = 0.0541 on top and 14/37 = 0.3784 at the bottom. That totals
        // 736 by 53, the stored size of UpdateProgressBG directly below it at y 1417.
        sprite.outer = new Rect(1033f,1379f,734f,37f);
        sprite.inner = new Rect(1033f,1379f,734f,37f);
        sprite.rotated = false;
        sprite.paddingLeft = 0.0013623978f;
        sprite.paddingRight = 0.0013623978f;
        sprite.paddingTop = 0.054054055f;
        sprite.paddingBottom = 0.3783784f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "UpdateProgressBG";
        sprite.outer = new Rect(1033f,1417f,736f,53f);
        sprite.inner = new Rect(1033f,1417f,736f,53f);
        sprite.rotated = false;
        sprite.paddingLeft = 0f;
        sprite.paddingRight = 0f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "UpdateBGFigure";
        sprite.outer = new Rect(1731f,1481f,296f,98f);
        sprite.inner = new Rect(1731f,1481f,296f,98f);
        sprite.rotated = false;
        // 1/296 and 3/296 across, 4/98 = 0.0408 and 5/98 = 0.0510 down, giving 300 by 107.
        sprite.paddingLeft = 0.0033783785f;
        sprite.paddingRight = 0.010135135f;
        sprite.paddingTop = 0.040816326f;
        sprite.paddingBottom = 0.05102041f;
        atlasSpriteList.Add(sprite);

        //--------------------------------------------------------------------------
        sprite = new UIAtlas.Sprite();
        sprite.name = "UpdateTitle";
        sprite.outer = new Rect(1433f,1283f,368f,89f);
        sprite.inner = new Rect(1433f,1283f,368f,89f);
        sprite.rotated = false;
        // 2/368 = 0.0054 on each side, giving 372 by 89. This is the final entry, and the list is
        // assigned to spriteList right after it is added.
        sprite.paddingLeft = 0.0054347827f;
        sprite.paddingRight = 0.0054347827f;
        sprite.paddingTop = 0f;
        sprite.paddingBottom = 0f;
        atlasSpriteList.Add(sprite);
        //--------------------------------------------------------------------------
        atlasItem.spriteList = atlasSpriteList;
    }
}
