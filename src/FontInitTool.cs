/*
 * Attaches NGUI UIFont components to UI prefabs fetched from AssetsData, so each prefab becomes a
 * usable font in one startup pass. startInit is the entry point: it looks up each prefab by name
 * and passes it to its own private init method. That method adds a UIFont to the GameObject and
 * fills it in. The first three init methods set up dynamic fonts backed by TrueType assets. The
 * rest build bitmap fonts by hand: they write BMFont metrics and one glyph rectangle per character
 * code, then bind the font to the "FontAtlas" atlas. The init methods share no state with each
 * other apart from the AssetsData lookups each one makes.
 */
using UnityEngine;
/// <summary>
/// Declares no fields and only groups the static setup routine with its per-font helpers.
/// </summary>
public class FontInitTool
{
    /// <summary>
    /// The constructor does nothing, because all work runs through static methods and an instance
    /// carries no data.
    /// </summary>
    public FontInitTool( ){
    
    }
    /// <summary>
    /// Runs the whole font setup in one pass. Each line fetches one UI prefab by its exact asset
    /// name and hands it to the matching init method. Each init method calls AddComponent, so
    /// running this twice on the same prefab objects asks Unity for a second UIFont on each one
    /// rather than updating the first. The calls run in sequence with no error handling, so an
    /// exception in any one of them skips all the calls after it.
    /// </summary>
    public static 
    void startInit()
    {   
        // If GetUIPrefab returns a C# null for a name, the AddComponent call inside the init
        // method throws a NullReferenceException. That aborts startInit, and none of the fonts
        // below it are set up.
        initW7_0( AssetsData.GetUIPrefab("W7_0"));

       // This prefab and the W9_tips prefab on the next call both read the "W9_0" TrueType asset.
       // Replacing that asset changes the characters of both fonts.
       initW9_0( AssetsData.GetUIPrefab("W9_0"));

       initW9_tips( AssetsData.GetUIPrefab("W9_tips"));

       // Prefab keys are passed verbatim, so these strings must match the asset names exactly as
       // spelled. Renaming an init method does not change which prefab it receives, and renaming a
       // prefab needs the string here changed too.
       initAndriodSelectLvPowerNum( AssetsData.GetUIPrefab("AndriodSelectLvPowerNum"));

       initAndriodSignMonth( AssetsData.GetUIPrefab("AndriodSignMonth"));

       initAndroidCheckPointNum( AssetsData.GetUIPrefab("AndroidCheckPointNum"));

       initAndroidDiscountNum( AssetsData.GetUIPrefab("AndroidDiscountNum"));

       initAndroidLoadingFont( AssetsData.GetUIPrefab("AndroidLoadingFont"));

       initAndroidMissionNumberForFont( AssetsData.GetUIPrefab("AndroidMissionNumberForFont"));

       initAndroidMissionSelectFont( AssetsData.GetUIPrefab("AndroidMissionSelectFont"));

       initAndroidPownerNum( AssetsData.GetUIPrefab("AndroidPownerNum"));

       initAndroidRankingTop3Font( AssetsData.GetUIPrefab("AndroidRankingTop3Font"));

       initAndroidRankingUnderFont( AssetsData.GetUIPrefab("AndroidRankingUnderFont"));

       initAndroidRankNuberFont( AssetsData.GetUIPrefab("AndroidRankNuberFont"));

       // This font and AndroidStarNumber further down describe the same sprite with identical
       // glyph rectangles and differ only in horizontal spacing. Any change to that sprite sheet
       // has to be made in both init methods.
       initAndroidRulePanelCoinNum( AssetsData.GetUIPrefab("AndroidRulePanelCoinNum"));

       initAndroidSceneKnockedFont( AssetsData.GetUIPrefab("AndroidSceneKnockedFont"));

       initAndroidScenePropFont( AssetsData.GetUIPrefab("AndroidScenePropFont"));

       initAndroidSingnInAllDaysFont( AssetsData.GetUIPrefab("AndroidSingnInAllDaysFont"));

       initAndroidSingnInDay_whiteFont( AssetsData.GetUIPrefab("AndroidSingnInDay_whiteFont"));

       initAndroidSingnInDay_YellowNumber( AssetsData.GetUIPrefab("AndroidSingnInDay_YellowNumber"));

       initAndroidSingnInRandomDayFont( AssetsData.GetUIPrefab("AndroidSingnInRandomDayFont"));

       initAndroidStarNumber( AssetsData.GetUIPrefab("AndroidStarNumber"));

       initAndroidTimeNum( AssetsData.GetUIPrefab("AndroidTimeNum"));

       // The gold coin font and the title font below both define code 20803, but each takes it
       // from its own sprite with its own rectangle. Editing one glyph table does not affect the
       // other.
       initTORVORIXGoldCoinNum( AssetsData.GetUIPrefab("TORVORIXGoldCoinNum"));

       // TORVORIXTitle must come last only if nothing else reads it during startup. Order does not
       // matter otherwise, because every method writes only to its own prefab.
       initTORVORIXTitle( AssetsData.GetUIPrefab("TORVORIXTitle"));
                
    }

    ////字体预设体处理
    	
    static void initW7_0( GameObject  w7_0){
		
		// Turns the W7_0 prefab into a dynamic font. Instead of a fixed glyph table, UIFont draws
		// characters from a TrueType asset, so this font has no per-character rectangles, sprite
		// name or atlas. Its only settings are the size to rasterise at and the font asset.
		UIFont font = w7_0.AddComponent<UIFont>();		

		// The size NGUI asks the TrueType font to render its glyphs at. Labels using this font
		// draw from glyphs made at 64, not from a bitmap sheet.
		font.dynamicFontSize = 64;
		
		// The TrueType asset is looked up under the same key as the prefab. No atlas is assigned,
		// unlike the bitmap fonts further down.
		font.dynamicFont = AssetsData.GetTTFObject("W7_0");
				
	}
    	
    /// <summary>
    /// Configured the same way as W7_0, with the same 64 size, but backed by the "W9_0" TrueType
    /// asset.
    /// </summary>
    static void initW9_0( GameObject  w9_0){
		
		UIFont font = w9_0.AddComponent<UIFont>();		

		font.dynamicFontSize = 64;
		
		// This asset is also read by initW9_tips, so both fonts render from one TrueType source.
		font.dynamicFont = AssetsData.GetTTFObject("W9_0");
				
	}
    	
