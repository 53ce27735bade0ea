/*
 * Builds a UIAtlas at run time from hard-coded data rather than a saved asset. A new UIAtlas
 * component is added to the given GameObject, given the material fetched under the key
 * "FontAtlas", and filled with 21 sprite entries. Each entry is made in its own brace block and
 * given a name, a pixel rectangle on that material's texture and four padding fractions. It is
 * then appended to a local list. The atlas receives the list only after every entry is built, so
 * it gets the full set in one assignment.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AtlasInitTool
{
    //字体图集
    private static void initFontAtlas(GameObject fontAtlas)
    {
        // AddComponent creates a fresh UIAtlas on the passed object, so the caller must pass a
        // live GameObject; all the sprite data below is attached to this new component only.
        var atlas = fontAtlas.AddComponent<UIAtlas>();
        // Every rectangle below is given in pixels of this material's texture, so changing the
        // material without regenerating the rectangles makes sprites sample the wrong region.
        atlas.spriteMaterial = AssetsData.GetMaterial("FontAtlas");
        // Sprites collect in a local list and reach the atlas in one assignment at the end, so the
        // order of the blocks below is the order of the atlas's list.
        List<UIAtlas.Sprite> spriteList = new List<UIAtlas.Sprite>();
        {
            // Each brace block scopes its own sprite variable, which lets every entry reuse the
            // name; to add a sprite, copy a whole block and change its name and numbers.
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidSignInAllDaysNumber_0";
            // Rect takes x, y, width and height in pixels: this entry spans x 213 up to 427 (213 +
            // 214) and y 657 up to 726 (657 + 69).
            sprite.outer = new Rect(213f, 657f, 214f, 69f);
            // Inner is set equal to outer in every entry here, so none defines a separate inner
            // border region.
            sprite.inner = new Rect(213f, 657f, 214f, 69f);
            // No entry in this atlas is marked rotated, so widths and heights are read as they lie
            // on the texture.
            sprite.rotated = false;
            // Padding is a fraction of the outer size that works out to whole pixels: left
            // 0.004672897 × 214 = 1, right 0.07009346 × 214 = 15, top 0.057971016 × 69 = 4, bottom
            // 0.24637681 × 69 = 17. To change padding, divide the pixel count by the rect's width
            // or height.
            sprite.paddingLeft = 0.004672897f;
            sprite.paddingRight = 0.07009346f;
            sprite.paddingTop = 0.057971016f;
            sprite.paddingBottom = 0.24637681f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name ="AndroidRankingTop3Number_0";
            sprite.outer = new Rect(734f, 851f, 187f, 173f);
            sprite.inner = new Rect(734f, 851f, 187f, 173f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.069518715f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.15606937f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name =  "AndroidRankingUnder3Number_0";
            sprite.outer = new Rect(428f, 660f, 191f, 66f);
            sprite.inner = new Rect(428f, 660f, 191f, 66f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.015706806f;
            sprite.paddingRight = 0.13612565f;
            sprite.paddingTop = 0.030303031f;
            sprite.paddingBottom = 0.33333334f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidSceneKnockedNumber_0";
            sprite.outer = new Rect(461f, 767f, 226f, 79f);
            sprite.inner = new Rect(461f, 767f, 226f, 79f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.0044247787f;
            sprite.paddingRight = 0.013274336f;
            sprite.paddingTop = 0.03797468f;
            sprite.paddingBottom = 0.101265825f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndoridSignInDay_whiteNumber_0";
            // Entries at x 0 stack in one column with one-pixel gaps: this one covers y 199 up to
            // 268, the next starts at 269, and the entry at y 130 ends at 198. Check that column
            // before resizing any of them.
            sprite.outer = new Rect(0f, 199f, 198f, 69f);
            sprite.inner = new Rect(0f, 199f, 198f, 69f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.01010101f;
            sprite.paddingRight = 0.15151516f;
            sprite.paddingTop = 0.028985508f;
            sprite.paddingBottom = 0.2753623f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidRankingLvNumber_0";
            sprite.outer = new Rect(0f, 335f, 193f, 74f);
            sprite.inner = new Rect(0f, 335f, 193f, 74f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.005181347f;
            sprite.paddingRight = 0.13471502f;
            sprite.paddingTop = 0.04054054f;
            sprite.paddingBottom = 0.17567568f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidScenePropNumber_0";
            sprite.outer = new Rect(0f, 269f, 212f, 65f);
            sprite.inner = new Rect(0f, 269f, 212f, 65f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.004716981f;
            sprite.paddingRight = 0.08018868f;
            sprite.paddingTop = 0.03076923f;
            sprite.paddingBottom = 0.35384616f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name ="AndoridSignInDay_YellowNumber_0";
            sprite.outer = new Rect(0f, 130f, 198f, 68f);
            sprite.inner = new Rect(0f, 130f, 198f, 68f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.01010101f;
            sprite.paddingRight = 0.15151516f;
            sprite.paddingTop = 0.029411765f;
            sprite.paddingBottom = 0.29411766f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidSignInRandomDayNumber_0";
            sprite.outer = new Rect(688f, 769f, 222f, 77f);
            sprite.inner = new Rect(688f, 769f, 222f, 77f);
            sprite.rotated = false;
            // Left and right padding match here: 0.018018018 × 222 = 4 pixels on each side.
            sprite.paddingLeft = 0.018018018f;
            sprite.paddingRight = 0.018018018f;
            sprite.paddingTop = 0.051948052f;
            sprite.paddingBottom = 0.116883114f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidLoadingNumber_0";
            // This rect reaches farthest across of all entries, 922 + 94 = 1016, and down to 968 +
            // 56 = 1024; several other rects also end at y 1024.
            sprite.outer = new Rect(922f, 968f, 94f, 56f);
            sprite.inner = new Rect(922f, 968f, 94f, 56f);
            sprite.rotated = false;
            // Zero padding adds no pixels on that side; the others convert to right 0.06382979 ×
            // 94 = 6 and bottom 0.071428575 × 56 = 4.
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.06382979f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.071428575f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidCheckPointNum_0";
            sprite.outer = new Rect(0f, 410f, 169f, 116f);
            sprite.inner = new Rect(0f, 410f, 169f, 116f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.18343195f;
            sprite.paddingTop = 0.03448276f;
            sprite.paddingBottom = 0.3448276f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidStarNumber_0";
            sprite.outer = new Rect(0f, 649f, 212f, 197f);
            sprite.inner = new Rect(0f, 649f, 212f, 197f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.03773585f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.015228426f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidTimeNum_0";
            sprite.outer = new Rect(620f, 667f, 195f, 59f);
            sprite.inner = new Rect(620f, 667f, 195f, 59f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.0051282053f;
            sprite.paddingRight = 0.020512821f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.18644068f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidDiscountNum_0";
            sprite.outer = new Rect(213f, 609f, 192f, 47f);
            sprite.inner = new Rect(213f, 609f, 192f, 47f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.041666668f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.06382979f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidMissionSelectNumber_0";
            sprite.outer = new Rect(0f, 60f, 193f, 69f);
            sprite.inner = new Rect(0f, 60f, 193f, 69f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.005181347f;
            sprite.paddingRight = 0.031088082f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.1594203f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidPowerNumber_0";
            sprite.outer = new Rect(0f, 5f, 194f, 54f);
            sprite.inner = new Rect(0f, 5f, 194f, 54f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.005154639f;
            sprite.paddingRight = 0.025773196f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.11111111f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndroidMissionNumber_0";
            sprite.outer = new Rect(213f, 727f, 247f, 119f);
            sprite.inner = new Rect(213f, 727f, 247f, 119f);
            sprite.rotated = false;
            // Padding fractions use this rect's own size: 0.008097166 × 247 = 2 and 0.004048583 ×
            // 247 = 1 across, 0.008403362 × 119 = 1 down.
            sprite.paddingLeft = 0.008097166f;
            sprite.paddingRight = 0.004048583f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.008403362f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "TORVORIXGoldCoinNum_0";
            sprite.outer = new Rect(515f, 860f, 218f, 164f);
            sprite.inner = new Rect(515f, 860f, 218f, 164f);
            sprite.rotated = false;
            sprite.paddingLeft = 0.0045871558f;
            sprite.paddingRight = 0.0045871558f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.036585364f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "TORVORIXTitle_0";
            // This is the widest entry, 514 by 177; its padding converts to right 0.031128405 ×
            // 514 = 16 and bottom 0.073446326 × 177 = 13 pixels.
            sprite.outer = new Rect(0f, 847f, 514f, 177f);
            sprite.inner = new Rect(0f, 847f, 514f, 177f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.031128405f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.073446326f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndriodSelelctLvPowerNum_0";
            sprite.outer = new Rect(816f, 660f, 155f, 66f);
            sprite.inner = new Rect(816f, 660f, 155f, 66f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.032258064f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.21212122f;
            spriteList.Add(sprite);
        }
        {
            var sprite = new UIAtlas.Sprite();
            sprite.name = "AndriodSignMonth_0";
            sprite.outer = new Rect(0f, 527f, 166f, 121f);
            sprite.inner = new Rect(0f, 527f, 166f, 121f);
            sprite.rotated = false;
            sprite.paddingLeft = 0f;
            sprite.paddingRight = 0.084337346f;
            sprite.paddingTop = 0f;
            sprite.paddingBottom = 0.1570248f;
            spriteList.Add(sprite);
        }
        // The list holds 21 entries at this point; put any new block above this line so it is part
        // of the list handed over here.
        atlas.spriteList = spriteList;
    }
}