    /// <summary>
    /// The tips font reuses the "W9_0" TrueType asset instead of one of its own. It differs from
    /// the W9_0 font only by an added vertical spacing, so it draws the same characters with
    /// different line spacing.
    /// </summary>
    static void initW9_tips( GameObject  w9_tips){
		
		UIFont font = w9_tips.AddComponent<UIFont>();		

		font.dynamicFontSize = 64;
		
		// verticalSpacing adds 5 pixels between lines of multi-line text. The W9_0 font above does
		// not set this value, which is the only difference between the two.
		font.verticalSpacing = 5;
		
		font.dynamicFont = AssetsData.GetTTFObject("W9_0");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font for the prefab. After adding UIFont, it writes the BMFont sheet
	/// metrics, then looks up or creates one BMGlyph per character code. For each glyph it records
	/// where the glyph sits in the sprite and how far the pen moves after it, and finally attaches
	/// the atlas. This table covers '/' (code 47) and the digits '0' to '9' (codes 48 to 57).
	/// Characters outside these codes have no entry here.
	/// </summary>
	static void initAndriodSelectLvPowerNum( GameObject  andriodSelectLvPowerNum){
		
		// AddComponent creates a new UIFont on the prefab, and the metrics and glyph table below
		// are all written onto that component's bmFont.
		UIFont font = andriodSelectLvPowerNum.AddComponent<UIFont>();
		
		// charSize 32 and baseOffset 26 are the BMFont line size and baseline. Every bitmap font
		// in this class uses the same pair. The glyph rectangles are placed relative to them, so
		// changing either one moves how these characters sit on a text line.
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// texWidth and texHeight give the pixel size of the glyph sheet that the x and y values
		// below are measured in, so every rectangle has to fit inside it. Here the top row ends
		// with '/' at 140 + 16 = 156 and the lower row ends at 35 + 34 = 69, both within 160 by
		// 80.
		font.bmFont.texWidth = 160;
		
		font.bmFont.texHeight = 80;
		
		// spriteName names the entry inside FontAtlas that holds this glyph sheet. It is matched
		// exactly as written, so it must stay identical to the atlas sprite name even where its
		// spelling differs from the prefab key.
		font.bmFont.spriteName = "AndriodSelelctLvPowerNum_0";	
				
		{
			//id:47
			BMGlyph glyph_1 = font.bmFont.GetGlyph(47,true);
			// GetGlyph with true creates the entry for code 47 ('/') if the table has none yet, so
			// this block both adds and positions the glyph. The '/' sits at the right end of the
			// top row, after '0' to '4', at x 140, and is 16 wide against 27 for the digits.
			glyph_1.x = 140;
			glyph_1.y = 0;
			glyph_1.width = 16;
			glyph_1.height = 34;
			// Zero offsets draw the glyph exactly at the pen position. Advance equals width, so
			// consecutive glyphs touch with no gap or overlap unless the font sets a horizontal
			// spacing. Every glyph in this class follows this pattern.
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 16;
			// A channel value of 15 sets all four BMFont channel bits (1 + 2 + 4 + 8), so the
			// glyph is read from the full RGBA texture rather than from one packed channel. Every
			// glyph in this class uses 15.
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			// Digits sit in cells 27 wide with a one-pixel gutter, so each next x is the previous
			// x plus 28: '0' at 0, '1' at 28, '2' at 56, '3' at 84 and '4' at 112. '/' takes the
			// remaining space at 140.
			glyph_2.x = 0;
			glyph_2.y = 0;
			glyph_2.width = 27;
			glyph_2.height = 34;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 27;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 28;
			glyph_3.y = 0;
			glyph_3.width = 27;
			glyph_3.height = 34;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 27;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 56;
			glyph_4.y = 0;
			glyph_4.width = 27;
			glyph_4.height = 34;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 27;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 84;
			glyph_5.y = 0;
			glyph_5.width = 27;
			glyph_5.height = 34;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 27;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 112;
			glyph_6.y = 0;
			glyph_6.width = 27;
			glyph_6.height = 34;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 27;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			// The second row starts at y 35, which is the first row's height 34 plus the gutter.
			// '5' to '9' reuse the x positions 0 to 112 of the row above.
			glyph_7.x = 0;
			glyph_7.y = 35;
			glyph_7.width = 27;
			glyph_7.height = 34;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 27;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 28;
			glyph_8.y = 35;
			glyph_8.width = 27;
			glyph_8.height = 34;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 27;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 56;
			glyph_9.y = 35;
			glyph_9.width = 27;
			glyph_9.height = 34;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 27;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 84;
			glyph_10.y = 35;
			glyph_10.width = 27;
			glyph_10.height = 34;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 27;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 112;
			glyph_11.y = 35;
			glyph_11.width = 27;
			glyph_11.height = 34;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 27;
			glyph_11.channel = 15;		
		}
		
		// The atlas is attached only after the sprite name and every glyph rectangle are written,
		// so it binds to a complete table. All bitmap fonts in this class attach the same
		// "FontAtlas", so they all draw from one shared texture.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits '0' to '9' plus one further character at code 26376.
	/// All eleven are drawn in equal 41 by 40 cells, so every character in a string moves the pen
	/// by the same 41 pixels. This font sets no horizontal spacing.
	/// </summary>
	static void initAndriodSignMonth( GameObject  andriodSignMonth){
		
		UIFont font = andriodSignMonth.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The cells are 41 wide and 40 high with a one-pixel gutter, four to a row. The right-most
		// cell ends at 126 + 41 = 167 and the third row ends at 82 + 40 = 122, both inside the 180
		// by 140 sheet.
		font.bmFont.texWidth = 180;
		
		font.bmFont.texHeight = 140;
		
		font.bmFont.spriteName = "AndriodSignMonth_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// Cell x positions step by 42 (41 + 1): '0' at 0, '1' at 42, '2' at 84, '3' at 126,
			// then the layout wraps to the next row.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 41;
			glyph_1.height = 40;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 41;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 42;
			glyph_2.y = 0;
			glyph_2.width = 41;
			glyph_2.height = 40;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 41;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 84;
			glyph_3.y = 0;
			glyph_3.width = 41;
			glyph_3.height = 40;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 41;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 126;
			glyph_4.y = 0;
			glyph_4.width = 41;
			glyph_4.height = 40;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 41;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			// '4' opens the second row at y 41, which is the 40-pixel cell height plus the gutter.
			glyph_5.x = 0;
			glyph_5.y = 41;
			glyph_5.width = 41;
			glyph_5.height = 40;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 41;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 42;
			glyph_6.y = 41;
			glyph_6.width = 41;
			glyph_6.height = 40;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 41;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 84;
			glyph_7.y = 41;
			glyph_7.width = 41;
			glyph_7.height = 40;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 41;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 126;
			glyph_8.y = 41;
			glyph_8.width = 41;
			glyph_8.height = 40;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 41;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			// The third row at y 82 (2 × 41) holds '8', '9' and then the extra character.
			glyph_9.x = 0;
			glyph_9.y = 82;
			glyph_9.width = 41;
			glyph_9.height = 40;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 41;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 42;
			glyph_10.y = 82;
			glyph_10.width = 41;
			glyph_10.height = 40;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 41;
			glyph_10.channel = 15;		
		}
		
		{
			//id:26376
			BMGlyph glyph_11 = font.bmFont.GetGlyph(26376,true);
			// Code 26376 lies outside the ASCII range but uses the digit cell size, so it lines up
			// with the numbers printed beside it. Text in this font can only mix it with the
			// digits defined above.
			glyph_11.x = 84;
			glyph_11.y = 82;
			glyph_11.width = 41;
			glyph_11.height = 40;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 41;
			glyph_11.channel = 15;		
		}
		
		// Same shared atlas as the other bitmap fonts. The sprite named above must exist in it for
		// these rectangles to find their pixels.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits plus two further codes, 20851 and 31532. Unlike the
	/// fixed-cell fonts above, the widths vary from 31 to 40 and each advance follows its width, so
	/// the pen moves a different distance per character. A -2 horizontal spacing is applied on top.
	/// </summary>
	static void initAndroidCheckPointNum( GameObject  androidCheckPointNum){
		
		UIFont font = androidCheckPointNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The sheet is packed out of code order. The top row holds '1', '0', '4', '5', '6' and
		// ends at 137 + 33 = 170. The middle row holds '7', '8', '9', '3', '2' and ends at 135 +
		// 31 = 166. The bottom row holds the two extra characters and ends at 82 + 39 = 121. All
		// of this lies within 200 by 160.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 160;
		
		font.bmFont.spriteName = "AndroidCheckPointNum_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' starts at x 35 because '1' takes 0 to 33 at the start of the same row. Reading
			// the blocks in code order does not give neighbouring positions on the sheet.
			glyph_1.x = 35;
			glyph_1.y = 0;
			glyph_1.width = 33;
			glyph_1.height = 40;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 33;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			// '1' is 34 wide, one pixel wider than most digits here, and its advance matches.
			// Numbers containing '1' therefore come out slightly wider.
			glyph_2.x = 0;
			glyph_2.y = 0;
			glyph_2.width = 34;
			glyph_2.height = 40;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 34;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			// '2' and '3' are narrower (31 and 32) and sit at the right end of the second row, '3'
			// at 102 and '2' after it at 135.
			glyph_3.x = 135;
			glyph_3.y = 41;
			glyph_3.width = 31;
			glyph_3.height = 40;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 31;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 102;
			glyph_4.y = 41;
			glyph_4.width = 32;
			glyph_4.height = 40;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 32;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 69;
			glyph_5.y = 0;
			glyph_5.width = 33;
			glyph_5.height = 40;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 33;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 103;
			glyph_6.y = 0;
			glyph_6.width = 33;
			glyph_6.height = 40;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 33;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 137;
			glyph_7.y = 0;
			glyph_7.width = 33;
			glyph_7.height = 40;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 33;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			// '7', '8' and '9' start the second row at y 41 and step by 34, the 33-pixel width
			// plus the gutter.
			glyph_8.x = 0;
			glyph_8.y = 41;
			glyph_8.width = 33;
			glyph_8.height = 40;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 33;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 34;
			glyph_9.y = 41;
			glyph_9.width = 33;
			glyph_9.height = 40;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 33;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 68;
			glyph_10.y = 41;
			glyph_10.width = 33;
			glyph_10.height = 40;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 33;
			glyph_10.channel = 15;		
		}
		
		{
			//id:20851
			BMGlyph glyph_11 = font.bmFont.GetGlyph(20851,true);
			// Code 20851 is 35 by 38, two pixels shorter than the digits. With offsetY zero it is
			// drawn from the same top line, so its bottom edge sits two pixels above theirs.
			glyph_11.x = 41;
			glyph_11.y = 82;
			glyph_11.width = 35;
			glyph_11.height = 38;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 35;
			glyph_11.channel = 15;		
		}
		
		{
			//id:31532
			BMGlyph glyph_12 = font.bmFont.GetGlyph(31532,true);
			// Code 31532 is the widest glyph here at 40 and opens the bottom row. 20851 follows it
			// at 41, the width plus the gutter.
			glyph_12.x = 0;
			glyph_12.y = 82;
			glyph_12.width = 40;
			glyph_12.height = 39;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 40;
			glyph_12.channel = 15;		
		}
		
		// The spacing is added to each advance, pulling every following character 2 pixels left.
		// In "00" the second '0' starts at 33 - 2 = 31, so the two overlap by 2 pixels.
		font.horizontalSpacing = -2;
		
		// Shared atlas, attached after the table is complete.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits and '.' (code 46). The digits are a fixed 25 wide and
	/// the point only 12, so decimal values take less room than whole digits. No horizontal spacing
	/// is set.
	/// </summary>
	static void initAndroidDiscountNum( GameObject  androidDiscountNum){
		
		UIFont font = androidDiscountNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// '0' to '6' fill the top row at an x step of 26, ending at 156 + 25 = 181. '.' fits into
		// the leftover space from 182 to 194. '7' to '9' go to a second row ending at 24 + 23 =
		// 47, within 200 by 50.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 50;
		
		font.bmFont.spriteName = "AndroidDiscountNum_0";	
				
		{
			//id:46
			BMGlyph glyph_1 = font.bmFont.GetGlyph(46,true);
			// The point's advance is 12, so "8.5" measures 25 + 12 + 25 = 62 pixels.
			glyph_1.x = 182;
			glyph_1.y = 0;
			glyph_1.width = 12;
			glyph_1.height = 23;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 12;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			// Digits step by 26, the 25-pixel width plus a one-pixel gutter: '0' at 0, '1' at 26,
			// '2' at 52.
			glyph_2.x = 0;
			glyph_2.y = 0;
			glyph_2.width = 25;
			glyph_2.height = 23;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 25;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 26;
			glyph_3.y = 0;
			glyph_3.width = 25;
			glyph_3.height = 23;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 25;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 52;
			glyph_4.y = 0;
			glyph_4.width = 25;
			glyph_4.height = 23;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 25;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 78;
			glyph_5.y = 0;
			glyph_5.width = 25;
			glyph_5.height = 23;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 25;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 104;
			glyph_6.y = 0;
			glyph_6.width = 25;
			glyph_6.height = 23;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 25;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			glyph_7.x = 130;
			glyph_7.y = 0;
			glyph_7.width = 25;
			glyph_7.height = 23;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 25;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 156;
			glyph_8.y = 0;
			glyph_8.width = 25;
			glyph_8.height = 23;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 25;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			// '7' opens the second row at y 24, the 23-pixel height plus the gutter.
			glyph_9.x = 0;
			glyph_9.y = 24;
			glyph_9.width = 25;
			glyph_9.height = 23;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 25;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 26;
			glyph_10.y = 24;
			glyph_10.width = 25;
			glyph_10.height = 23;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 25;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 52;
			glyph_11.y = 24;
			glyph_11.width = 25;
			glyph_11.height = 23;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 25;
			glyph_11.channel = 15;		
		}
		
		// Shared atlas, attached after the glyph table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with '%' (code 37) and the digits '0' to '9', all in equal 18 by 18
	/// cells. Every character advances 18 pixels, and no spacing is set.
	/// </summary>
	static void initAndroidLoadingFont( GameObject  androidLoadingFont){
		
		UIFont font = androidLoadingFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Five cells per row at a step of 19 end at 76 + 18 = 94, within 100. Three rows at y 0,
		// 19 and 38 end at 56, within 60.
		font.bmFont.texWidth = 100;
		
		font.bmFont.texHeight = 60;
		
		// The sprite is "AndroidLoadingNumber_0", which is not derived from the prefab key.
		// Renaming either side alone breaks the link between font and atlas sprite.
		font.bmFont.spriteName = "AndroidLoadingNumber_0";	
				
		{
			//id:37
			BMGlyph glyph_1 = font.bmFont.GetGlyph(37,true);
			// '%' takes the first cell, which shifts every digit one cell along from its code
			// order. '0' sits at 19, and '4' wraps to x 0 of the next row.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 18;
			glyph_1.height = 18;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 18;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			glyph_2.x = 19;
			glyph_2.y = 0;
			glyph_2.width = 18;
			glyph_2.height = 18;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 18;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 38;
			glyph_3.y = 0;
			glyph_3.width = 18;
			glyph_3.height = 18;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 18;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 57;
			glyph_4.y = 0;
			glyph_4.width = 18;
			glyph_4.height = 18;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 18;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 76;
			glyph_5.y = 0;
			glyph_5.width = 18;
			glyph_5.height = 18;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 18;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			// '4' to '8' make up the second row at y 19, the 18-pixel height plus the gutter.
			glyph_6.x = 0;
			glyph_6.y = 19;
			glyph_6.width = 18;
			glyph_6.height = 18;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 18;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			glyph_7.x = 19;
			glyph_7.y = 19;
			glyph_7.width = 18;
			glyph_7.height = 18;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 18;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 38;
			glyph_8.y = 19;
			glyph_8.width = 18;
			glyph_8.height = 18;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 18;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 57;
			glyph_9.y = 19;
			glyph_9.width = 18;
			glyph_9.height = 18;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 18;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 76;
			glyph_10.y = 19;
			glyph_10.width = 18;
			glyph_10.height = 18;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 18;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			// '9' is alone on the third row at y 38, because '%' used up a slot in the first row.
			glyph_11.x = 0;
			glyph_11.y = 38;
			glyph_11.width = 18;
			glyph_11.height = 18;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 18;
			glyph_11.channel = 15;		
		}
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from large 49 by 59 cells. Each digit advances 49 pixels,
	/// and no spacing is set.
	/// </summary>
	static void initAndroidMissionNumberForFont( GameObject  androidMissionNumberForFont){
		
		UIFont font = androidMissionNumberForFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Cells step by 50, five per row. The last column ends at 200 + 49 = 249 against a width
		// of 250, and the second row ends at 60 + 59 = 119 against a height of 120. Only one pixel
		// is spare in each direction, so taller or wider glyphs would need a larger sheet.
		font.bmFont.texWidth = 250;
		
		font.bmFont.texHeight = 120;
		
		font.bmFont.spriteName = "AndroidMissionNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '4' fill the top row at x 0, 50, 100, 150 and 200.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 49;
			glyph_1.height = 59;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 49;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 50;
			glyph_2.y = 0;
			glyph_2.width = 49;
			glyph_2.height = 59;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 49;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 100;
			glyph_3.y = 0;
			glyph_3.width = 49;
			glyph_3.height = 59;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 49;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 150;
			glyph_4.y = 0;
			glyph_4.width = 49;
			glyph_4.height = 59;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 49;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 200;
			glyph_5.y = 0;
			glyph_5.width = 49;
			glyph_5.height = 59;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 49;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			// '5' to '9' repeat those x positions on the second row at y 60.
			glyph_6.x = 0;
			glyph_6.y = 60;
			glyph_6.width = 49;
			glyph_6.height = 59;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 49;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 50;
			glyph_7.y = 60;
			glyph_7.width = 49;
			glyph_7.height = 59;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 49;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 100;
			glyph_8.y = 60;
			glyph_8.width = 49;
			glyph_8.height = 59;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 49;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 150;
			glyph_9.y = 60;
			glyph_9.width = 49;
			glyph_9.height = 59;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 49;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 200;
			glyph_10.y = 60;
			glyph_10.width = 49;
			glyph_10.height = 59;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 49;
			glyph_10.channel = 15;		
		}
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits, '.' (46), '/' (47) and two further codes, 19975 and
	/// 38065. Most glyphs are 29 wide, but '/' is 17, '.' is 20 and 38065 is 25. Each advance
	/// follows its width and no spacing is set.
	/// </summary>
	static void initAndroidMissionSelectFont( GameObject  androidMissionSelectFont){
		
		UIFont font = androidMissionSelectFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The top row holds '0' to '5' at a step of 30, ending at 150 + 29 = 179, then '/' at 180,
		// ending at 197. The second row at y 37 holds '6' to '9', 19975, 38065 and '.', ending at
		// 176 + 20 = 196. The bottom edge is 37 + 36 = 73, inside 200 by 80.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 80;
		
		font.bmFont.spriteName = "AndroidMissionSelectNumber_0";	
				
		{
			//id:46
			BMGlyph glyph_1 = font.bmFont.GetGlyph(46,true);
			// '.' comes first in code order but is the last glyph of the second row, at x 176 and
			// y 37.
			glyph_1.x = 176;
			glyph_1.y = 37;
			glyph_1.width = 20;
			glyph_1.height = 36;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 20;
			glyph_1.channel = 15;		
		}
		
		{
			//id:47
			BMGlyph glyph_2 = font.bmFont.GetGlyph(47,true);
			// '/' fills the end of the top row after '5', at 150 + 29 + 1 = 180.
			glyph_2.x = 180;
			glyph_2.y = 0;
			glyph_2.width = 17;
			glyph_2.height = 36;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 17;
			glyph_2.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_3 = font.bmFont.GetGlyph(48,true);
			// Digits step by 30: '0' at 0, '1' at 30, up to '5' at 150. After that the row has
			// room only for the narrow '/'.
			glyph_3.x = 0;
			glyph_3.y = 0;
			glyph_3.width = 29;
			glyph_3.height = 36;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 29;
			glyph_3.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_4 = font.bmFont.GetGlyph(49,true);
			glyph_4.x = 30;
			glyph_4.y = 0;
			glyph_4.width = 29;
			glyph_4.height = 36;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 29;
			glyph_4.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_5 = font.bmFont.GetGlyph(50,true);
			glyph_5.x = 60;
			glyph_5.y = 0;
			glyph_5.width = 29;
			glyph_5.height = 36;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 29;
			glyph_5.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_6 = font.bmFont.GetGlyph(51,true);
			glyph_6.x = 90;
			glyph_6.y = 0;
			glyph_6.width = 29;
			glyph_6.height = 36;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 29;
			glyph_6.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_7 = font.bmFont.GetGlyph(52,true);
			glyph_7.x = 120;
			glyph_7.y = 0;
			glyph_7.width = 29;
			glyph_7.height = 36;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 29;
			glyph_7.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_8 = font.bmFont.GetGlyph(53,true);
			glyph_8.x = 150;
			glyph_8.y = 0;
			glyph_8.width = 29;
			glyph_8.height = 36;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 29;
			glyph_8.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_9 = font.bmFont.GetGlyph(54,true);
			// '6' opens the second row at y 37, the 36-pixel height plus the gutter.
			glyph_9.x = 0;
			glyph_9.y = 37;
			glyph_9.width = 29;
			glyph_9.height = 36;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 29;
			glyph_9.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_10 = font.bmFont.GetGlyph(55,true);
			glyph_10.x = 30;
			glyph_10.y = 37;
			glyph_10.width = 29;
			glyph_10.height = 36;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 29;
			glyph_10.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_11 = font.bmFont.GetGlyph(56,true);
			glyph_11.x = 60;
			glyph_11.y = 37;
			glyph_11.width = 29;
			glyph_11.height = 36;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 29;
			glyph_11.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_12 = font.bmFont.GetGlyph(57,true);
			glyph_12.x = 90;
			glyph_12.y = 37;
			glyph_12.width = 29;
			glyph_12.height = 36;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 29;
			glyph_12.channel = 15;		
		}
		
		{
			//id:19975
			BMGlyph glyph_13 = font.bmFont.GetGlyph(19975,true);
			// Code 19975 uses the digit cell size, so it sits in line with the numbers.
			glyph_13.x = 120;
			glyph_13.y = 37;
			glyph_13.width = 29;
			glyph_13.height = 36;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 29;
			glyph_13.channel = 15;		
		}
		
		{
			//id:38065
			BMGlyph glyph_14 = font.bmFont.GetGlyph(38065,true);
			// Code 38065 is 25 wide, so '.' after it starts at 150 + 25 + 1 = 176.
			glyph_14.x = 150;
			glyph_14.y = 37;
			glyph_14.width = 25;
			glyph_14.height = 36;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 25;
			glyph_14.channel = 15;		
		}
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits, '+' (43), ':' (58) and two further codes, 21518 and
	/// 31186. '1' is only 15 wide against 23 for the other digits, so digit strings here are not
	/// fixed-width. A -2 spacing is applied on top.
	/// </summary>
	static void initAndroidPownerNum( GameObject  androidPownerNum){
		
		UIFont font = androidPownerNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The top row holds 21518 at 0, 31186 at 31, then '0', '2', '3', '4' and '5' from 62 at a
		// step of 24, with '1' at 182 ending at 197. The second row at y 28 holds '6' to '9', '+'
		// and ':', ending at 116 + 15 = 131. The bottom edge is 28 + 27 = 55, within 200 by 60.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 60;
		
		font.bmFont.spriteName = "AndroidPowerNumber_0";	
				
		{
			//id:43
			BMGlyph glyph_1 = font.bmFont.GetGlyph(43,true);
			// '+' is 19 wide and sits after '9' on the second row, at 72 + 23 + 1 = 96.
			glyph_1.x = 96;
			glyph_1.y = 28;
			glyph_1.width = 19;
			glyph_1.height = 27;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 19;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			// '0' starts at 62, which is 31 + 30 + 1, after the two 30-wide characters at the
			// start of the row.
			glyph_2.x = 62;
			glyph_2.y = 0;
			glyph_2.width = 23;
			glyph_2.height = 27;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 23;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			// '1' is 15 wide at the end of the top row, so "10" measures 15 + 23 = 38 pixels
			// before spacing.
			glyph_3.x = 182;
			glyph_3.y = 0;
			glyph_3.width = 15;
			glyph_3.height = 27;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 15;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 86;
			glyph_4.y = 0;
			glyph_4.width = 23;
			glyph_4.height = 27;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 23;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 110;
			glyph_5.y = 0;
			glyph_5.width = 23;
			glyph_5.height = 27;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 23;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 134;
			glyph_6.y = 0;
			glyph_6.width = 23;
			glyph_6.height = 27;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 23;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			glyph_7.x = 158;
			glyph_7.y = 0;
			glyph_7.width = 23;
			glyph_7.height = 27;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 23;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			// '6' to '9' open the second row at y 28 and step by 24.
			glyph_8.x = 0;
			glyph_8.y = 28;
			glyph_8.width = 23;
			glyph_8.height = 27;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 23;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 24;
			glyph_9.y = 28;
			glyph_9.width = 23;
			glyph_9.height = 27;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 23;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 48;
			glyph_10.y = 28;
			glyph_10.width = 23;
			glyph_10.height = 27;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 23;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 72;
			glyph_11.y = 28;
			glyph_11.width = 23;
			glyph_11.height = 27;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 23;
			glyph_11.channel = 15;		
		}
		
		{
			//id:58
			BMGlyph glyph_12 = font.bmFont.GetGlyph(58,true);
			// ':' is 15 wide, the same as '1', and follows '+' at 96 + 19 + 1 = 116.
			glyph_12.x = 116;
			glyph_12.y = 28;
			glyph_12.width = 15;
			glyph_12.height = 27;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 15;
			glyph_12.channel = 15;		
		}
		
		{
			//id:21518
			BMGlyph glyph_13 = font.bmFont.GetGlyph(21518,true);
			// The two 30-wide characters are placed first on the sheet, at 0 and 31.
			glyph_13.x = 0;
			glyph_13.y = 0;
			glyph_13.width = 30;
			glyph_13.height = 27;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 30;
			glyph_13.channel = 15;		
		}
		
		{
			//id:31186
			BMGlyph glyph_14 = font.bmFont.GetGlyph(31186,true);
			glyph_14.x = 31;
			glyph_14.y = 0;
			glyph_14.width = 30;
			glyph_14.height = 27;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 30;
			glyph_14.channel = 15;		
		}
		
		// The spacing takes 2 pixels off each step, so in "10" the '0' starts 15 - 2 = 13 pixels
		// after the '1'.
		font.horizontalSpacing = -2;
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits, '/' (47), ':' (58), 'x' (120) and four further codes:
	/// 25105, 25490, 30340 and 34892. All glyphs are 43 high. The four codes are 45 wide, the
	/// digits 33, 'x' 32, ':' 31 and '/' 18. No spacing is set.
	/// </summary>
	static void initAndroidRankingTop3Font( GameObject  androidRankingTop3Font){
		
		UIFont font = androidRankingTop3Font.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Rows sit at y 0, 44, 88 and 132, a step of 43 + 1, and the last ends at 175. The widest
		// rows end at 138 + 45 = 183 and, for '/', at 170 + 18 = 188, inside 200 by 200.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 200;
		
		font.bmFont.spriteName = "AndroidRankingTop3Number_0";	
				
		{
			//id:47
			BMGlyph glyph_1 = font.bmFont.GetGlyph(47,true);
			// '/' comes first in code order but finishes the second row at x 170, after '0' to
			// '4'.
			glyph_1.x = 170;
			glyph_1.y = 44;
			glyph_1.width = 18;
			glyph_1.height = 43;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 18;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			// Digits step by 34: '0' to '4' on the row at y 44, then '5' to '9' on the row at y
			// 88.
			glyph_2.x = 0;
			glyph_2.y = 44;
			glyph_2.width = 33;
			glyph_2.height = 43;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 33;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 34;
			glyph_3.y = 44;
			glyph_3.width = 33;
			glyph_3.height = 43;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 33;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 68;
			glyph_4.y = 44;
			glyph_4.width = 33;
			glyph_4.height = 43;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 33;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 102;
			glyph_5.y = 44;
			glyph_5.width = 33;
			glyph_5.height = 43;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 33;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 136;
			glyph_6.y = 44;
			glyph_6.width = 33;
			glyph_6.height = 43;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 33;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			// '5' opens the third row at y 88, which is 44 + 43 + 1.
			glyph_7.x = 0;
			glyph_7.y = 88;
			glyph_7.width = 33;
			glyph_7.height = 43;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 33;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 34;
			glyph_8.y = 88;
			glyph_8.width = 33;
			glyph_8.height = 43;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 33;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 68;
			glyph_9.y = 88;
			glyph_9.width = 33;
			glyph_9.height = 43;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 33;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 102;
			glyph_10.y = 88;
			glyph_10.width = 33;
			glyph_10.height = 43;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 33;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 136;
			glyph_11.y = 88;
			glyph_11.width = 33;
			glyph_11.height = 43;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 33;
			glyph_11.channel = 15;		
		}
		
		{
			//id:58
			BMGlyph glyph_12 = font.bmFont.GetGlyph(58,true);
			// ':' sits at 33 on the fourth row, right after 'x' at 0 to 32.
			glyph_12.x = 33;
			glyph_12.y = 132;
			glyph_12.width = 31;
			glyph_12.height = 43;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 31;
			glyph_12.channel = 15;		
		}
		
		{
			//id:120
			BMGlyph glyph_13 = font.bmFont.GetGlyph(120,true);
			// 'x' is the only letter in this table. It is 32 wide and opens the fourth row.
			glyph_13.x = 0;
			glyph_13.y = 132;
			glyph_13.width = 32;
			glyph_13.height = 43;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 32;
			glyph_13.channel = 15;		
		}
		
		{
			//id:25105
			BMGlyph glyph_14 = font.bmFont.GetGlyph(25105,true);
			// The four 45-wide characters fill the top row at a step of 46: 0, 46, 92 and 138.
			glyph_14.x = 0;
			glyph_14.y = 0;
			glyph_14.width = 45;
			glyph_14.height = 43;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 45;
			glyph_14.channel = 15;		
		}
		
		{
			//id:25490
			BMGlyph glyph_15 = font.bmFont.GetGlyph(25490,true);
			glyph_15.x = 46;
			glyph_15.y = 0;
			glyph_15.width = 45;
			glyph_15.height = 43;
			glyph_15.offsetX = 0;
			glyph_15.offsetY = 0;
			glyph_15.advance = 45;
			glyph_15.channel = 15;		
		}
		
		{
			//id:30340
			BMGlyph glyph_16 = font.bmFont.GetGlyph(30340,true);
			glyph_16.x = 92;
			glyph_16.y = 0;
			glyph_16.width = 45;
			glyph_16.height = 43;
			glyph_16.offsetX = 0;
			glyph_16.offsetY = 0;
			glyph_16.advance = 45;
			glyph_16.channel = 15;		
		}
		
		{
			//id:34892
			BMGlyph glyph_17 = font.bmFont.GetGlyph(34892,true);
			glyph_17.x = 138;
			glyph_17.y = 0;
			glyph_17.width = 45;
			glyph_17.height = 43;
			glyph_17.offsetX = 0;
			glyph_17.offsetY = 0;
			glyph_17.advance = 45;
			glyph_17.channel = 15;		
		}
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from 32 by 35 cells. Each digit advances 32 pixels, and no
	/// spacing is set.
	/// </summary>
	static void initAndroidRankingUnderFont( GameObject  androidRankingUnderFont){
		
		UIFont font = androidRankingUnderFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Six cells per row at a step of 33 end at 165 + 32 = 197, within 220. Two rows at y 0 and
		// 36 end at 71, within 90.
		font.bmFont.texWidth = 220;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidRankingUnder3Number_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '5' fill the top row at x 0, 33, 66, 99, 132 and 165.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 32;
			glyph_1.height = 35;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 32;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 33;
			glyph_2.y = 0;
			glyph_2.width = 32;
			glyph_2.height = 35;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 32;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 66;
			glyph_3.y = 0;
			glyph_3.width = 32;
			glyph_3.height = 35;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 32;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 99;
			glyph_4.y = 0;
			glyph_4.width = 32;
			glyph_4.height = 35;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 32;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 132;
			glyph_5.y = 0;
			glyph_5.width = 32;
			glyph_5.height = 35;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 32;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 165;
			glyph_6.y = 0;
			glyph_6.width = 32;
			glyph_6.height = 35;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 32;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			// '6' wraps to the second row because the rows hold six cells. It starts at y 36, the
			// height 35 plus the gutter.
			glyph_7.x = 0;
			glyph_7.y = 36;
			glyph_7.width = 32;
			glyph_7.height = 35;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 32;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 33;
			glyph_8.y = 36;
			glyph_8.width = 32;
			glyph_8.height = 35;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 32;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 66;
			glyph_9.y = 36;
			glyph_9.width = 32;
			glyph_9.height = 35;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 32;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 99;
			glyph_10.y = 36;
			glyph_10.width = 32;
			glyph_10.height = 35;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 32;
			glyph_10.channel = 15;		
		}
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from square 38 by 38 cells, with a large negative spacing
	/// so the digits overlap.
	/// </summary>
	static void initAndroidRankNuberFont( GameObject  androidRankNuberFont){
		
		UIFont font = androidRankNuberFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Five cells per row at a step of 39 end at 156 + 38 = 194. The second row at y 39 ends at
		// 77, inside 220 by 90.
		font.bmFont.texWidth = 220;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidRankingLvNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '4' fill the top row. '5' to '9' repeat the same x positions at y 39.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 38;
			glyph_1.height = 38;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 38;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 39;
			glyph_2.y = 0;
			glyph_2.width = 38;
			glyph_2.height = 38;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 38;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 78;
			glyph_3.y = 0;
			glyph_3.width = 38;
			glyph_3.height = 38;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 38;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 117;
			glyph_4.y = 0;
			glyph_4.width = 38;
			glyph_4.height = 38;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 38;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 156;
			glyph_5.y = 0;
			glyph_5.width = 38;
			glyph_5.height = 38;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 38;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 0;
			glyph_6.y = 39;
			glyph_6.width = 38;
			glyph_6.height = 38;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 38;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 39;
			glyph_7.y = 39;
			glyph_7.width = 38;
			glyph_7.height = 38;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 38;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 78;
			glyph_8.y = 39;
			glyph_8.width = 38;
			glyph_8.height = 38;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 38;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 117;
			glyph_9.y = 39;
			glyph_9.width = 38;
			glyph_9.height = 38;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 38;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 156;
			glyph_10.y = 39;
			glyph_10.width = 38;
			glyph_10.height = 38;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 38;
			glyph_10.channel = 15;		
		}
		
		// Each digit after the first starts 38 - 8 = 30 pixels after the previous one, so
		// neighbours overlap by 8 pixels and two digits span 30 + 38 = 68 pixels.
		font.horizontalSpacing = -8;
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits and 14 further codes. It reads the sprite
	/// "AndroidStarNumber_0" with the same rectangles as initAndroidStarNumber. Only the horizontal
	/// spacing differs: -7 here, -5 there. The extra characters are 40 by 39, most digits 42 by 38,
	/// and '1' 24 wide.
	/// </summary>
	static void initAndroidRulePanelCoinNum( GameObject  androidRulePanelCoinNum){
		
		UIFont font = androidRulePanelCoinNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Rows at y 0 and 40 each hold five 40-wide cells ending at 164 + 40 = 204. The row at y
		// 80 holds four of them, then '0' at 164, ending at 206. The row at y 120 holds '2' to
		// '6', ending at 172 + 42 = 214. The last row at y 159 holds '7' to '9' and '1', ending at
		// 129 + 24 = 153, with a bottom edge of 159 + 38 = 197. All of this fits within 220 by
		// 200.
		font.bmFont.texWidth = 220;
		
		font.bmFont.texHeight = 200;
		
		// The sprite name matches the star number font rather than this prefab, so the two fonts
		// read pixels from one atlas entry.
		font.bmFont.spriteName = "AndroidStarNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' is placed on the row at y 80, after four of the 40-wide characters, at x 164.
			glyph_1.x = 164;
			glyph_1.y = 80;
			glyph_1.width = 42;
			glyph_1.height = 38;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 42;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			// '1' is 24 wide with advance 24 and sits at the end of the bottom row, so it takes
			// much less room than the 42-wide digits.
			glyph_2.x = 129;
			glyph_2.y = 159;
			glyph_2.width = 24;
			glyph_2.height = 38;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 24;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			// '2' to '5' step by 43 along the row at y 120.
			glyph_3.x = 0;
			glyph_3.y = 120;
			glyph_3.width = 42;
			glyph_3.height = 38;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 42;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 43;
			glyph_4.y = 120;
			glyph_4.width = 42;
			glyph_4.height = 38;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 42;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 86;
			glyph_5.y = 120;
			glyph_5.width = 42;
			glyph_5.height = 38;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 42;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 129;
			glyph_6.y = 120;
			glyph_6.width = 42;
			glyph_6.height = 38;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 42;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 172;
			glyph_7.y = 119;
			glyph_7.width = 42;
			glyph_7.height = 38;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 42;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 0;
			glyph_8.y = 159;
			glyph_8.width = 42;
			glyph_8.height = 38;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 42;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 43;
			glyph_9.y = 159;
			glyph_9.width = 42;
			glyph_9.height = 38;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 42;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 86;
			glyph_10.y = 159;
			glyph_10.width = 42;
			glyph_10.height = 38;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 42;
			glyph_10.channel = 15;		
		}
		
		{
			//id:19968
			BMGlyph glyph_11 = font.bmFont.GetGlyph(19968,true);
			// The 40-wide characters step by 41, five to a row, across the rows at y 0, 40 and 80.
			glyph_11.x = 0;
			glyph_11.y = 0;
			glyph_11.width = 40;
			glyph_11.height = 39;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 40;
			glyph_11.channel = 15;		
		}
		
		{
			//id:19978
			BMGlyph glyph_12 = font.bmFont.GetGlyph(19978,true);
			glyph_12.x = 41;
			glyph_12.y = 0;
			glyph_12.width = 40;
			glyph_12.height = 39;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 40;
			glyph_12.channel = 15;		
		}
		
		{
			//id:20027
			BMGlyph glyph_13 = font.bmFont.GetGlyph(20027,true);
			glyph_13.x = 82;
			glyph_13.y = 0;
			glyph_13.width = 40;
			glyph_13.height = 39;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 40;
			glyph_13.channel = 15;		
		}
		
		{
			//id:23436
			BMGlyph glyph_14 = font.bmFont.GetGlyph(23436,true);
			glyph_14.x = 123;
			glyph_14.y = 0;
			glyph_14.width = 40;
			glyph_14.height = 39;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 40;
			glyph_14.channel = 15;		
		}
		
		{
			//id:23578
			BMGlyph glyph_15 = font.bmFont.GetGlyph(23578,true);
			glyph_15.x = 164;
			glyph_15.y = 0;
			glyph_15.width = 40;
			glyph_15.height = 39;
			glyph_15.offsetX = 0;
			glyph_15.offsetY = 0;
			glyph_15.advance = 40;
			glyph_15.channel = 15;		
		}
		
		{
			//id:25104
			BMGlyph glyph_16 = font.bmFont.GetGlyph(25104,true);
			glyph_16.x = 0;
			glyph_16.y = 40;
			glyph_16.width = 40;
			glyph_16.height = 39;
			glyph_16.offsetX = 0;
			glyph_16.offsetY = 0;
			glyph_16.advance = 40;
			glyph_16.channel = 15;		
		}
		
		{
			//id:26143
			BMGlyph glyph_17 = font.bmFont.GetGlyph(26143,true);
			glyph_17.x = 41;
			glyph_17.y = 40;
			glyph_17.width = 40;
			glyph_17.height = 39;
			glyph_17.offsetX = 0;
			glyph_17.offsetY = 0;
			glyph_17.advance = 40;
			glyph_17.channel = 15;		
		}
		
		{
			//id:26410
			BMGlyph glyph_18 = font.bmFont.GetGlyph(26410,true);
			glyph_18.x = 82;
			glyph_18.y = 40;
			glyph_18.width = 40;
			glyph_18.height = 39;
			glyph_18.offsetX = 0;
			glyph_18.offsetY = 0;
			glyph_18.advance = 40;
			glyph_18.channel = 15;		
		}
		
		{
			//id:35201
			BMGlyph glyph_19 = font.bmFont.GetGlyph(35201,true);
			glyph_19.x = 123;
			glyph_19.y = 40;
			glyph_19.width = 40;
			glyph_19.height = 39;
			glyph_19.offsetX = 0;
			glyph_19.offsetY = 0;
			glyph_19.advance = 40;
			glyph_19.channel = 15;		
		}
		
		{
			//id:35299
			BMGlyph glyph_20 = font.bmFont.GetGlyph(35299,true);
			glyph_20.x = 164;
			glyph_20.y = 40;
			glyph_20.width = 40;
			glyph_20.height = 39;
			glyph_20.offsetX = 0;
			glyph_20.offsetY = 0;
			glyph_20.advance = 40;
			glyph_20.channel = 15;		
		}
		
		{
			//id:38145
			BMGlyph glyph_21 = font.bmFont.GetGlyph(38145,true);
			glyph_21.x = 0;
			glyph_21.y = 80;
			glyph_21.width = 40;
			glyph_21.height = 39;
			glyph_21.offsetX = 0;
			glyph_21.offsetY = 0;
			glyph_21.advance = 40;
			glyph_21.channel = 15;		
		}
		
		{
			//id:38656
			BMGlyph glyph_22 = font.bmFont.GetGlyph(38656,true);
			glyph_22.x = 41;
			glyph_22.y = 80;
			glyph_22.width = 40;
			glyph_22.height = 39;
			glyph_22.offsetX = 0;
			glyph_22.offsetY = 0;
			glyph_22.advance = 40;
			glyph_22.channel = 15;		
		}
		
		{
			//id:39063
			BMGlyph glyph_23 = font.bmFont.GetGlyph(39063,true);
			glyph_23.x = 82;
			glyph_23.y = 80;
			glyph_23.width = 40;
			glyph_23.height = 39;
			glyph_23.offsetX = 0;
			glyph_23.offsetY = 0;
			glyph_23.advance = 40;
			glyph_23.channel = 15;		
		}
		
		{
			//id:39064
			BMGlyph glyph_24 = font.bmFont.GetGlyph(39064,true);
			glyph_24.x = 123;
			glyph_24.y = 80;
			glyph_24.width = 40;
			glyph_24.height = 39;
			glyph_24.offsetX = 0;
			glyph_24.offsetY = 0;
			glyph_24.advance = 40;
			glyph_24.channel = 15;		
		}
		
		// The spacing is added to each advance. One 42-wide digit followed by another starts the
		// second 42 - 7 = 35 pixels after the first.
		font.horizontalSpacing = -7;
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with '%' (37) and the digits, all in 37 by 41 cells. A -9 spacing makes
	/// neighbours overlap.
	/// </summary>
	static void initAndroidSceneKnockedFont( GameObject  androidSceneKnockedFont){
		
		UIFont font = androidSceneKnockedFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Six cells per row at a step of 38 end at 190 + 37 = 227, within 230. Two rows at y 0 and
		// 42 end at 83, within 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidSceneKnockedNumber_0";	
				
		{
			//id:37
			BMGlyph glyph_1 = font.bmFont.GetGlyph(37,true);
			// '%' takes the first cell, so '0' starts at 38 and '4' is the last glyph of the top
			// row at 190.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 37;
			glyph_1.height = 41;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 37;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			glyph_2.x = 38;
			glyph_2.y = 0;
			glyph_2.width = 37;
			glyph_2.height = 41;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 37;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 76;
			glyph_3.y = 0;
			glyph_3.width = 37;
			glyph_3.height = 41;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 37;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			glyph_4.x = 114;
			glyph_4.y = 0;
			glyph_4.width = 37;
			glyph_4.height = 41;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 37;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 152;
			glyph_5.y = 0;
			glyph_5.width = 37;
			glyph_5.height = 41;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 37;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 190;
			glyph_6.y = 0;
			glyph_6.width = 37;
			glyph_6.height = 41;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 37;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			// '5' opens the second row at y 42, the 41-pixel height plus the gutter.
			glyph_7.x = 0;
			glyph_7.y = 42;
			glyph_7.width = 37;
			glyph_7.height = 41;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 37;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 38;
			glyph_8.y = 42;
			glyph_8.width = 37;
			glyph_8.height = 41;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 37;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 76;
			glyph_9.y = 42;
			glyph_9.width = 37;
			glyph_9.height = 41;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 37;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 114;
			glyph_10.y = 42;
			glyph_10.width = 37;
			glyph_10.height = 41;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 37;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 152;
			glyph_11.y = 42;
			glyph_11.width = 37;
			glyph_11.height = 41;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 37;
			glyph_11.channel = 15;		
		}
		
		// Each glyph after the first starts 37 - 9 = 28 pixels after the previous one, overlapping
		// it by 9 pixels.
		font.horizontalSpacing = -9;
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from 26 by 33 cells, with a -5 spacing.
	/// </summary>
	static void initAndroidScenePropFont( GameObject  androidScenePropFont){
		
		UIFont font = androidScenePropFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Eight cells per row at a step of 27 end at 189 + 26 = 215. '8' and '9' drop to a second
		// row at y 34, ending at 67, within 230 by 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidScenePropNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '7' fill the top row at x 0, 27, 54 and onward to 189.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 26;
			glyph_1.height = 33;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 26;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 27;
			glyph_2.y = 0;
			glyph_2.width = 26;
			glyph_2.height = 33;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 26;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 54;
			glyph_3.y = 0;
			glyph_3.width = 26;
			glyph_3.height = 33;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 26;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 81;
			glyph_4.y = 0;
			glyph_4.width = 26;
			glyph_4.height = 33;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 26;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 108;
			glyph_5.y = 0;
			glyph_5.width = 26;
			glyph_5.height = 33;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 26;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 135;
			glyph_6.y = 0;
			glyph_6.width = 26;
			glyph_6.height = 33;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 26;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 162;
			glyph_7.y = 0;
			glyph_7.width = 26;
			glyph_7.height = 33;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 26;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 189;
			glyph_8.y = 0;
			glyph_8.width = 26;
			glyph_8.height = 33;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 26;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			// '8' and '9' are the only glyphs on the second row, at x 0 and 27.
			glyph_9.x = 0;
			glyph_9.y = 34;
			glyph_9.width = 26;
			glyph_9.height = 33;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 26;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 27;
			glyph_10.y = 34;
			glyph_10.width = 26;
			glyph_10.height = 33;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 26;
			glyph_10.channel = 15;		
		}
		
		// Each digit after the first starts 26 - 5 = 21 pixels after the previous one.
		font.horizontalSpacing = -5;
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from 30 by 36 cells, with no spacing, so every digit
	/// advances exactly 30 pixels.
	/// </summary>
	static void initAndroidSingnInAllDaysFont( GameObject  androidSingnInAllDaysFont){
		
		UIFont font = androidSingnInAllDaysFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Seven cells per row at a step of 31 end at 186 + 30 = 216. '7' to '9' go to a second row
		// at y 37, ending at 73, within 230 by 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidSignInAllDaysNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '6' fill the top row at x 0, 31, 62 and onward to 186.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 30;
			glyph_1.height = 36;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 30;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 31;
			glyph_2.y = 0;
			glyph_2.width = 30;
			glyph_2.height = 36;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 30;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 62;
			glyph_3.y = 0;
			glyph_3.width = 30;
			glyph_3.height = 36;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 30;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 93;
			glyph_4.y = 0;
			glyph_4.width = 30;
			glyph_4.height = 36;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 30;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 124;
			glyph_5.y = 0;
			glyph_5.width = 30;
			glyph_5.height = 36;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 30;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 155;
			glyph_6.y = 0;
			glyph_6.width = 30;
			glyph_6.height = 36;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 30;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 186;
			glyph_7.y = 0;
			glyph_7.width = 30;
			glyph_7.height = 36;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 30;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			// '7' opens the second row at y 37, the 36-pixel height plus the gutter.
			glyph_8.x = 0;
			glyph_8.y = 37;
			glyph_8.width = 30;
			glyph_8.height = 36;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 30;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 31;
			glyph_9.y = 37;
			glyph_9.width = 30;
			glyph_9.height = 36;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 30;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 62;
			glyph_10.y = 37;
			glyph_10.width = 30;
			glyph_10.height = 36;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 30;
			glyph_10.channel = 15;		
		}
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from 33 by 36 cells, with no spacing. Its rectangles match
	/// initAndroidSingnInDay_YellowNumber, but it reads a different sprite.
	/// </summary>
	static void initAndroidSingnInDay_whiteFont( GameObject  androidSingnInDay_whiteFont){
		
		UIFont font = androidSingnInDay_whiteFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Six cells per row at a step of 34 end at 170 + 33 = 203. '6' to '9' go to a second row
		// at y 37, ending at 73, within 230 by 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		// The sprite name uses its own spelling and is matched exactly as written in the atlas.
		font.bmFont.spriteName = "AndoridSignInDay_whiteNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '5' fill the top row at x 0, 34, 68, 102, 136 and 170.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 33;
			glyph_1.height = 36;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 33;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 34;
			glyph_2.y = 0;
			glyph_2.width = 33;
			glyph_2.height = 36;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 33;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 68;
			glyph_3.y = 0;
			glyph_3.width = 33;
			glyph_3.height = 36;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 33;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 102;
			glyph_4.y = 0;
			glyph_4.width = 33;
			glyph_4.height = 36;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 33;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 136;
			glyph_5.y = 0;
			glyph_5.width = 33;
			glyph_5.height = 36;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 33;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 170;
			glyph_6.y = 0;
			glyph_6.width = 33;
			glyph_6.height = 36;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 33;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			// '6' opens the second row at y 37 and reuses the x positions of the row above.
			glyph_7.x = 0;
			glyph_7.y = 37;
			glyph_7.width = 33;
			glyph_7.height = 36;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 33;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 34;
			glyph_8.y = 37;
			glyph_8.width = 33;
			glyph_8.height = 36;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 33;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 68;
			glyph_9.y = 37;
			glyph_9.width = 33;
			glyph_9.height = 36;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 33;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 102;
			glyph_10.y = 37;
			glyph_10.width = 33;
			glyph_10.height = 36;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 33;
			glyph_10.channel = 15;		
		}
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font with the same 33 by 36 layout as the white variant above,
	/// read from its own sprite, plus a -2 spacing that the white variant does not have.
	/// </summary>
	static void initAndroidSingnInDay_YellowNumber( GameObject  androidSingnInDay_YellowNumber){
		
		UIFont font = androidSingnInDay_YellowNumber.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The bounds are the same as the white variant: the top row ends at 170 + 33 = 203 and the
		// second row at 37 + 36 = 73, inside 230 by 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		// Only the sprite name ties this font to its own pixels. The rectangles below assume that
		// sprite shares the white variant's layout.
		font.bmFont.spriteName = "AndoridSignInDay_YellowNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '5' step by 34 along the top row, and '6' to '9' repeat those x positions at
			// y 37.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 33;
			glyph_1.height = 36;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 33;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 34;
			glyph_2.y = 0;
			glyph_2.width = 33;
			glyph_2.height = 36;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 33;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 68;
			glyph_3.y = 0;
			glyph_3.width = 33;
			glyph_3.height = 36;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 33;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 102;
			glyph_4.y = 0;
			glyph_4.width = 33;
			glyph_4.height = 36;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 33;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 136;
			glyph_5.y = 0;
			glyph_5.width = 33;
			glyph_5.height = 36;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 33;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 170;
			glyph_6.y = 0;
			glyph_6.width = 33;
			glyph_6.height = 36;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 33;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 0;
			glyph_7.y = 37;
			glyph_7.width = 33;
			glyph_7.height = 36;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 33;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 34;
			glyph_8.y = 37;
			glyph_8.width = 33;
			glyph_8.height = 36;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 33;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 68;
			glyph_9.y = 37;
			glyph_9.width = 33;
			glyph_9.height = 36;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 33;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 102;
			glyph_10.y = 37;
			glyph_10.width = 33;
			glyph_10.height = 36;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 33;
			glyph_10.channel = 15;		
		}
		
		// Each digit after the first starts 33 - 2 = 31 pixels after the previous one.
		font.horizontalSpacing = -2;
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a digits-only bitmap font from 37 by 40 cells, with the largest negative spacing in
	/// this class.
	/// </summary>
	static void initAndroidSingnInRandomDayFont( GameObject  androidSingnInRandomDayFont){
		
		UIFont font = androidSingnInRandomDayFont.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Six cells per row at a step of 38 end at 190 + 37 = 227, within 230. The second row at y
		// 41 ends at 81, within 90.
		font.bmFont.texWidth = 230;
		
		font.bmFont.texHeight = 90;
		
		font.bmFont.spriteName = "AndroidSignInRandomDayNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '5' fill the top row at x 0, 38, 76, 114, 152 and 190.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 37;
			glyph_1.height = 40;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 37;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 38;
			glyph_2.y = 0;
			glyph_2.width = 37;
			glyph_2.height = 40;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 37;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 76;
			glyph_3.y = 0;
			glyph_3.width = 37;
			glyph_3.height = 40;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 37;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 114;
			glyph_4.y = 0;
			glyph_4.width = 37;
			glyph_4.height = 40;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 37;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 152;
			glyph_5.y = 0;
			glyph_5.width = 37;
			glyph_5.height = 40;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 37;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 190;
			glyph_6.y = 0;
			glyph_6.width = 37;
			glyph_6.height = 40;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 37;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			// '6' opens the second row at y 41, the 40-pixel height plus the gutter.
			glyph_7.x = 0;
			glyph_7.y = 41;
			glyph_7.width = 37;
			glyph_7.height = 40;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 37;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 38;
			glyph_8.y = 41;
			glyph_8.width = 37;
			glyph_8.height = 40;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 37;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 76;
			glyph_9.y = 41;
			glyph_9.width = 37;
			glyph_9.height = 40;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 37;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 114;
			glyph_10.y = 41;
			glyph_10.width = 37;
			glyph_10.height = 40;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 37;
			glyph_10.channel = 15;		
		}
		
		// Each digit after the first starts 37 - 10 = 27 pixels after the previous one, so three
		// digits span 27 + 27 + 37 = 91 pixels.
		font.horizontalSpacing = -10;
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds the star number bitmap font: the digits plus 14 further codes, with the same sprite
	/// and rectangles as initAndroidRulePanelCoinNum but a -5 spacing instead of -7. Most digits
	/// are 42 by 38, '1' is 24 wide, and the extra characters are 40 by 39.
	/// </summary>
	static void initAndroidStarNumber( GameObject  androidStarNumber){
		
		UIFont font = androidStarNumber.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The bounds match the rule panel font: the widest row ends at 172 + 42 = 214 and the
		// lowest at 159 + 38 = 197, inside 220 by 200.
		font.bmFont.texWidth = 220;
		
		font.bmFont.texHeight = 200;
		
		font.bmFont.spriteName = "AndroidStarNumber_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' sits at x 164 on the row at y 80, after four of the 40-wide characters.
			glyph_1.x = 164;
			glyph_1.y = 80;
			glyph_1.width = 42;
			glyph_1.height = 38;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 42;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			// '1' is 24 wide and finishes the bottom row at 129, so it is the narrowest glyph
			// here.
			glyph_2.x = 129;
			glyph_2.y = 159;
			glyph_2.width = 24;
			glyph_2.height = 38;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 24;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			// '2' to '5' step by 43 along the row at y 120.
			glyph_3.x = 0;
			glyph_3.y = 120;
			glyph_3.width = 42;
			glyph_3.height = 38;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 42;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 43;
			glyph_4.y = 120;
			glyph_4.width = 42;
			glyph_4.height = 38;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 42;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 86;
			glyph_5.y = 120;
			glyph_5.width = 42;
			glyph_5.height = 38;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 42;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 129;
			glyph_6.y = 120;
			glyph_6.width = 42;
			glyph_6.height = 38;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 42;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			glyph_7.x = 172;
			glyph_7.y = 119;
			glyph_7.width = 42;
			glyph_7.height = 38;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 42;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			// '7' to '9' open the bottom row at y 159 and also step by 43.
			glyph_8.x = 0;
			glyph_8.y = 159;
			glyph_8.width = 42;
			glyph_8.height = 38;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 42;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 43;
			glyph_9.y = 159;
			glyph_9.width = 42;
			glyph_9.height = 38;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 42;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 86;
			glyph_10.y = 159;
			glyph_10.width = 42;
			glyph_10.height = 38;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 42;
			glyph_10.channel = 15;		
		}
		
		{
			//id:19968
			BMGlyph glyph_11 = font.bmFont.GetGlyph(19968,true);
			// The 40-wide characters step by 41, five to a row, across the rows at y 0, 40 and 80.
			glyph_11.x = 0;
			glyph_11.y = 0;
			glyph_11.width = 40;
			glyph_11.height = 39;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 40;
			glyph_11.channel = 15;		
		}
		
		{
			//id:19978
			BMGlyph glyph_12 = font.bmFont.GetGlyph(19978,true);
			glyph_12.x = 41;
			glyph_12.y = 0;
			glyph_12.width = 40;
			glyph_12.height = 39;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 40;
			glyph_12.channel = 15;		
		}
		
		{
			//id:20027
			BMGlyph glyph_13 = font.bmFont.GetGlyph(20027,true);
			glyph_13.x = 82;
			glyph_13.y = 0;
			glyph_13.width = 40;
			glyph_13.height = 39;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 40;
			glyph_13.channel = 15;		
		}
		
		{
			//id:23436
			BMGlyph glyph_14 = font.bmFont.GetGlyph(23436,true);
			glyph_14.x = 123;
			glyph_14.y = 0;
			glyph_14.width = 40;
			glyph_14.height = 39;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 40;
			glyph_14.channel = 15;		
		}
		
		{
			//id:23578
			BMGlyph glyph_15 = font.bmFont.GetGlyph(23578,true);
			glyph_15.x = 164;
			glyph_15.y = 0;
			glyph_15.width = 40;
			glyph_15.height = 39;
			glyph_15.offsetX = 0;
			glyph_15.offsetY = 0;
			glyph_15.advance = 40;
			glyph_15.channel = 15;		
		}
		
		{
			//id:25104
			BMGlyph glyph_16 = font.bmFont.GetGlyph(25104,true);
			glyph_16.x = 0;
			glyph_16.y = 40;
			glyph_16.width = 40;
			glyph_16.height = 39;
			glyph_16.offsetX = 0;
			glyph_16.offsetY = 0;
			glyph_16.advance = 40;
			glyph_16.channel = 15;		
		}
		
		{
			//id:26143
			BMGlyph glyph_17 = font.bmFont.GetGlyph(26143,true);
			glyph_17.x = 41;
			glyph_17.y = 40;
			glyph_17.width = 40;
			glyph_17.height = 39;
			glyph_17.offsetX = 0;
			glyph_17.offsetY = 0;
			glyph_17.advance = 40;
			glyph_17.channel = 15;		
		}
		
		{
			//id:26410
			BMGlyph glyph_18 = font.bmFont.GetGlyph(26410,true);
			glyph_18.x = 82;
			glyph_18.y = 40;
			glyph_18.width = 40;
			glyph_18.height = 39;
			glyph_18.offsetX = 0;
			glyph_18.offsetY = 0;
			glyph_18.advance = 40;
			glyph_18.channel = 15;		
		}
		
		{
			//id:35201
			BMGlyph glyph_19 = font.bmFont.GetGlyph(35201,true);
			glyph_19.x = 123;
			glyph_19.y = 40;
			glyph_19.width = 40;
			glyph_19.height = 39;
			glyph_19.offsetX = 0;
			glyph_19.offsetY = 0;
			glyph_19.advance = 40;
			glyph_19.channel = 15;		
		}
		
		{
			//id:35299
			BMGlyph glyph_20 = font.bmFont.GetGlyph(35299,true);
			glyph_20.x = 164;
			glyph_20.y = 40;
			glyph_20.width = 40;
			glyph_20.height = 39;
			glyph_20.offsetX = 0;
			glyph_20.offsetY = 0;
			glyph_20.advance = 40;
			glyph_20.channel = 15;		
		}
		
		{
			//id:38145
			BMGlyph glyph_21 = font.bmFont.GetGlyph(38145,true);
			glyph_21.x = 0;
			glyph_21.y = 80;
			glyph_21.width = 40;
			glyph_21.height = 39;
			glyph_21.offsetX = 0;
			glyph_21.offsetY = 0;
			glyph_21.advance = 40;
			glyph_21.channel = 15;		
		}
		
		{
			//id:38656
			BMGlyph glyph_22 = font.bmFont.GetGlyph(38656,true);
			glyph_22.x = 41;
			glyph_22.y = 80;
			glyph_22.width = 40;
			glyph_22.height = 39;
			glyph_22.offsetX = 0;
			glyph_22.offsetY = 0;
			glyph_22.advance = 40;
			glyph_22.channel = 15;		
		}
		
		{
			//id:39063
			BMGlyph glyph_23 = font.bmFont.GetGlyph(39063,true);
			glyph_23.x = 82;
			glyph_23.y = 80;
			glyph_23.width = 40;
			glyph_23.height = 39;
			glyph_23.offsetX = 0;
			glyph_23.offsetY = 0;
			glyph_23.advance = 40;
			glyph_23.channel = 15;		
		}
		
		{
			//id:39064
			BMGlyph glyph_24 = font.bmFont.GetGlyph(39064,true);
			glyph_24.x = 123;
			glyph_24.y = 80;
			glyph_24.width = 40;
			glyph_24.height = 39;
			glyph_24.offsetX = 0;
			glyph_24.offsetY = 0;
			glyph_24.advance = 40;
			glyph_24.channel = 15;		
		}
		
		// A 42-wide digit followed by another starts the second 42 - 5 = 37 pixels after the
		// first. After '1' the next glyph starts 24 - 5 = 19 pixels on.
		font.horizontalSpacing = -5;
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with the digits and ':' (58). The digits are 32 by 29, and the colon is
	/// a narrower 17 by 27. A -5 spacing makes neighbours overlap.
	/// </summary>
	static void initAndroidTimeNum( GameObject  androidTimeNum){
		
		UIFont font = androidTimeNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// Six cells per row at a step of 33 end at 165 + 32 = 197. The second row at y 30 holds
		// '6' to '9' and ':', ending at 132 + 17 = 149, with a bottom edge of 30 + 29 = 59, inside
		// 200 by 70.
		font.bmFont.texWidth = 200;
		
		font.bmFont.texHeight = 70;
		
		font.bmFont.spriteName = "AndroidTimeNum_0";	
				
		{
			//id:48
			BMGlyph glyph_1 = font.bmFont.GetGlyph(48,true);
			// '0' to '5' fill the top row at x 0, 33, 66, 99, 132 and 165.
			glyph_1.x = 0;
			glyph_1.y = 0;
			glyph_1.width = 32;
			glyph_1.height = 29;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 32;
			glyph_1.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_2 = font.bmFont.GetGlyph(49,true);
			glyph_2.x = 33;
			glyph_2.y = 0;
			glyph_2.width = 32;
			glyph_2.height = 29;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 32;
			glyph_2.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_3 = font.bmFont.GetGlyph(50,true);
			glyph_3.x = 66;
			glyph_3.y = 0;
			glyph_3.width = 32;
			glyph_3.height = 29;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 32;
			glyph_3.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_4 = font.bmFont.GetGlyph(51,true);
			glyph_4.x = 99;
			glyph_4.y = 0;
			glyph_4.width = 32;
			glyph_4.height = 29;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 32;
			glyph_4.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_5 = font.bmFont.GetGlyph(52,true);
			glyph_5.x = 132;
			glyph_5.y = 0;
			glyph_5.width = 32;
			glyph_5.height = 29;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 32;
			glyph_5.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_6 = font.bmFont.GetGlyph(53,true);
			glyph_6.x = 165;
			glyph_6.y = 0;
			glyph_6.width = 32;
			glyph_6.height = 29;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 32;
			glyph_6.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_7 = font.bmFont.GetGlyph(54,true);
			// '6' opens the second row at y 30, the 29-pixel height plus the gutter.
			glyph_7.x = 0;
			glyph_7.y = 30;
			glyph_7.width = 32;
			glyph_7.height = 29;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 32;
			glyph_7.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_8 = font.bmFont.GetGlyph(55,true);
			glyph_8.x = 33;
			glyph_8.y = 30;
			glyph_8.width = 32;
			glyph_8.height = 29;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 32;
			glyph_8.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_9 = font.bmFont.GetGlyph(56,true);
			glyph_9.x = 66;
			glyph_9.y = 30;
			glyph_9.width = 32;
			glyph_9.height = 29;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 32;
			glyph_9.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_10 = font.bmFont.GetGlyph(57,true);
			glyph_10.x = 99;
			glyph_10.y = 30;
			glyph_10.width = 32;
			glyph_10.height = 29;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 32;
			glyph_10.channel = 15;		
		}
		
		{
			//id:58
			BMGlyph glyph_11 = font.bmFont.GetGlyph(58,true);
			// ':' is two pixels shorter than the digits, and with zero offsetY it hangs from the
			// same top edge. Before spacing, "12:34" measures 4 × 32 + 17 = 145 pixels.
			glyph_11.x = 132;
			glyph_11.y = 30;
			glyph_11.width = 17;
			glyph_11.height = 27;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 17;
			glyph_11.channel = 15;		
		}
		
		// Each glyph after the first starts 5 pixels earlier than its advance alone would place
		// it, so '2' after '1' starts 32 - 5 = 27 pixels on.
		font.horizontalSpacing = -5;
		
		// Shared atlas, attached last.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds a bitmap font with '+' (43), '.' (46), the digits, '=' (61) and code 20803. Most
	/// glyphs are 54 high, but '.' is 55 and '=' only 31. No spacing is set, so neighbours touch.
	/// </summary>
	static void initTORVORIXGoldCoinNum( GameObject  torvoRixGoldCoinNum){
		
		UIFont font = torvoRixGoldCoinNum.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The top row holds '.' at 0, 20803 at 18, '+' at 78, '0' at 125 and '1' at 169, ending at
		// 212. The second row holds '2' to '6' at a step of 44 and ends at 176 + 43 = 219, one
		// pixel inside the 220 width. The third row holds '7', '8', '9' and '=' and ends at 111 +
		// 54 = 165, within 170.
		font.bmFont.texWidth = 220;
		
		font.bmFont.texHeight = 170;
		
		font.bmFont.spriteName = "TORVORIXGoldCoinNum_0";	
				
		{
			//id:43
			BMGlyph glyph_1 = font.bmFont.GetGlyph(43,true);
			// '+' is 46 wide, wider than the digits, and sits after 20803 at 18 + 59 + 1 = 78.
			glyph_1.x = 78;
			glyph_1.y = 0;
			glyph_1.width = 46;
			glyph_1.height = 54;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 46;
			glyph_1.channel = 15;		
		}
		
		{
			//id:46
			BMGlyph glyph_2 = font.bmFont.GetGlyph(46,true);
			// '.' is 17 wide and 55 high and opens the top row at x 0.
			glyph_2.x = 0;
			glyph_2.y = 0;
			glyph_2.width = 17;
			glyph_2.height = 55;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 17;
			glyph_2.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_3 = font.bmFont.GetGlyph(48,true);
			// The digits are 43 wide and step by 44 across the rows.
			glyph_3.x = 125;
			glyph_3.y = 0;
			glyph_3.width = 43;
			glyph_3.height = 54;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 43;
			glyph_3.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_4 = font.bmFont.GetGlyph(49,true);
			glyph_4.x = 169;
			glyph_4.y = 0;
			glyph_4.width = 43;
			glyph_4.height = 54;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 43;
			glyph_4.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_5 = font.bmFont.GetGlyph(50,true);
			glyph_5.x = 0;
			glyph_5.y = 56;
			glyph_5.width = 43;
			glyph_5.height = 54;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 43;
			glyph_5.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_6 = font.bmFont.GetGlyph(51,true);
			glyph_6.x = 44;
			glyph_6.y = 55;
			glyph_6.width = 43;
			glyph_6.height = 54;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 43;
			glyph_6.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_7 = font.bmFont.GetGlyph(52,true);
			glyph_7.x = 88;
			glyph_7.y = 55;
			glyph_7.width = 43;
			glyph_7.height = 54;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 43;
			glyph_7.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_8 = font.bmFont.GetGlyph(53,true);
			glyph_8.x = 132;
			glyph_8.y = 55;
			glyph_8.width = 43;
			glyph_8.height = 54;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 43;
			glyph_8.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_9 = font.bmFont.GetGlyph(54,true);
			glyph_9.x = 176;
			glyph_9.y = 55;
			glyph_9.width = 43;
			glyph_9.height = 54;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 43;
			glyph_9.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_10 = font.bmFont.GetGlyph(55,true);
			glyph_10.x = 0;
			glyph_10.y = 111;
			glyph_10.width = 43;
			glyph_10.height = 54;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 43;
			glyph_10.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_11 = font.bmFont.GetGlyph(56,true);
			glyph_11.x = 44;
			glyph_11.y = 110;
			glyph_11.width = 43;
			glyph_11.height = 54;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 43;
			glyph_11.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_12 = font.bmFont.GetGlyph(57,true);
			glyph_12.x = 88;
			glyph_12.y = 110;
			glyph_12.width = 43;
			glyph_12.height = 54;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 43;
			glyph_12.channel = 15;		
		}
		
		{
			//id:61
			BMGlyph glyph_13 = font.bmFont.GetGlyph(61,true);
			// '=' is 34 by 31, much shorter than the digits. With offsetY zero it is drawn from
			// the same top line, so it sits high rather than centred.
			glyph_13.x = 132;
			glyph_13.y = 110;
			glyph_13.width = 34;
			glyph_13.height = 31;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 34;
			glyph_13.channel = 15;		
		}
		
		{
			//id:20803
			BMGlyph glyph_14 = font.bmFont.GetGlyph(20803,true);
			// Code 20803 is the widest glyph here at 59 and sits between '.' and '+' on the top
			// row.
			glyph_14.x = 18;
			glyph_14.y = 0;
			glyph_14.width = 59;
			glyph_14.height = 54;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 59;
			glyph_14.channel = 15;		
		}
		
		// Shared atlas, attached after the table.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
	/// <summary>
	/// Builds the title bitmap font: '.', the digits and 18 further codes, 29 glyphs on the largest
	/// sheet in this class. The extra characters are 58 by 59, the digits 44 by 59 and '.' 21 wide.
	/// No spacing is set.
	/// </summary>
	static void initTORVORIXTitle( GameObject  torvoRixTitle){
		
		UIFont font = torvoRixTitle.AddComponent<UIFont>();
		
		font.bmFont.charSize = 32;
		
		font.bmFont.baseOffset = 26;
		
		// The sheet is 530 by 190. Two rows of eight 58-wide cells at a step of 59 end at 413 + 58
		// = 471, and '0' and '1' stand in a column at 472, ending at 516. The third row holds two
		// cells, then '2' to '9' from 118 at a step of 45, ending at 433 + 44 = 477, then '.' at
		// 478, ending at 499. The bottom edge is 120 + 59 = 179.
		font.bmFont.texWidth = 530;
		
		font.bmFont.texHeight = 190;
		
		font.bmFont.spriteName = "TORVORIXTitle_0";	
				
		{
			//id:46
			BMGlyph glyph_1 = font.bmFont.GetGlyph(46,true);
			// '.' comes first in code order but finishes the bottom row at 478, which is '9' at
			// 433 plus 44 plus the gutter.
			glyph_1.x = 478;
			glyph_1.y = 120;
			glyph_1.width = 21;
			glyph_1.height = 59;
			glyph_1.offsetX = 0;
			glyph_1.offsetY = 0;
			glyph_1.advance = 21;
			glyph_1.channel = 15;		
		}
		
		{
			//id:48
			BMGlyph glyph_2 = font.bmFont.GetGlyph(48,true);
			// '0' and '1' share the column at x 472, at y 0 and y 60, to the right of the rows of
			// 58-wide characters.
			glyph_2.x = 472;
			glyph_2.y = 0;
			glyph_2.width = 44;
			glyph_2.height = 59;
			glyph_2.offsetX = 0;
			glyph_2.offsetY = 0;
			glyph_2.advance = 44;
			glyph_2.channel = 15;		
		}
		
		{
			//id:49
			BMGlyph glyph_3 = font.bmFont.GetGlyph(49,true);
			glyph_3.x = 472;
			glyph_3.y = 60;
			glyph_3.width = 44;
			glyph_3.height = 59;
			glyph_3.offsetX = 0;
			glyph_3.offsetY = 0;
			glyph_3.advance = 44;
			glyph_3.channel = 15;		
		}
		
		{
			//id:50
			BMGlyph glyph_4 = font.bmFont.GetGlyph(50,true);
			// '2' starts at 118 on the third row, after two 58-wide characters (2 × 59). The
			// digits then step by 45, the 44-pixel width plus the gutter.
			glyph_4.x = 118;
			glyph_4.y = 120;
			glyph_4.width = 44;
			glyph_4.height = 59;
			glyph_4.offsetX = 0;
			glyph_4.offsetY = 0;
			glyph_4.advance = 44;
			glyph_4.channel = 15;		
		}
		
		{
			//id:51
			BMGlyph glyph_5 = font.bmFont.GetGlyph(51,true);
			glyph_5.x = 163;
			glyph_5.y = 120;
			glyph_5.width = 44;
			glyph_5.height = 59;
			glyph_5.offsetX = 0;
			glyph_5.offsetY = 0;
			glyph_5.advance = 44;
			glyph_5.channel = 15;		
		}
		
		{
			//id:52
			BMGlyph glyph_6 = font.bmFont.GetGlyph(52,true);
			glyph_6.x = 208;
			glyph_6.y = 120;
			glyph_6.width = 44;
			glyph_6.height = 59;
			glyph_6.offsetX = 0;
			glyph_6.offsetY = 0;
			glyph_6.advance = 44;
			glyph_6.channel = 15;		
		}
		
		{
			//id:53
			BMGlyph glyph_7 = font.bmFont.GetGlyph(53,true);
			glyph_7.x = 253;
			glyph_7.y = 120;
			glyph_7.width = 44;
			glyph_7.height = 59;
			glyph_7.offsetX = 0;
			glyph_7.offsetY = 0;
			glyph_7.advance = 44;
			glyph_7.channel = 15;		
		}
		
		{
			//id:54
			BMGlyph glyph_8 = font.bmFont.GetGlyph(54,true);
			glyph_8.x = 298;
			glyph_8.y = 120;
			glyph_8.width = 44;
			glyph_8.height = 59;
			glyph_8.offsetX = 0;
			glyph_8.offsetY = 0;
			glyph_8.advance = 44;
			glyph_8.channel = 15;		
		}
		
		{
			//id:55
			BMGlyph glyph_9 = font.bmFont.GetGlyph(55,true);
			glyph_9.x = 343;
			glyph_9.y = 120;
			glyph_9.width = 44;
			glyph_9.height = 59;
			glyph_9.offsetX = 0;
			glyph_9.offsetY = 0;
			glyph_9.advance = 44;
			glyph_9.channel = 15;		
		}
		
		{
			//id:56
			BMGlyph glyph_10 = font.bmFont.GetGlyph(56,true);
			glyph_10.x = 388;
			glyph_10.y = 120;
			glyph_10.width = 44;
			glyph_10.height = 59;
			glyph_10.offsetX = 0;
			glyph_10.offsetY = 0;
			glyph_10.advance = 44;
			glyph_10.channel = 15;		
		}
		
		{
			//id:57
			BMGlyph glyph_11 = font.bmFont.GetGlyph(57,true);
			glyph_11.x = 433;
			glyph_11.y = 120;
			glyph_11.width = 44;
			glyph_11.height = 59;
			glyph_11.offsetX = 0;
			glyph_11.offsetY = 0;
			glyph_11.advance = 44;
			glyph_11.channel = 15;		
		}
		
		{
			//id:20027
			BMGlyph glyph_12 = font.bmFont.GetGlyph(20027,true);
			// The 58-wide characters step by 59, eight to a row on the rows at y 0 and 60.
			glyph_12.x = 0;
			glyph_12.y = 0;
			glyph_12.width = 58;
			glyph_12.height = 59;
			glyph_12.offsetX = 0;
			glyph_12.offsetY = 0;
			glyph_12.advance = 58;
			glyph_12.channel = 15;		
		}
		
		{
			//id:20540
			BMGlyph glyph_13 = font.bmFont.GetGlyph(20540,true);
			glyph_13.x = 59;
			glyph_13.y = 0;
			glyph_13.width = 58;
			glyph_13.height = 59;
			glyph_13.offsetX = 0;
			glyph_13.offsetY = 0;
			glyph_13.advance = 58;
			glyph_13.channel = 15;		
		}
		
		{
			//id:20803
			BMGlyph glyph_14 = font.bmFont.GetGlyph(20803,true);
			glyph_14.x = 118;
			glyph_14.y = 0;
			glyph_14.width = 58;
			glyph_14.height = 59;
			glyph_14.offsetX = 0;
			glyph_14.offsetY = 0;
			glyph_14.advance = 58;
			glyph_14.channel = 15;		
		}
		
		{
			//id:20805
			BMGlyph glyph_15 = font.bmFont.GetGlyph(20805,true);
			glyph_15.x = 177;
			glyph_15.y = 0;
			glyph_15.width = 58;
			glyph_15.height = 59;
			glyph_15.offsetX = 0;
			glyph_15.offsetY = 0;
			glyph_15.advance = 58;
			glyph_15.channel = 15;		
		}
		
		{
			//id:20851
			BMGlyph glyph_16 = font.bmFont.GetGlyph(20851,true);
			glyph_16.x = 236;
			glyph_16.y = 0;
			glyph_16.width = 58;
			glyph_16.height = 59;
			glyph_16.offsetX = 0;
			glyph_16.offsetY = 0;
			glyph_16.advance = 58;
			glyph_16.channel = 15;		
		}
		
		{
			//id:21147
			BMGlyph glyph_17 = font.bmFont.GetGlyph(21147,true);
			glyph_17.x = 295;
			glyph_17.y = 0;
			glyph_17.width = 58;
			glyph_17.height = 59;
			glyph_17.offsetX = 0;
			glyph_17.offsetY = 0;
			glyph_17.advance = 58;
			glyph_17.channel = 15;		
		}
		
		{
			//id:24065
			BMGlyph glyph_18 = font.bmFont.GetGlyph(24065,true);
			glyph_18.x = 354;
			glyph_18.y = 0;
			glyph_18.width = 58;
			glyph_18.height = 59;
			glyph_18.offsetX = 0;
			glyph_18.offsetY = 0;
			glyph_18.advance = 58;
			glyph_18.channel = 15;		
		}
		
		{
			//id:24471
			BMGlyph glyph_19 = font.bmFont.GetGlyph(24471,true);
			glyph_19.x = 413;
			glyph_19.y = 0;
			glyph_19.width = 58;
			glyph_19.height = 59;
			glyph_19.offsetX = 0;
			glyph_19.offsetY = 0;
			glyph_19.advance = 58;
			glyph_19.channel = 15;		
		}
		
		{
			//id:26032
			BMGlyph glyph_20 = font.bmFont.GetGlyph(26032,true);
			glyph_20.x = 0;
			glyph_20.y = 60;
			glyph_20.width = 58;
			glyph_20.height = 59;
			glyph_20.offsetX = 0;
			glyph_20.offsetY = 0;
			glyph_20.advance = 58;
			glyph_20.channel = 15;		
		}
		
		{
			//id:28857
			BMGlyph glyph_21 = font.bmFont.GetGlyph(28857,true);
			glyph_21.x = 59;
			glyph_21.y = 60;
			glyph_21.width = 58;
			glyph_21.height = 59;
			glyph_21.offsetX = 0;
			glyph_21.offsetY = 0;
			glyph_21.advance = 58;
			glyph_21.channel = 15;		
		}
		
		{
			//id:31532
			BMGlyph glyph_22 = font.bmFont.GetGlyph(31532,true);
			glyph_22.x = 118;
			glyph_22.y = 60;
			glyph_22.width = 58;
			glyph_22.height = 59;
			glyph_22.offsetX = 0;
			glyph_22.offsetY = 0;
			glyph_22.advance = 58;
			glyph_22.channel = 15;		
		}
		
		{
			//id:31934
			BMGlyph glyph_23 = font.bmFont.GetGlyph(31934,true);
			glyph_23.x = 177;
			glyph_23.y = 60;
			glyph_23.width = 58;
			glyph_23.height = 59;
			glyph_23.offsetX = 0;
			glyph_23.offsetY = 0;
			glyph_23.advance = 58;
			glyph_23.channel = 15;		
		}
		
		{
			//id:33719
			BMGlyph glyph_24 = font.bmFont.GetGlyph(33719,true);
			glyph_24.x = 236;
			glyph_24.y = 60;
			glyph_24.width = 58;
			glyph_24.height = 59;
			glyph_24.offsetX = 0;
			glyph_24.offsetY = 0;
			glyph_24.advance = 58;
			glyph_24.channel = 15;		
		}
		
		{
			//id:35299
			BMGlyph glyph_25 = font.bmFont.GetGlyph(35299,true);
			glyph_25.x = 295;
			glyph_25.y = 60;
			glyph_25.width = 58;
			glyph_25.height = 59;
			glyph_25.offsetX = 0;
			glyph_25.offsetY = 0;
			glyph_25.advance = 58;
			glyph_25.channel = 15;		
		}
		
		{
			//id:37329
			BMGlyph glyph_26 = font.bmFont.GetGlyph(37329,true);
			glyph_26.x = 354;
			glyph_26.y = 60;
			glyph_26.width = 58;
			glyph_26.height = 59;
			glyph_26.offsetX = 0;
			glyph_26.offsetY = 0;
			glyph_26.advance = 58;
			glyph_26.channel = 15;		
		}
		
		{
			//id:38145
			BMGlyph glyph_27 = font.bmFont.GetGlyph(38145,true);
			glyph_27.x = 413;
			glyph_27.y = 60;
			glyph_27.width = 58;
			glyph_27.height = 59;
			glyph_27.offsetX = 0;
			glyph_27.offsetY = 0;
			glyph_27.advance = 58;
			glyph_27.channel = 15;		
		}
		
		{
			//id:39064
			BMGlyph glyph_28 = font.bmFont.GetGlyph(39064,true);
			// The last two of the 58-wide characters wrap to the third row at x 0 and 59, ahead of
			// the digits.
			glyph_28.x = 0;
			glyph_28.y = 120;
			glyph_28.width = 58;
			glyph_28.height = 59;
			glyph_28.offsetX = 0;
			glyph_28.offsetY = 0;
			glyph_28.advance = 58;
			glyph_28.channel = 15;		
		}
		
		{
			//id:39318
			BMGlyph glyph_29 = font.bmFont.GetGlyph(39318,true);
			glyph_29.x = 59;
			glyph_29.y = 120;
			glyph_29.width = 58;
			glyph_29.height = 59;
			glyph_29.offsetX = 0;
			glyph_29.offsetY = 0;
			glyph_29.advance = 58;
			glyph_29.channel = 15;		
		}
		
		// Shared atlas, attached last. Each bitmap font in this class reads its sprite from this
		// one atlas.
		font.atlas = AssetsData.GetAtlasObject("FontAtlas");
				
	}
    	
}
