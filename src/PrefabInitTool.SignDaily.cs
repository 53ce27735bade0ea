/*
 * Adds NGUI widgets and game handler components to a sign-in window hierarchy, then sets their
 * art, fonts, colors, depths and layout, and finally gives the key objects to a SignDailyHandler.
 * The single method works in two passes. First it walks the hierarchy strictly by child index and
 * adds one set of components per node, keeping each in a local. Then it configures those
 * components through the locals. Every lookup depends on the sibling order of the root's children,
 * so reordering nodes changes which component lands where. Textures, shaders, atlases, fonts and
 * one prefab are all fetched by name from AssetsData.
 */
using UnityEngine;

public partial class PrefabInitTool {
	

	/// <summary>
	/// Changes the passed root in place and returns nothing. The only lasting links to the new
	/// components are the fields set on signDailyHandler at the end. The root must have at least
	/// six children, since indices 0 to 5 are read. The day grid under top child 1 must have at
	/// least 42. Transform.GetChild throws for an index past the last child, so a shorter hierarchy
	/// stops the method at that lookup and leaves the components added so far in place.
	/// </summary>
	private static void initSignDaily (GameObject signDaily)
	{
		// The window handler is added first so its reference exists for the wiring at the very
		// end. None of its fields are touched until every other component has been created and
		// configured.
		SignDailyHandler signDailyHandler = signDaily.AddComponent<SignDailyHandler>();
		// Root panel. The top and bottom sections each get a nested UIPanel below, so the widgets
		// under them belong to those panels and not to this one.
		UIPanel signDailyPanel = signDaily.AddComponent<UIPanel>();
		
		// Root child 0 is a plain container for the three background panes and gets no component
		// of its own; its children 0, 1 and 2 are read next.
		GameObject backGround = signDaily.transform.GetChild(0).gameObject;
		
		GameObject backGround_01 = backGround.transform.GetChild(0).gameObject;
		// UITexture is used here and for the next two panes because each is later given a whole
		// texture through mainTexture, not an atlas sprite name.
		UITexture backGround_01_1 = backGround_01.AddComponent<UITexture>();
		
		GameObject backGround_02 = backGround.transform.GetChild(1).gameObject;
		UITexture backGround_02_1 = backGround_02.AddComponent<UITexture>();
		
		GameObject backGround_03 = backGround.transform.GetChild(2).gameObject;
		UITexture backGround_03_1 = backGround_03.AddComponent<UITexture>();
		
		// Root child 1 is the close control. It gets a sprite for its image, a UIEventListener for
		// input events and a ButtonClick whose hover color and duration are set later.
		// signDailyHandler.closeBtn receives this GameObject itself, not one of the components.
		GameObject closeBtn = signDaily.transform.GetChild(1).gameObject;
		UISprite closeBtn_1 = closeBtn.AddComponent<UISprite>();
		UIEventListener closeBtn_2 = closeBtn.AddComponent<UIEventListener>();
		ButtonClick closeBtn_3 = closeBtn.AddComponent<ButtonClick>();
		
		// Root child 2 is the top section with its own panel. It must hold, in this child order,
		// the month label (0), the 42-cell day grid (1) and the total-days label (2).
		GameObject top = signDaily.transform.GetChild(2).gameObject;
		UIPanel topPanel = top.AddComponent<UIPanel>();
		
		GameObject topMonth = top.transform.GetChild(0).gameObject;
		// Later only a font is assigned to this label; no text is set in this method. The label is
		// handed to signDailyHandler as Month.
		UILabel topMonth_1 = topMonth.AddComponent<UILabel>();
		
		
		GameObject dayItems =  top.transform.GetChild(1).gameObject;
		// Grid container. Its UITable is given 7 columns and padding later and is then disabled,
		// so the 42 cells are not laid out by the table until it is enabled again or repositioned.
		UITable dayItems_1 = dayItems.AddComponent<UITable>();
		
		// Cell 0. It and each of the 41 cells after it must have the same five children in the
		// same order: day label (0), reward backdrop (1), the SigndNoraml mark (2), the Signd mark
		// (3) and a button node (4). The cell itself gets a SignDayItemHandler whose day field is
		// set in the second pass.
		GameObject dayItemZero =  dayItems.transform.GetChild(0).gameObject;
		SignDayItemHandler dayItemZero_1 = dayItemZero.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemZero_Day = dayItemZero.transform.GetChild(0).gameObject;
		// The cell's number label. Its font, yellow color and depth 1 are assigned in the second
		// pass, but no text is set here.
		UILabel dayItemZero_Day_1 = dayItemZero_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemZero_RewardBackGround = dayItemZero.transform.GetChild(1).gameObject;
		UISprite dayItemZero_RewardBackGround_1 = dayItemZero_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemZero_SigndNoraml = dayItemZero.transform.GetChild(2).gameObject;
		// Nodes 2 and 3 both become UISprites at depth 5, above the label and backdrop at depth 1.
		// In the second pass they take different sprites from different atlases: Atlas02 for this
		// one and Atlas01 for the next.
		UISprite dayItemZero_SigndNoraml_1 = dayItemZero_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemZero_Signd = dayItemZero.transform.GetChild(3).gameObject;
		UISprite dayItemZero_Signd_1 = dayItemZero_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemZero_Btn = dayItemZero.transform.GetChild(4).gameObject;
		// The button node gets only ButtonClick here, with no sprite and no UIEventListener,
		// unlike the close button, which gets all three.
		ButtonClick dayItemZero_Btn_1 = dayItemZero_Btn.AddComponent<ButtonClick>();
		
		
		// Sibling index 1. Once the 7-column table lays the cells out in sibling order, 1 / 7 = 0
		// full rows come before it and 1 % 7 = 1 cell comes before it in its row, so it is row 1,
		// column 2.
		GameObject dayItemOne =  dayItems.transform.GetChild(1).gameObject;
		SignDayItemHandler dayItemOne_1 = dayItemOne.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemOne_Day = dayItemOne.transform.GetChild(0).gameObject;
		UILabel dayItemOne_Day_1 = dayItemOne_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemOne_RewardBackGround = dayItemOne.transform.GetChild(1).gameObject;
		UISprite dayItemOne_RewardBackGround_1 = dayItemOne_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemOne_SigndNoraml = dayItemOne.transform.GetChild(2).gameObject;
		UISprite dayItemOne_SigndNoraml_1 = dayItemOne_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemOne_Signd = dayItemOne.transform.GetChild(3).gameObject;
		UISprite dayItemOne_Signd_1 = dayItemOne_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemOne_Btn = dayItemOne.transform.GetChild(4).gameObject;
		ButtonClick dayItemOne_Btn_1 = dayItemOne_Btn.AddComponent<ButtonClick>();
		
		// Index 2: 2 / 7 = 0 and 2 % 7 = 2, so row 1, column 3. Each GetChild below indexes only
		// this cell, so a missing child here fails at this cell and leaves cells 0 and 1 already
		// fitted with components.
		GameObject dayItemTwo =  dayItems.transform.GetChild(2).gameObject;
		SignDayItemHandler dayItemTwo_1 = dayItemTwo.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwo_Day = dayItemTwo.transform.GetChild(0).gameObject;
		UILabel dayItemTwo_Day_1 = dayItemTwo_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwo_RewardBackGround = dayItemTwo.transform.GetChild(1).gameObject;
		UISprite dayItemTwo_RewardBackGround_1 = dayItemTwo_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwo_SigndNoraml = dayItemTwo.transform.GetChild(2).gameObject;
		UISprite dayItemTwo_SigndNoraml_1 = dayItemTwo_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwo_Signd = dayItemTwo.transform.GetChild(3).gameObject;
		UISprite dayItemTwo_Signd_1 = dayItemTwo_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwo_Btn = dayItemTwo.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwo_Btn_1 = dayItemTwo_Btn.AddComponent<ButtonClick>();
		
		// Index 3: row 1, column 4, the middle of the seven columns. The handler added here gets
		// no references to its own label or sprites in this method; only its day field is assigned
		// later.
		GameObject dayItemThree =  dayItems.transform.GetChild(3).gameObject;
		SignDayItemHandler dayItemThree_1 = dayItemThree.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThree_Day = dayItemThree.transform.GetChild(0).gameObject;
		UILabel dayItemThree_Day_1 = dayItemThree_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThree_RewardBackGround = dayItemThree.transform.GetChild(1).gameObject;
		UISprite dayItemThree_RewardBackGround_1 = dayItemThree_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThree_SigndNoraml = dayItemThree.transform.GetChild(2).gameObject;
		UISprite dayItemThree_SigndNoraml_1 = dayItemThree_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThree_Signd = dayItemThree.transform.GetChild(3).gameObject;
		UISprite dayItemThree_Signd_1 = dayItemThree_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThree_Btn = dayItemThree.transform.GetChild(4).gameObject;
		ButtonClick dayItemThree_Btn_1 = dayItemThree_Btn.AddComponent<ButtonClick>();
		
		// Index 4: 4 % 7 = 4 cells before it in the first row, so column 5. The five child lookups
		// use the same indices 0 to 4 as every other cell.
		GameObject dayItemFour =  dayItems.transform.GetChild(4).gameObject;
		SignDayItemHandler dayItemFour_1 = dayItemFour.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemFour_Day = dayItemFour.transform.GetChild(0).gameObject;
		UILabel dayItemFour_Day_1 = dayItemFour_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemFour_RewardBackGround = dayItemFour.transform.GetChild(1).gameObject;
		UISprite dayItemFour_RewardBackGround_1 = dayItemFour_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemFour_SigndNoraml = dayItemFour.transform.GetChild(2).gameObject;
		UISprite dayItemFour_SigndNoraml_1 = dayItemFour_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemFour_Signd = dayItemFour.transform.GetChild(3).gameObject;
		UISprite dayItemFour_Signd_1 = dayItemFour_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemFour_Btn = dayItemFour.transform.GetChild(4).gameObject;
		ButtonClick dayItemFour_Btn_1 = dayItemFour_Btn.AddComponent<ButtonClick>();
		
		// Index 5: row 1, column 6. The locals spell the index out in words, but the GetChild
		// argument, not the name, decides which sibling is used.
		GameObject dayItemFive =  dayItems.transform.GetChild(5).gameObject;
		SignDayItemHandler dayItemFive_1 = dayItemFive.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemFive_Day = dayItemFive.transform.GetChild(0).gameObject;
		UILabel dayItemFive_Day_1 = dayItemFive_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemFive_RewardBackGround = dayItemFive.transform.GetChild(1).gameObject;
		UISprite dayItemFive_RewardBackGround_1 = dayItemFive_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemFive_SigndNoraml = dayItemFive.transform.GetChild(2).gameObject;
		UISprite dayItemFive_SigndNoraml_1 = dayItemFive_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemFive_Signd = dayItemFive.transform.GetChild(3).gameObject;
		UISprite dayItemFive_Signd_1 = dayItemFive_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemFive_Btn = dayItemFive.transform.GetChild(4).gameObject;
		ButtonClick dayItemFive_Btn_1 = dayItemFive_Btn.AddComponent<ButtonClick>();
		
		// Index 6 closes the first row. 6 % 7 = 6 is the last column, so with 7 columns the next
		// cell wraps to a new row.
		GameObject dayItemSix =  dayItems.transform.GetChild(6).gameObject;
		SignDayItemHandler dayItemSix_1 = dayItemSix.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemSix_Day = dayItemSix.transform.GetChild(0).gameObject;
		UILabel dayItemSix_Day_1 = dayItemSix_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemSix_RewardBackGround = dayItemSix.transform.GetChild(1).gameObject;
		UISprite dayItemSix_RewardBackGround_1 = dayItemSix_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemSix_SigndNoraml = dayItemSix.transform.GetChild(2).gameObject;
		UISprite dayItemSix_SigndNoraml_1 = dayItemSix_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemSix_Signd = dayItemSix.transform.GetChild(3).gameObject;
		UISprite dayItemSix_Signd_1 = dayItemSix_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemSix_Btn = dayItemSix.transform.GetChild(4).gameObject;
		ButtonClick dayItemSix_Btn_1 = dayItemSix_Btn.AddComponent<ButtonClick>();
		
		// Index 7 starts the second row: 7 / 7 = 1 full row before it and 7 % 7 = 0 cells before
		// it in the row.
		GameObject dayItemSeven =  dayItems.transform.GetChild(7).gameObject;
		SignDayItemHandler dayItemSeven_1 = dayItemSeven.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemSeven_Day = dayItemSeven.transform.GetChild(0).gameObject;
		UILabel dayItemSeven_Day_1 = dayItemSeven_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemSeven_RewardBackGround = dayItemSeven.transform.GetChild(1).gameObject;
		UISprite dayItemSeven_RewardBackGround_1 = dayItemSeven_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemSeven_SigndNoraml = dayItemSeven.transform.GetChild(2).gameObject;
		UISprite dayItemSeven_SigndNoraml_1 = dayItemSeven_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemSeven_Signd = dayItemSeven.transform.GetChild(3).gameObject;
		UISprite dayItemSeven_Signd_1 = dayItemSeven_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemSeven_Btn = dayItemSeven.transform.GetChild(4).gameObject;
		ButtonClick dayItemSeven_Btn_1 = dayItemSeven_Btn.AddComponent<ButtonClick>();
		
		// Index 8: 8 / 7 = 1 and 8 % 7 = 1, so row 2, column 2. It gets the same six components as
		// cell 0: the handler, a label, three sprites and a ButtonClick.
		GameObject dayItemEight =  dayItems.transform.GetChild(8).gameObject;
		SignDayItemHandler dayItemEight_1 = dayItemEight.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemEight_Day = dayItemEight.transform.GetChild(0).gameObject;
		UILabel dayItemEight_Day_1 = dayItemEight_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemEight_RewardBackGround = dayItemEight.transform.GetChild(1).gameObject;
		UISprite dayItemEight_RewardBackGround_1 = dayItemEight_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemEight_SigndNoraml = dayItemEight.transform.GetChild(2).gameObject;
		UISprite dayItemEight_SigndNoraml_1 = dayItemEight_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemEight_Signd = dayItemEight.transform.GetChild(3).gameObject;
		UISprite dayItemEight_Signd_1 = dayItemEight_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemEight_Btn = dayItemEight.transform.GetChild(4).gameObject;
		ButtonClick dayItemEight_Btn_1 = dayItemEight_Btn.AddComponent<ButtonClick>();
		
		// Index 9: 9 / 7 = 1 and 9 % 7 = 2, so row 2, column 3.
		GameObject dayItemNine =  dayItems.transform.GetChild(9).gameObject;
		SignDayItemHandler dayItemNine_1 = dayItemNine.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemNine_Day = dayItemNine.transform.GetChild(0).gameObject;
		UILabel dayItemNine_Day_1 = dayItemNine_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemNine_RewardBackGround = dayItemNine.transform.GetChild(1).gameObject;
		UISprite dayItemNine_RewardBackGround_1 = dayItemNine_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemNine_SigndNoraml = dayItemNine.transform.GetChild(2).gameObject;
		UISprite dayItemNine_SigndNoraml_1 = dayItemNine_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemNine_Signd = dayItemNine.transform.GetChild(3).gameObject;
		UISprite dayItemNine_Signd_1 = dayItemNine_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemNine_Btn = dayItemNine.transform.GetChild(4).gameObject;
		ButtonClick dayItemNine_Btn_1 = dayItemNine_Btn.AddComponent<ButtonClick>();
		
		// Index 10: row 2, column 4, because 10 − 7 = 3 cells come before it in its row.
		GameObject dayItemTen =  dayItems.transform.GetChild(10).gameObject;
		SignDayItemHandler dayItemTen_1 = dayItemTen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTen_Day = dayItemTen.transform.GetChild(0).gameObject;
		UILabel dayItemTen_Day_1 = dayItemTen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTen_RewardBackGround = dayItemTen.transform.GetChild(1).gameObject;
		UISprite dayItemTen_RewardBackGround_1 = dayItemTen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTen_SigndNoraml = dayItemTen.transform.GetChild(2).gameObject;
		UISprite dayItemTen_SigndNoraml_1 = dayItemTen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTen_Signd = dayItemTen.transform.GetChild(3).gameObject;
		UISprite dayItemTen_Signd_1 = dayItemTen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTen_Btn = dayItemTen.transform.GetChild(4).gameObject;
		ButtonClick dayItemTen_Btn_1 = dayItemTen_Btn.AddComponent<ButtonClick>();
		
		// Index 11: 11 % 7 = 4, so row 2, column 5. Like every cell, its button node is child 4; a
		// cell with only four children throws at that lookup.
		GameObject dayItemEleven =  dayItems.transform.GetChild(11).gameObject;
		SignDayItemHandler dayItemEleven_1 = dayItemEleven.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemEleven_Day = dayItemEleven.transform.GetChild(0).gameObject;
		UILabel dayItemEleven_Day_1 = dayItemEleven_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemEleven_RewardBackGround = dayItemEleven.transform.GetChild(1).gameObject;
		UISprite dayItemEleven_RewardBackGround_1 = dayItemEleven_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemEleven_SigndNoraml = dayItemEleven.transform.GetChild(2).gameObject;
		UISprite dayItemEleven_SigndNoraml_1 = dayItemEleven_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemEleven_Signd = dayItemEleven.transform.GetChild(3).gameObject;
		UISprite dayItemEleven_Signd_1 = dayItemEleven_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemEleven_Btn = dayItemEleven.transform.GetChild(4).gameObject;
		ButtonClick dayItemEleven_Btn_1 = dayItemEleven_Btn.AddComponent<ButtonClick>();
		
		// Index 12: 12 % 7 = 5, so row 2, column 6.
		GameObject dayItemTwelve =  dayItems.transform.GetChild(12).gameObject;
		SignDayItemHandler dayItemTwelve_1 = dayItemTwelve.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwelve_Day = dayItemTwelve.transform.GetChild(0).gameObject;
		UILabel dayItemTwelve_Day_1 = dayItemTwelve_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwelve_RewardBackGround = dayItemTwelve.transform.GetChild(1).gameObject;
		UISprite dayItemTwelve_RewardBackGround_1 = dayItemTwelve_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwelve_SigndNoraml = dayItemTwelve.transform.GetChild(2).gameObject;
		UISprite dayItemTwelve_SigndNoraml_1 = dayItemTwelve_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwelve_Signd = dayItemTwelve.transform.GetChild(3).gameObject;
		UISprite dayItemTwelve_Signd_1 = dayItemTwelve_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwelve_Btn = dayItemTwelve.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwelve_Btn_1 = dayItemTwelve_Btn.AddComponent<ButtonClick>();
		
		// Index 13: 13 % 7 = 6 is the last column, so this cell ends row 2.
		GameObject dayItemThirteen =  dayItems.transform.GetChild(13).gameObject;
		SignDayItemHandler dayItemThirteen_1 = dayItemThirteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirteen_Day = dayItemThirteen.transform.GetChild(0).gameObject;
		UILabel dayItemThirteen_Day_1 = dayItemThirteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirteen_RewardBackGround = dayItemThirteen.transform.GetChild(1).gameObject;
		UISprite dayItemThirteen_RewardBackGround_1 = dayItemThirteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirteen_SigndNoraml = dayItemThirteen.transform.GetChild(2).gameObject;
		UISprite dayItemThirteen_SigndNoraml_1 = dayItemThirteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirteen_Signd = dayItemThirteen.transform.GetChild(3).gameObject;
		UISprite dayItemThirteen_Signd_1 = dayItemThirteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirteen_Btn = dayItemThirteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirteen_Btn_1 = dayItemThirteen_Btn.AddComponent<ButtonClick>();
		
		// Index 14 starts row 3: 14 / 7 = 2 full rows before it and 14 % 7 = 0.
		GameObject dayItemFourteen =  dayItems.transform.GetChild(14).gameObject;
		SignDayItemHandler dayItemFourteen_1 = dayItemFourteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemFourteen_Day = dayItemFourteen.transform.GetChild(0).gameObject;
		UILabel dayItemFourteen_Day_1 = dayItemFourteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemFourteen_RewardBackGround = dayItemFourteen.transform.GetChild(1).gameObject;
		UISprite dayItemFourteen_RewardBackGround_1 = dayItemFourteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemFourteen_SigndNoraml = dayItemFourteen.transform.GetChild(2).gameObject;
		UISprite dayItemFourteen_SigndNoraml_1 = dayItemFourteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemFourteen_Signd = dayItemFourteen.transform.GetChild(3).gameObject;
		UISprite dayItemFourteen_Signd_1 = dayItemFourteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemFourteen_Btn = dayItemFourteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemFourteen_Btn_1 = dayItemFourteen_Btn.AddComponent<ButtonClick>();
		
		// Index 15: 15 / 7 = 2 and 15 % 7 = 1, so row 3, column 2.
		GameObject dayItemFifteen =  dayItems.transform.GetChild(15).gameObject;
		SignDayItemHandler dayItemFifteen_1 = dayItemFifteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemFifteen_Day = dayItemFifteen.transform.GetChild(0).gameObject;
		UILabel dayItemFifteen_Day_1 = dayItemFifteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemFifteen_RewardBackGround = dayItemFifteen.transform.GetChild(1).gameObject;
		UISprite dayItemFifteen_RewardBackGround_1 = dayItemFifteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemFifteen_SigndNoraml = dayItemFifteen.transform.GetChild(2).gameObject;
		UISprite dayItemFifteen_SigndNoraml_1 = dayItemFifteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemFifteen_Signd = dayItemFifteen.transform.GetChild(3).gameObject;
		UISprite dayItemFifteen_Signd_1 = dayItemFifteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemFifteen_Btn = dayItemFifteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemFifteen_Btn_1 = dayItemFifteen_Btn.AddComponent<ButtonClick>();
		
		// Index 16: 16 % 7 = 2, so row 3, column 3.
		GameObject dayItemSixteen =  dayItems.transform.GetChild(16).gameObject;
		SignDayItemHandler dayItemSixteen_1 = dayItemSixteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemSixteen_Day = dayItemSixteen.transform.GetChild(0).gameObject;
		UILabel dayItemSixteen_Day_1 = dayItemSixteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemSixteen_RewardBackGround = dayItemSixteen.transform.GetChild(1).gameObject;
		UISprite dayItemSixteen_RewardBackGround_1 = dayItemSixteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemSixteen_SigndNoraml = dayItemSixteen.transform.GetChild(2).gameObject;
		UISprite dayItemSixteen_SigndNoraml_1 = dayItemSixteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemSixteen_Signd = dayItemSixteen.transform.GetChild(3).gameObject;
		UISprite dayItemSixteen_Signd_1 = dayItemSixteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemSixteen_Btn = dayItemSixteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemSixteen_Btn_1 = dayItemSixteen_Btn.AddComponent<ButtonClick>();
		
		// Index 17: 17 % 7 = 3, so row 3, column 4, the centre of the row.
		GameObject dayItemSeventeen =  dayItems.transform.GetChild(17).gameObject;
		SignDayItemHandler dayItemSeventeen_1 = dayItemSeventeen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemSeventeen_Day = dayItemSeventeen.transform.GetChild(0).gameObject;
		UILabel dayItemSeventeen_Day_1 = dayItemSeventeen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemSeventeen_RewardBackGround = dayItemSeventeen.transform.GetChild(1).gameObject;
		UISprite dayItemSeventeen_RewardBackGround_1 = dayItemSeventeen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemSeventeen_SigndNoraml = dayItemSeventeen.transform.GetChild(2).gameObject;
		UISprite dayItemSeventeen_SigndNoraml_1 = dayItemSeventeen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemSeventeen_Signd = dayItemSeventeen.transform.GetChild(3).gameObject;
		UISprite dayItemSeventeen_Signd_1 = dayItemSeventeen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemSeventeen_Btn = dayItemSeventeen.transform.GetChild(4).gameObject;
		ButtonClick dayItemSeventeen_Btn_1 = dayItemSeventeen_Btn.AddComponent<ButtonClick>();
		
		// Index 18: 18 % 7 = 4, so row 3, column 5.
		GameObject dayItemEighteen =  dayItems.transform.GetChild(18).gameObject;
		SignDayItemHandler dayItemEighteen_1 = dayItemEighteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemEighteen_Day = dayItemEighteen.transform.GetChild(0).gameObject;
		UILabel dayItemEighteen_Day_1 = dayItemEighteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemEighteen_RewardBackGround = dayItemEighteen.transform.GetChild(1).gameObject;
		UISprite dayItemEighteen_RewardBackGround_1 = dayItemEighteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemEighteen_SigndNoraml = dayItemEighteen.transform.GetChild(2).gameObject;
		UISprite dayItemEighteen_SigndNoraml_1 = dayItemEighteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemEighteen_Signd = dayItemEighteen.transform.GetChild(3).gameObject;
		UISprite dayItemEighteen_Signd_1 = dayItemEighteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemEighteen_Btn = dayItemEighteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemEighteen_Btn_1 = dayItemEighteen_Btn.AddComponent<ButtonClick>();
		
		// Index 19: 19 % 7 = 5, so row 3, column 6. The local names here use the spelling
		// Niniteen; the lookup argument 19 is what selects the sibling.
		GameObject dayItemNiniteen =  dayItems.transform.GetChild(19).gameObject;
		SignDayItemHandler dayItemNiniteen_1 = dayItemNiniteen.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemNiniteen_Day = dayItemNiniteen.transform.GetChild(0).gameObject;
		UILabel dayItemNiniteen_Day_1 = dayItemNiniteen_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemNiniteen_RewardBackGround = dayItemNiniteen.transform.GetChild(1).gameObject;
		UISprite dayItemNiniteen_RewardBackGround_1 = dayItemNiniteen_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemNiniteen_SigndNoraml = dayItemNiniteen.transform.GetChild(2).gameObject;
		UISprite dayItemNiniteen_SigndNoraml_1 = dayItemNiniteen_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemNiniteen_Signd = dayItemNiniteen.transform.GetChild(3).gameObject;
		UISprite dayItemNiniteen_Signd_1 = dayItemNiniteen_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemNiniteen_Btn = dayItemNiniteen.transform.GetChild(4).gameObject;
		ButtonClick dayItemNiniteen_Btn_1 = dayItemNiniteen_Btn.AddComponent<ButtonClick>();
		
		// Index 20: 20 % 7 = 6, so it ends row 3. The TwentyZero locals refer to GetChild(20).
		GameObject dayItemTwentyZero =  dayItems.transform.GetChild(20).gameObject;
		SignDayItemHandler dayItemTwentyZero_1 = dayItemTwentyZero.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyZero_Day = dayItemTwentyZero.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyZero_Day_1 = dayItemTwentyZero_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyZero_RewardBackGround = dayItemTwentyZero.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyZero_RewardBackGround_1 = dayItemTwentyZero_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyZero_SigndNoraml = dayItemTwentyZero.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyZero_SigndNoraml_1 = dayItemTwentyZero_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyZero_Signd = dayItemTwentyZero.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyZero_Signd_1 = dayItemTwentyZero_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyZero_Btn = dayItemTwentyZero.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyZero_Btn_1 = dayItemTwentyZero_Btn.AddComponent<ButtonClick>();
		
		// Index 21 = 3 × 7, so it opens row 4 with no cells before it in that row.
		GameObject dayItemTwentyOne =  dayItems.transform.GetChild(21).gameObject;
		SignDayItemHandler dayItemTwentyOne_1 = dayItemTwentyOne.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyOne_Day = dayItemTwentyOne.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyOne_Day_1 = dayItemTwentyOne_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyOne_RewardBackGround = dayItemTwentyOne.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyOne_RewardBackGround_1 = dayItemTwentyOne_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyOne_SigndNoraml = dayItemTwentyOne.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyOne_SigndNoraml_1 = dayItemTwentyOne_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyOne_Signd = dayItemTwentyOne.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyOne_Signd_1 = dayItemTwentyOne_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyOne_Btn = dayItemTwentyOne.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyOne_Btn_1 = dayItemTwentyOne_Btn.AddComponent<ButtonClick>();
		
		// Index 22: 22 % 7 = 1, so row 4, column 2.
		GameObject dayItemTwentyTwo =  dayItems.transform.GetChild(22).gameObject;
		SignDayItemHandler dayItemTwentyTwo_1 = dayItemTwentyTwo.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyTwo_Day = dayItemTwentyTwo.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyTwo_Day_1 = dayItemTwentyTwo_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyTwo_RewardBackGround = dayItemTwentyTwo.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyTwo_RewardBackGround_1 = dayItemTwentyTwo_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyTwo_SigndNoraml = dayItemTwentyTwo.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyTwo_SigndNoraml_1 = dayItemTwentyTwo_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyTwo_Signd = dayItemTwentyTwo.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyTwo_Signd_1 = dayItemTwentyTwo_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyTwo_Btn = dayItemTwentyTwo.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyTwo_Btn_1 = dayItemTwentyTwo_Btn.AddComponent<ButtonClick>();
		
		// Index 23: 23 % 7 = 2, so row 4, column 3.
		GameObject dayItemTwentyThree =  dayItems.transform.GetChild(23).gameObject;
		SignDayItemHandler dayItemTwentyThree_1 = dayItemTwentyThree.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyThree_Day = dayItemTwentyThree.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyThree_Day_1 = dayItemTwentyThree_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyThree_RewardBackGround = dayItemTwentyThree.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyThree_RewardBackGround_1 = dayItemTwentyThree_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyThree_SigndNoraml = dayItemTwentyThree.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyThree_SigndNoraml_1 = dayItemTwentyThree_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyThree_Signd = dayItemTwentyThree.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyThree_Signd_1 = dayItemTwentyThree_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyThree_Btn = dayItemTwentyThree.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyThree_Btn_1 = dayItemTwentyThree_Btn.AddComponent<ButtonClick>();
		
		// Index 24: 24 % 7 = 3, so row 4, column 4.
		GameObject dayItemTwentyFour =  dayItems.transform.GetChild(24).gameObject;
		SignDayItemHandler dayItemTwentyFour_1 = dayItemTwentyFour.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyFour_Day = dayItemTwentyFour.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyFour_Day_1 = dayItemTwentyFour_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyFour_RewardBackGround = dayItemTwentyFour.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyFour_RewardBackGround_1 = dayItemTwentyFour_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFour_SigndNoraml = dayItemTwentyFour.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyFour_SigndNoraml_1 = dayItemTwentyFour_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFour_Signd = dayItemTwentyFour.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyFour_Signd_1 = dayItemTwentyFour_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFour_Btn = dayItemTwentyFour.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyFour_Btn_1 = dayItemTwentyFour_Btn.AddComponent<ButtonClick>();
		
		// Index 25: 25 % 7 = 4, so row 4, column 5.
		GameObject dayItemTwentyFive =  dayItems.transform.GetChild(25).gameObject;
		SignDayItemHandler dayItemTwentyFive_1 = dayItemTwentyFive.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyFive_Day = dayItemTwentyFive.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyFive_Day_1 = dayItemTwentyFive_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyFive_RewardBackGround = dayItemTwentyFive.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyFive_RewardBackGround_1 = dayItemTwentyFive_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFive_SigndNoraml = dayItemTwentyFive.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyFive_SigndNoraml_1 = dayItemTwentyFive_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFive_Signd = dayItemTwentyFive.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyFive_Signd_1 = dayItemTwentyFive_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyFive_Btn = dayItemTwentyFive.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyFive_Btn_1 = dayItemTwentyFive_Btn.AddComponent<ButtonClick>();
		
		// Index 26: 26 % 7 = 5, so row 4, column 6.
		GameObject dayItemTwentySix =  dayItems.transform.GetChild(26).gameObject;
		SignDayItemHandler dayItemTwentySix_1 = dayItemTwentySix.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentySix_Day = dayItemTwentySix.transform.GetChild(0).gameObject;
		UILabel dayItemTwentySix_Day_1 = dayItemTwentySix_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentySix_RewardBackGround = dayItemTwentySix.transform.GetChild(1).gameObject;
		UISprite dayItemTwentySix_RewardBackGround_1 = dayItemTwentySix_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySix_SigndNoraml = dayItemTwentySix.transform.GetChild(2).gameObject;
		UISprite dayItemTwentySix_SigndNoraml_1 = dayItemTwentySix_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySix_Signd = dayItemTwentySix.transform.GetChild(3).gameObject;
		UISprite dayItemTwentySix_Signd_1 = dayItemTwentySix_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySix_Btn = dayItemTwentySix.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentySix_Btn_1 = dayItemTwentySix_Btn.AddComponent<ButtonClick>();
		
		// Index 27: 27 % 7 = 6, the last cell of row 4.
		GameObject dayItemTwentySeven =  dayItems.transform.GetChild(27).gameObject;
		SignDayItemHandler dayItemTwentySeven_1 = dayItemTwentySeven.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentySeven_Day = dayItemTwentySeven.transform.GetChild(0).gameObject;
		UILabel dayItemTwentySeven_Day_1 = dayItemTwentySeven_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentySeven_RewardBackGround = dayItemTwentySeven.transform.GetChild(1).gameObject;
		UISprite dayItemTwentySeven_RewardBackGround_1 = dayItemTwentySeven_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySeven_SigndNoraml = dayItemTwentySeven.transform.GetChild(2).gameObject;
		UISprite dayItemTwentySeven_SigndNoraml_1 = dayItemTwentySeven_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySeven_Signd = dayItemTwentySeven.transform.GetChild(3).gameObject;
		UISprite dayItemTwentySeven_Signd_1 = dayItemTwentySeven_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentySeven_Btn = dayItemTwentySeven.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentySeven_Btn_1 = dayItemTwentySeven_Btn.AddComponent<ButtonClick>();
		
		// Index 28 = 4 × 7, so it opens row 5.
		GameObject dayItemTwentyEight =  dayItems.transform.GetChild(28).gameObject;
		SignDayItemHandler dayItemTwentyEight_1 = dayItemTwentyEight.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyEight_Day = dayItemTwentyEight.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyEight_Day_1 = dayItemTwentyEight_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyEight_RewardBackGround = dayItemTwentyEight.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyEight_RewardBackGround_1 = dayItemTwentyEight_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyEight_SigndNoraml = dayItemTwentyEight.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyEight_SigndNoraml_1 = dayItemTwentyEight_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyEight_Signd = dayItemTwentyEight.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyEight_Signd_1 = dayItemTwentyEight_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyEight_Btn = dayItemTwentyEight.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyEight_Btn_1 = dayItemTwentyEight_Btn.AddComponent<ButtonClick>();
		
		// Index 29: 29 % 7 = 1, so row 5, column 2.
		GameObject dayItemTwentyNine =  dayItems.transform.GetChild(29).gameObject;
		SignDayItemHandler dayItemTwentyNine_1 = dayItemTwentyNine.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemTwentyNine_Day = dayItemTwentyNine.transform.GetChild(0).gameObject;
		UILabel dayItemTwentyNine_Day_1 = dayItemTwentyNine_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemTwentyNine_RewardBackGround = dayItemTwentyNine.transform.GetChild(1).gameObject;
		UISprite dayItemTwentyNine_RewardBackGround_1 = dayItemTwentyNine_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyNine_SigndNoraml = dayItemTwentyNine.transform.GetChild(2).gameObject;
		UISprite dayItemTwentyNine_SigndNoraml_1 = dayItemTwentyNine_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyNine_Signd = dayItemTwentyNine.transform.GetChild(3).gameObject;
		UISprite dayItemTwentyNine_Signd_1 = dayItemTwentyNine_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemTwentyNine_Btn = dayItemTwentyNine.transform.GetChild(4).gameObject;
		ButtonClick dayItemTwentyNine_Btn_1 = dayItemTwentyNine_Btn.AddComponent<ButtonClick>();
		
		// Index 30: 30 % 7 = 2, so row 5, column 3.
		GameObject dayItemThirty =  dayItems.transform.GetChild(30).gameObject;
		SignDayItemHandler dayItemThirty_1 = dayItemThirty.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirty_Day = dayItemThirty.transform.GetChild(0).gameObject;
		UILabel dayItemThirty_Day_1 = dayItemThirty_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirty_RewardBackGround = dayItemThirty.transform.GetChild(1).gameObject;
		UISprite dayItemThirty_RewardBackGround_1 = dayItemThirty_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirty_SigndNoraml = dayItemThirty.transform.GetChild(2).gameObject;
		UISprite dayItemThirty_SigndNoraml_1 = dayItemThirty_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirty_Signd = dayItemThirty.transform.GetChild(3).gameObject;
		UISprite dayItemThirty_Signd_1 = dayItemThirty_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirty_Btn = dayItemThirty.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirty_Btn_1 = dayItemThirty_Btn.AddComponent<ButtonClick>();
		
		// Index 31: 31 % 7 = 3, so row 5, column 4.
		GameObject dayItemThirtyOne =  dayItems.transform.GetChild(31).gameObject;
		SignDayItemHandler dayItemThirtyOne_1 = dayItemThirtyOne.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyOne_Day = dayItemThirtyOne.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyOne_Day_1 = dayItemThirtyOne_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyOne_RewardBackGround = dayItemThirtyOne.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyOne_RewardBackGround_1 = dayItemThirtyOne_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyOne_SigndNoraml = dayItemThirtyOne.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyOne_SigndNoraml_1 = dayItemThirtyOne_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyOne_Signd = dayItemThirtyOne.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyOne_Signd_1 = dayItemThirtyOne_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyOne_Btn = dayItemThirtyOne.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyOne_Btn_1 = dayItemThirtyOne_Btn.AddComponent<ButtonClick>();
		
		// Index 32: 32 % 7 = 4, so row 5, column 5.
		GameObject dayItemThirtyTwo =  dayItems.transform.GetChild(32).gameObject;
		SignDayItemHandler dayItemThirtyTwo_1 = dayItemThirtyTwo.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyTwo_Day = dayItemThirtyTwo.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyTwo_Day_1 = dayItemThirtyTwo_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyTwo_RewardBackGround = dayItemThirtyTwo.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyTwo_RewardBackGround_1 = dayItemThirtyTwo_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyTwo_SigndNoraml = dayItemThirtyTwo.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyTwo_SigndNoraml_1 = dayItemThirtyTwo_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyTwo_Signd = dayItemThirtyTwo.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyTwo_Signd_1 = dayItemThirtyTwo_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyTwo_Btn = dayItemThirtyTwo.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyTwo_Btn_1 = dayItemThirtyTwo_Btn.AddComponent<ButtonClick>();
		
		// Index 33: 33 % 7 = 5, so row 5, column 6.
		GameObject dayItemThirtyThree =  dayItems.transform.GetChild(33).gameObject;
		SignDayItemHandler dayItemThirtyThree_1 = dayItemThirtyThree.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyThree_Day = dayItemThirtyThree.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyThree_Day_1 = dayItemThirtyThree_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyThree_RewardBackGround = dayItemThirtyThree.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyThree_RewardBackGround_1 = dayItemThirtyThree_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyThree_SigndNoraml = dayItemThirtyThree.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyThree_SigndNoraml_1 = dayItemThirtyThree_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyThree_Signd = dayItemThirtyThree.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyThree_Signd_1 = dayItemThirtyThree_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyThree_Btn = dayItemThirtyThree.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyThree_Btn_1 = dayItemThirtyThree_Btn.AddComponent<ButtonClick>();
		
		// Index 34: 34 % 7 = 6, which ends row 5.
		GameObject dayItemThirtyFour =  dayItems.transform.GetChild(34).gameObject;
		SignDayItemHandler dayItemThirtyFour_1 = dayItemThirtyFour.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyFour_Day = dayItemThirtyFour.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyFour_Day_1 = dayItemThirtyFour_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyFour_RewardBackGround = dayItemThirtyFour.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyFour_RewardBackGround_1 = dayItemThirtyFour_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFour_SigndNoraml = dayItemThirtyFour.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyFour_SigndNoraml_1 = dayItemThirtyFour_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFour_Signd = dayItemThirtyFour.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyFour_Signd_1 = dayItemThirtyFour_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFour_Btn = dayItemThirtyFour.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyFour_Btn_1 = dayItemThirtyFour_Btn.AddComponent<ButtonClick>();
		
		// Index 35 = 5 × 7, so it opens the sixth and last row.
		GameObject dayItemThirtyFive =  dayItems.transform.GetChild(35).gameObject;
		SignDayItemHandler dayItemThirtyFive_1 = dayItemThirtyFive.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyFive_Day = dayItemThirtyFive.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyFive_Day_1 = dayItemThirtyFive_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyFive_RewardBackGround = dayItemThirtyFive.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyFive_RewardBackGround_1 = dayItemThirtyFive_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFive_SigndNoraml = dayItemThirtyFive.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyFive_SigndNoraml_1 = dayItemThirtyFive_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFive_Signd = dayItemThirtyFive.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyFive_Signd_1 = dayItemThirtyFive_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyFive_Btn = dayItemThirtyFive.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyFive_Btn_1 = dayItemThirtyFive_Btn.AddComponent<ButtonClick>();
		
		// Index 36: 36 % 7 = 1, so row 6, column 2.
		GameObject dayItemThirtySix =  dayItems.transform.GetChild(36).gameObject;
		SignDayItemHandler dayItemThirtySix_1 = dayItemThirtySix.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtySix_Day = dayItemThirtySix.transform.GetChild(0).gameObject;
		UILabel dayItemThirtySix_Day_1 = dayItemThirtySix_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtySix_RewardBackGround = dayItemThirtySix.transform.GetChild(1).gameObject;
		UISprite dayItemThirtySix_RewardBackGround_1 = dayItemThirtySix_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySix_SigndNoraml = dayItemThirtySix.transform.GetChild(2).gameObject;
		UISprite dayItemThirtySix_SigndNoraml_1 = dayItemThirtySix_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySix_Signd = dayItemThirtySix.transform.GetChild(3).gameObject;
		UISprite dayItemThirtySix_Signd_1 = dayItemThirtySix_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySix_Btn = dayItemThirtySix.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtySix_Btn_1 = dayItemThirtySix_Btn.AddComponent<ButtonClick>();
		
		// Index 37: 37 % 7 = 2, so row 6, column 3.
		GameObject dayItemThirtySeven =  dayItems.transform.GetChild(37).gameObject;
		SignDayItemHandler dayItemThirtySeven_1 = dayItemThirtySeven.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtySeven_Day = dayItemThirtySeven.transform.GetChild(0).gameObject;
		UILabel dayItemThirtySeven_Day_1 = dayItemThirtySeven_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtySeven_RewardBackGround = dayItemThirtySeven.transform.GetChild(1).gameObject;
		UISprite dayItemThirtySeven_RewardBackGround_1 = dayItemThirtySeven_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySeven_SigndNoraml = dayItemThirtySeven.transform.GetChild(2).gameObject;
		UISprite dayItemThirtySeven_SigndNoraml_1 = dayItemThirtySeven_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySeven_Signd = dayItemThirtySeven.transform.GetChild(3).gameObject;
		UISprite dayItemThirtySeven_Signd_1 = dayItemThirtySeven_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtySeven_Btn = dayItemThirtySeven.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtySeven_Btn_1 = dayItemThirtySeven_Btn.AddComponent<ButtonClick>();
		
		// Index 38: 38 % 7 = 3, so row 6, column 4.
		GameObject dayItemThirtyEight =  dayItems.transform.GetChild(38).gameObject;
		SignDayItemHandler dayItemThirtyEight_1 = dayItemThirtyEight.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyEight_Day = dayItemThirtyEight.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyEight_Day_1 = dayItemThirtyEight_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyEight_RewardBackGround = dayItemThirtyEight.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyEight_RewardBackGround_1 = dayItemThirtyEight_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyEight_SigndNoraml = dayItemThirtyEight.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyEight_SigndNoraml_1 = dayItemThirtyEight_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyEight_Signd = dayItemThirtyEight.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyEight_Signd_1 = dayItemThirtyEight_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyEight_Btn = dayItemThirtyEight.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyEight_Btn_1 = dayItemThirtyEight_Btn.AddComponent<ButtonClick>();
		
		// Index 39: 39 % 7 = 4, so row 6, column 5.
		GameObject dayItemThirtyNine =  dayItems.transform.GetChild(39).gameObject;
		SignDayItemHandler dayItemThirtyNine_1 = dayItemThirtyNine.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemThirtyNine_Day = dayItemThirtyNine.transform.GetChild(0).gameObject;
		UILabel dayItemThirtyNine_Day_1 = dayItemThirtyNine_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemThirtyNine_RewardBackGround = dayItemThirtyNine.transform.GetChild(1).gameObject;
		UISprite dayItemThirtyNine_RewardBackGround_1 = dayItemThirtyNine_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyNine_SigndNoraml = dayItemThirtyNine.transform.GetChild(2).gameObject;
		UISprite dayItemThirtyNine_SigndNoraml_1 = dayItemThirtyNine_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyNine_Signd = dayItemThirtyNine.transform.GetChild(3).gameObject;
		UISprite dayItemThirtyNine_Signd_1 = dayItemThirtyNine_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemThirtyNine_Btn = dayItemThirtyNine.transform.GetChild(4).gameObject;
		ButtonClick dayItemThirtyNine_Btn_1 = dayItemThirtyNine_Btn.AddComponent<ButtonClick>();
		
		// Index 40: 40 % 7 = 5, so row 6, column 6.
		GameObject dayItemForty =  dayItems.transform.GetChild(40).gameObject;
		SignDayItemHandler dayItemForty_1 = dayItemForty.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemForty_Day = dayItemForty.transform.GetChild(0).gameObject;
		UILabel dayItemForty_Day_1 = dayItemForty_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemForty_RewardBackGround = dayItemForty.transform.GetChild(1).gameObject;
		UISprite dayItemForty_RewardBackGround_1 = dayItemForty_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemForty_SigndNoraml = dayItemForty.transform.GetChild(2).gameObject;
		UISprite dayItemForty_SigndNoraml_1 = dayItemForty_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemForty_Signd = dayItemForty.transform.GetChild(3).gameObject;
		UISprite dayItemForty_Signd_1 = dayItemForty_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemForty_Btn = dayItemForty.transform.GetChild(4).gameObject;
		ButtonClick dayItemForty_Btn_1 = dayItemForty_Btn.AddComponent<ButtonClick>();
		
		// Index 41 is the last cell read. 42 cells fill exactly 6 rows of 7 (42 / 7 = 6, remainder
		// 0), so it ends row 6. Any grid child past index 41 gets no components from this method.
		GameObject dayItemFortyOne =  dayItems.transform.GetChild(41).gameObject;
		SignDayItemHandler dayItemFortyOne_1 = dayItemFortyOne.AddComponent<SignDayItemHandler>();
		
		GameObject dayItemFortyOne_Day = dayItemFortyOne.transform.GetChild(0).gameObject;
		UILabel dayItemFortyOne_Day_1 = dayItemFortyOne_Day.AddComponent<UILabel>();
		
		
		GameObject dayItemFortyOne_RewardBackGround = dayItemFortyOne.transform.GetChild(1).gameObject;
		UISprite dayItemFortyOne_RewardBackGround_1 = dayItemFortyOne_RewardBackGround.AddComponent<UISprite>();
		
		
		GameObject dayItemFortyOne_SigndNoraml = dayItemFortyOne.transform.GetChild(2).gameObject;
		UISprite dayItemFortyOne_SigndNoraml_1 = dayItemFortyOne_SigndNoraml.AddComponent<UISprite>();
		
		
		GameObject dayItemFortyOne_Signd = dayItemFortyOne.transform.GetChild(3).gameObject;
		UISprite dayItemFortyOne_Signd_1 = dayItemFortyOne_Signd.AddComponent<UISprite>();
		
		
		GameObject dayItemFortyOne_Btn = dayItemFortyOne.transform.GetChild(4).gameObject;
		ButtonClick dayItemFortyOne_Btn_1 = dayItemFortyOne_Btn.AddComponent<ButtonClick>();
		
		// Top child 2, after the month label (0) and the grid (1). This label later gets the text
		// "6", a left pivot and depth 5, and becomes signDailyHandler.TotalSignDays.
		GameObject topDay = top.transform.GetChild(2).gameObject;
		UILabel topDayLabel = topDay.AddComponent<UILabel>();
		
		GameObject bottom = signDaily.transform.GetChild(3).gameObject;
		// Root child 3 is the bottom section with its own panel. Children 0 to 5 are read from it:
		// a title sprite, the group whose button becomes RetroactiveBtn, a second title sprite,
		// the sign button group, the five-item reward row and a date label.
		UIPanel bottomPanel = bottom.AddComponent<UIPanel>();
		
		GameObject backGround_02_01 = bottom.transform.GetChild(0).gameObject;
		UISprite backGround_02_01_1 = backGround_02_01.AddComponent<UISprite>();
		
		// middle is only a container; the four nodes under it carry the components. Its child 0 is
		// the node with sprite, UIEventListener and ButtonClick, and that sprite becomes
		// signDailyHandler.RetroactiveBtn.
		GameObject middle = bottom.transform.GetChild(1).gameObject;
		
		GameObject middle_01 = middle.transform.GetChild(0).gameObject;
		UISprite middle_1 = middle_01.AddComponent<UISprite>();
		UIEventListener middle_UIEventListener = middle_01.AddComponent<UIEventListener>();
		ButtonClick middle_ButtonClick = middle_01.AddComponent<ButtonClick>();
		
		GameObject middle_02 = middle.transform.GetChild(1).gameObject;
		UISprite middle_2_1 = middle_02.AddComponent<UISprite>();
		
		GameObject middle_03 = middle.transform.GetChild(2).gameObject;
		// The price label is later given the text "50" and a left pivot, and is handed over as
		// RetroactivePriceLabel.
		UILabel middle_3_2 = middle_03.AddComponent<UILabel>();
		
		GameObject middle_04 = middle.transform.GetChild(3).gameObject;
		// This node gets a UISprite, and that sprite is what signDailyHandler.RetroactiveBtnLabel
		// receives, despite the field's name.
		UISprite middle_3_3 = middle_04.AddComponent<UISprite>();
		
		GameObject bottom_02 = bottom.transform.GetChild(2).gameObject;
		UISprite bottom_02_1 = bottom_02.AddComponent<UISprite>();
		
		// bottom_03 has no component of its own. signDailyHandler.SignBtn receives this
		// container's transform, while the sprite, listener and ButtonClick sit on its child 0 and
		// the overlay word sprite on child 1.
		GameObject bottom_03 = bottom.transform.GetChild(3).gameObject;
		
		
		GameObject bottom_03_01 = bottom_03.transform.GetChild(0).gameObject;
		UISprite bottom_03_01_1 = bottom_03_01.AddComponent<UISprite>();
		UIEventListener bottom_03_01_2 = bottom_03_01.AddComponent<UIEventListener>();
		ButtonClick bottom_03_01_3 = bottom_03_01.AddComponent<ButtonClick>();
		
		GameObject bottom_03_02 = bottom_03.transform.GetChild(1).gameObject;
		UISprite bottom_03_02_1 = bottom_03_02.AddComponent<UISprite>();
		
		// Container for five reward items, children 0 to 4. It is passed whole to signDailyHandler
		// as CurrentDayRewards.
		GameObject bottom_04 = bottom.transform.GetChild(4).gameObject;
		
		GameObject bottom_04_01 = bottom_04.transform.GetChild(0).gameObject;
		
		// Each bottom reward item has an icon sprite (0), a count label (1) and a frame sprite
		// with a UIEventListener (2). The bonus items further down use a different order, with the
		// frame at 1 and the label at 2, so the two kinds of item cannot be swapped without
		// changing these indices.
		NoOperPropItemHandler bottom_04_01_NoOperPropItemHandler = bottom_04_01.AddComponent<NoOperPropItemHandler>();
		
		GameObject bottom_04_01_01 = bottom_04_01.transform.GetChild(0).gameObject;
		UISprite bottom_04_01_01_1 = bottom_04_01_01.AddComponent<UISprite>();
		
		GameObject bottom_04_01_02 = bottom_04_01.transform.GetChild(1).gameObject;
		UILabel bottom_04_01_02_1 = bottom_04_01_02.AddComponent<UILabel>();
		
		GameObject bottom_04_01_03 = bottom_04_01.transform.GetChild(2).gameObject;
		UISprite bottom_04_01_03_1 = bottom_04_01_03.AddComponent<UISprite>();
		UIEventListener bottom_04_01_03_2 = bottom_04_01_03.AddComponent<UIEventListener>();
		
		GameObject bottom_04_02 = bottom_04.transform.GetChild(1).gameObject;
		// Item two repeats item one's three-child layout. The handler is added before its children
		// are read, in the same order as item one.
		NoOperPropItemHandler bottom_04_02_NoOperPropItemHandler = bottom_04_02.AddComponent<NoOperPropItemHandler>();
		GameObject bottom_04_02_01 = bottom_04_02.transform.GetChild(0).gameObject;
		UISprite bottom_04_02_01_1 = bottom_04_02_01.AddComponent<UISprite>();
		
		GameObject bottom_04_02_02 = bottom_04_02.transform.GetChild(1).gameObject;
		UILabel bottom_04_02_02_1 = bottom_04_02_02.AddComponent<UILabel>();
		
		GameObject bottom_04_02_03 = bottom_04_02.transform.GetChild(2).gameObject;
		UISprite bottom_04_02_03_1 = bottom_04_02_03.AddComponent<UISprite>();
		UIEventListener bottom_04_02_03_2 = bottom_04_02_03.AddComponent<UIEventListener>();
		
		GameObject bottom_04_03 = bottom_04.transform.GetChild(2).gameObject;
		// Item three. Its frame at child 2 again gets both a sprite and a UIEventListener.
		NoOperPropItemHandler bottom_04_03_NoOperPropItemHandler = bottom_04_03.AddComponent<NoOperPropItemHandler>();
		GameObject bottom_04_03_01 = bottom_04_03.transform.GetChild(0).gameObject;
		UISprite bottom_04_03_01_1 = bottom_04_03_01.AddComponent<UISprite>();
		
		GameObject bottom_04_03_02 = bottom_04_03.transform.GetChild(1).gameObject;
		UILabel bottom_04_03_02_1 = bottom_04_03_02.AddComponent<UILabel>();
		
		GameObject bottom_04_03_03 = bottom_04_03.transform.GetChild(2).gameObject;
		UISprite bottom_04_03_03_1 = bottom_04_03_03.AddComponent<UISprite>();
		UIEventListener bottom_04_03_03_2 = bottom_04_03_03.AddComponent<UIEventListener>();
		
		GameObject bottom_04_04 = bottom_04.transform.GetChild(3).gameObject;
		// Item four of five.
		NoOperPropItemHandler bottom_04_04_NoOperPropItemHandler = bottom_04_04.AddComponent<NoOperPropItemHandler>();
		GameObject bottom_04_04_01 = bottom_04_04.transform.GetChild(0).gameObject;
		UISprite bottom_04_04_01_1 = bottom_04_04_01.AddComponent<UISprite>();
		
		GameObject bottom_04_04_02 = bottom_04_04.transform.GetChild(1).gameObject;
		UILabel bottom_04_04_02_1 = bottom_04_04_02.AddComponent<UILabel>();
		
		GameObject bottom_04_04_03 = bottom_04_04.transform.GetChild(2).gameObject;
		UISprite bottom_04_04_03_1 = bottom_04_04_03.AddComponent<UISprite>();
		UIEventListener bottom_04_04_03_2 = bottom_04_04_03.AddComponent<UIEventListener>();
		
		GameObject bottom_04_05 = bottom_04.transform.GetChild(4).gameObject;
		// Item five, index 4, is the last reward item read from bottom_04.
		NoOperPropItemHandler bottom_04_05_NoOperPropItemHandler = bottom_04_05.AddComponent<NoOperPropItemHandler>();
		GameObject bottom_04_05_01 = bottom_04_05.transform.GetChild(0).gameObject;
		UISprite bottom_04_05_01_1 = bottom_04_05_01.AddComponent<UISprite>();
		
		GameObject bottom_04_05_02 = bottom_04_05.transform.GetChild(1).gameObject;
		UILabel bottom_04_05_02_1 = bottom_04_05_02.AddComponent<UILabel>();
		
		GameObject bottom_04_05_03 = bottom_04_05.transform.GetChild(2).gameObject;
		UISprite bottom_04_05_03_1 = bottom_04_05_03.AddComponent<UISprite>();
		UIEventListener bottom_04_05_03_2 = bottom_04_05_03.AddComponent<UIEventListener>();
		
		
		// The last bottom child read (index 5) is a label. It gets only font, color and depth here
		// and becomes signDailyHandler.Day.
		GameObject bottom_05 = bottom.transform.GetChild(5).gameObject;
		UILabel bottom_05_1 = bottom_05.AddComponent<UILabel>();
		
		GameObject bonus = signDaily.transform.GetChild(4).gameObject;
		// Root child 4 holds four bonus rows stacked by a one-column UITable. Like the day grid,
		// the table is disabled after it is configured.
		UITable bonus_1 = bonus.AddComponent<UITable>();
		
		// Each bonus row has a Vip node (0) with a button and a word sprite, and a Props node (1)
		// with three items. The row and these two nodes get no components themselves.
		GameObject bonus_01 = bonus.transform.GetChild(0).gameObject;
		
		GameObject bonus_01_Vip = bonus_01.transform.GetChild(0).gameObject;
		
		GameObject bonus_01_VipBtn = bonus_01_Vip.transform.GetChild(0).gameObject;
		// The claim button in each Vip node gets sprite, UIEventListener and ButtonClick, the same
		// trio as the close button.
		UISprite bonus_01_VipBtn_1 = bonus_01_VipBtn.AddComponent<UISprite>();
		UIEventListener bonus_01_VipBtn_2 = bonus_01_VipBtn.AddComponent<UIEventListener>();
		ButtonClick bonus_01_VipBtn_3 = bonus_01_VipBtn.AddComponent<ButtonClick>();
		
		GameObject bonus_01_VipWord = bonus_01_Vip.transform.GetChild(1).gameObject;
		UISprite bonus_01_VipWord_1 = bonus_01_VipWord.AddComponent<UISprite>();
		
		GameObject bonus_01_Props = bonus_01.transform.GetChild(1).gameObject;
		
		GameObject bonus_01_01 = bonus_01_Props.transform.GetChild(0).gameObject;
		// Bonus item order: icon sprite (0), frame sprite with UIEventListener (1), count label
		// (2). The handler's box later points at child 1, the node that carries the listener.
		NoOperPropItemHandler bonus_01_01_NoOperPropItemHandler = bonus_01_01.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_01_01_01 = bonus_01_01.transform.GetChild(0).gameObject;
		UISprite bonus_01_01_01_1 = bonus_01_01_01.AddComponent<UISprite>();
		
		GameObject bonus_01_01_02 = bonus_01_01.transform.GetChild(1).gameObject;
		UISprite bonus_01_01_02_1 = bonus_01_01_02.AddComponent<UISprite>();
		UIEventListener bonus_01_01_02_2 = bonus_01_01_02.AddComponent<UIEventListener>();
		
		GameObject bonus_01_01_03 = bonus_01_01.transform.GetChild(2).gameObject;
		UILabel bonus_01_01_03_1 = bonus_01_01_03.AddComponent<UILabel>();
		
		GameObject bonus_01_02 = bonus_01_Props.transform.GetChild(1).gameObject;
		NoOperPropItemHandler bonus_01_02_NoOperPropItemHandler = bonus_01_02.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_01_02_01 = bonus_01_02.transform.GetChild(0).gameObject;
		UISprite bonus_01_02_01_1 = bonus_01_02_01.AddComponent<UISprite>();
		
		GameObject bonus_01_02_02 = bonus_01_02.transform.GetChild(1).gameObject;
		UISprite bonus_01_02_02_1 = bonus_01_02_02.AddComponent<UISprite>();
		UIEventListener bonus_01_02_02_2 = bonus_01_02_02.AddComponent<UIEventListener>();
		
		GameObject bonus_01_02_03 = bonus_01_02.transform.GetChild(2).gameObject;
		UILabel bonus_01_02_03_1 = bonus_01_02_03.AddComponent<UILabel>();
		
		GameObject bonus_01_03 = bonus_01_Props.transform.GetChild(2).gameObject;
		NoOperPropItemHandler bonus_01_03_NoOperPropItemHandler = bonus_01_03.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_01_03_01 = bonus_01_03.transform.GetChild(0).gameObject;
		UISprite bonus_01_03_01_1 = bonus_01_03_01.AddComponent<UISprite>();
		
		GameObject bonus_01_03_02 = bonus_01_03.transform.GetChild(1).gameObject;
		UISprite bonus_01_03_02_1 = bonus_01_03_02.AddComponent<UISprite>();
		UIEventListener bonus_01_03_02_2 = bonus_01_03_02.AddComponent<UIEventListener>();
		
		GameObject bonus_01_03_03 = bonus_01_03.transform.GetChild(2).gameObject;
		UILabel bonus_01_03_03_1 = bonus_01_03_03.AddComponent<UILabel>();
		
		// Second bonus row, index 1 of the bonus table, with the same layout as the first:
		// GetChild(0) for the Vip node and GetChild(1) for the three props.
		GameObject bonus_02 = bonus.transform.GetChild(1).gameObject;
		
		GameObject bonus_02_Vip = bonus_02.transform.GetChild(0).gameObject;
		
		GameObject bonus_02_VipBtn = bonus_02_Vip.transform.GetChild(0).gameObject;
		UISprite bonus_02_VipBtn_1 = bonus_02_VipBtn.AddComponent<UISprite>();
		UIEventListener bonus_02_VipBtn_2 = bonus_02_VipBtn.AddComponent<UIEventListener>();
		ButtonClick bonus_02_VipBtn_3 = bonus_02_VipBtn.AddComponent<ButtonClick>();
		
		GameObject bonus_02_VipWord = bonus_02_Vip.transform.GetChild(1).gameObject;
		UISprite bonus_02_VipWord_1 = bonus_02_VipWord.AddComponent<UISprite>();
		
		GameObject bonus_02_Props = bonus_02.transform.GetChild(1).gameObject;
		
		GameObject bonus_02_01 = bonus_02_Props.transform.GetChild(0).gameObject;
		NoOperPropItemHandler bonus_02_01_NoOperPropItemHandler = bonus_02_01.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_02_01_01 = bonus_02_01.transform.GetChild(0).gameObject;
		UISprite bonus_02_01_01_1 = bonus_02_01_01.AddComponent<UISprite>();
		
		GameObject bonus_02_01_02 = bonus_02_01.transform.GetChild(1).gameObject;
		UISprite bonus_02_01_02_1 = bonus_02_01_02.AddComponent<UISprite>();
		UIEventListener bonus_02_01_02_2 = bonus_02_01_02.AddComponent<UIEventListener>();
		
		GameObject bonus_02_01_03 = bonus_02_01.transform.GetChild(2).gameObject;
		UILabel bonus_02_01_03_1 = bonus_02_01_03.AddComponent<UILabel>();
		
		GameObject bonus_02_02 = bonus_02_Props.transform.GetChild(1).gameObject;
		NoOperPropItemHandler bonus_02_02_NoOperPropItemHandler = bonus_02_02.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_02_02_01 = bonus_02_02.transform.GetChild(0).gameObject;
		UISprite bonus_02_02_01_1 = bonus_02_02_01.AddComponent<UISprite>();
		
		GameObject bonus_02_02_02 = bonus_02_02.transform.GetChild(1).gameObject;
		UISprite bonus_02_02_02_1 = bonus_02_02_02.AddComponent<UISprite>();
		UIEventListener bonus_02_02_02_2 = bonus_02_02_02.AddComponent<UIEventListener>();
		
		GameObject bonus_02_02_03 = bonus_02_02.transform.GetChild(2).gameObject;
		UILabel bonus_02_02_03_1 = bonus_02_02_03.AddComponent<UILabel>();
		
		GameObject bonus_02_03 = bonus_02_Props.transform.GetChild(2).gameObject;
		NoOperPropItemHandler bonus_02_03_NoOperPropItemHandler = bonus_02_03.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_02_03_01 = bonus_02_03.transform.GetChild(0).gameObject;
		UISprite bonus_02_03_01_1 = bonus_02_03_01.AddComponent<UISprite>();
		
		GameObject bonus_02_03_02 = bonus_02_03.transform.GetChild(1).gameObject;
		UISprite bonus_02_03_02_1 = bonus_02_03_02.AddComponent<UISprite>();
		UIEventListener bonus_02_03_02_2 = bonus_02_03_02.AddComponent<UIEventListener>();
		
		GameObject bonus_02_03_03 = bonus_02_03.transform.GetChild(2).gameObject;
		UILabel bonus_02_03_03_1 = bonus_02_03_03.AddComponent<UILabel>();
		
		// Third bonus row, index 2. Its button, word and three items follow exactly the first
		// row's indices.
		GameObject bonus_03 = bonus.transform.GetChild(2).gameObject;
		
		GameObject bonus_03_Vip = bonus_03.transform.GetChild(0).gameObject;
		
		GameObject bonus_03_VipBtn = bonus_03_Vip.transform.GetChild(0).gameObject;
		UISprite bonus_03_VipBtn_1 = bonus_03_VipBtn.AddComponent<UISprite>();
		UIEventListener bonus_03_VipBtn_2 = bonus_03_VipBtn.AddComponent<UIEventListener>();
		ButtonClick bonus_03_VipBtn_3 = bonus_03_VipBtn.AddComponent<ButtonClick>();
		
		GameObject bonus_03_VipWord = bonus_03_Vip.transform.GetChild(1).gameObject;
		UISprite bonus_03_VipWord_1 = bonus_03_VipWord.AddComponent<UISprite>();
		
		GameObject bonus_03_Props = bonus_03.transform.GetChild(1).gameObject;
		
		GameObject bonus_03_01 = bonus_03_Props.transform.GetChild(0).gameObject;
		NoOperPropItemHandler bonus_03_01_NoOperPropItemHandler = bonus_03_01.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_03_01_01 = bonus_03_01.transform.GetChild(0).gameObject;
		UISprite bonus_03_01_01_1 = bonus_03_01_01.AddComponent<UISprite>();
		
		GameObject bonus_03_01_02 = bonus_03_01.transform.GetChild(1).gameObject;
		UISprite bonus_03_01_02_1 = bonus_03_01_02.AddComponent<UISprite>();
		UIEventListener bonus_03_01_02_2 = bonus_03_01_02.AddComponent<UIEventListener>();
		
		GameObject bonus_03_01_03 = bonus_03_01.transform.GetChild(2).gameObject;
		UILabel bonus_03_01_03_1 = bonus_03_01_03.AddComponent<UILabel>();
		
		GameObject bonus_03_02 = bonus_03_Props.transform.GetChild(1).gameObject;
		NoOperPropItemHandler bonus_03_02_NoOperPropItemHandler = bonus_03_02.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_03_02_01 = bonus_03_02.transform.GetChild(0).gameObject;
		UISprite bonus_03_02_01_1 = bonus_03_02_01.AddComponent<UISprite>();
		
		GameObject bonus_03_02_02 = bonus_03_02.transform.GetChild(1).gameObject;
		UISprite bonus_03_02_02_1 = bonus_03_02_02.AddComponent<UISprite>();
		UIEventListener bonus_03_02_02_2 = bonus_03_02_02.AddComponent<UIEventListener>();
		
		GameObject bonus_03_02_03 = bonus_03_02.transform.GetChild(2).gameObject;
		UILabel bonus_03_02_03_1 = bonus_03_02_03.AddComponent<UILabel>();
		
		GameObject bonus_03_03 = bonus_03_Props.transform.GetChild(2).gameObject;
		NoOperPropItemHandler bonus_03_03_NoOperPropItemHandler = bonus_03_03.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_03_03_01 = bonus_03_03.transform.GetChild(0).gameObject;
		UISprite bonus_03_03_01_1 = bonus_03_03_01.AddComponent<UISprite>();
		
		GameObject bonus_03_03_02 = bonus_03_03.transform.GetChild(1).gameObject;
		UISprite bonus_03_03_02_1 = bonus_03_03_02.AddComponent<UISprite>();
		UIEventListener bonus_03_03_02_2 = bonus_03_03_02.AddComponent<UIEventListener>();
		
		GameObject bonus_03_03_03 = bonus_03_03.transform.GetChild(2).gameObject;
		UILabel bonus_03_03_03_1 = bonus_03_03_03.AddComponent<UILabel>();
		
		// Fourth and last bonus row read, index 3. Any further rows under bonus are left without
		// components.
		GameObject bonus_04 = bonus.transform.GetChild(3).gameObject;
		
		GameObject bonus_04_Vip = bonus_04.transform.GetChild(0).gameObject;
		
		GameObject bonus_04_VipBtn = bonus_04_Vip.transform.GetChild(0).gameObject;
		UISprite bonus_04_VipBtn_1 = bonus_04_VipBtn.AddComponent<UISprite>();
		UIEventListener bonus_04_VipBtn_2 = bonus_04_VipBtn.AddComponent<UIEventListener>();
		ButtonClick bonus_04_VipBtn_3 = bonus_04_VipBtn.AddComponent<ButtonClick>();
		
		GameObject bonus_04_VipWord = bonus_04_Vip.transform.GetChild(1).gameObject;
		UISprite bonus_04_VipWord_1 = bonus_04_VipWord.AddComponent<UISprite>();
		
		GameObject bonus_04_Props = bonus_04.transform.GetChild(1).gameObject;
		
		GameObject bonus_04_01 = bonus_04_Props.transform.GetChild(0).gameObject;
		NoOperPropItemHandler bonus_04_01_NoOperPropItemHandler = bonus_04_01.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_04_01_01 = bonus_04_01.transform.GetChild(0).gameObject;
		UISprite bonus_04_01_01_1 = bonus_04_01_01.AddComponent<UISprite>();
		
		GameObject bonus_04_01_02 = bonus_04_01.transform.GetChild(1).gameObject;
		UISprite bonus_04_01_02_1 = bonus_04_01_02.AddComponent<UISprite>();
		UIEventListener bonus_04_01_02_2 = bonus_04_01_02.AddComponent<UIEventListener>();
		
		GameObject bonus_04_01_03 = bonus_04_01.transform.GetChild(2).gameObject;
		UILabel bonus_04_01_03_1 = bonus_04_01_03.AddComponent<UILabel>();
		
		GameObject bonus_04_02 = bonus_04_Props.transform.GetChild(1).gameObject;
		NoOperPropItemHandler bonus_04_02_NoOperPropItemHandler = bonus_04_02.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_04_02_01 = bonus_04_02.transform.GetChild(0).gameObject;
		UISprite bonus_04_02_01_1 = bonus_04_02_01.AddComponent<UISprite>();
		
		GameObject bonus_04_02_02 = bonus_04_02.transform.GetChild(1).gameObject;
		UISprite bonus_04_02_02_1 = bonus_04_02_02.AddComponent<UISprite>();
		UIEventListener bonus_04_02_02_2 = bonus_04_02_02.AddComponent<UIEventListener>();
		
		GameObject bonus_04_02_03 = bonus_04_02.transform.GetChild(2).gameObject;
		UILabel bonus_04_02_03_1 = bonus_04_02_03.AddComponent<UILabel>();
		
		GameObject bonus_04_03 = bonus_04_Props.transform.GetChild(2).gameObject;
		NoOperPropItemHandler bonus_04_03_NoOperPropItemHandler = bonus_04_03.AddComponent<NoOperPropItemHandler>();
		GameObject bonus_04_03_01 = bonus_04_03.transform.GetChild(0).gameObject;
		UISprite bonus_04_03_01_1 = bonus_04_03_01.AddComponent<UISprite>();
		
		GameObject bonus_04_03_02 = bonus_04_03.transform.GetChild(1).gameObject;
		UISprite bonus_04_03_02_1 = bonus_04_03_02.AddComponent<UISprite>();
		UIEventListener bonus_04_03_02_2 = bonus_04_03_02.AddComponent<UIEventListener>();
		
		GameObject bonus_04_03_03 = bonus_04_03.transform.GetChild(2).gameObject;
		UILabel bonus_04_03_03_1 = bonus_04_03_03.AddComponent<UILabel>();
		
		GameObject monthPackages = signDaily.transform.GetChild(5).gameObject;
		// Root child 5, the last root child read, gets only a title sprite, which is set to depth
		// 12 later.
		UISprite monthPackages_1 = monthPackages.AddComponent<UISprite>();
		
		//UIPanel 背景1	//设置图片
		backGround_01_1.mainTexture = AssetsData.GetTexture("SignDaily_BackGroud_01");
		// All three background panes use the same shader fetched by name; their textures differ
		// only in the 01 to 03 suffix.
		backGround_01_1.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		// A TopLeft pivot makes localPosition the texture's top-left corner, so the x values 0, 40
		// and 1355 given to the three panes are left-edge offsets inside the background container.
		backGround_01_1.pivot = UIWidget.Pivot.TopLeft;
		
		//位置重置
		backGround_01.transform.localPosition = new Vector3(0f, 0f, 0f);
		//UIPanel 背景2
		//设置图片
		backGround_02_1.mainTexture = AssetsData.GetTexture("SignDaily_BackGroud_02");
		backGround_02_1.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		backGround_02_1.pivot = UIWidget.Pivot.TopLeft;
		//位置重置
		backGround_02.transform.localPosition = new Vector3(40f, 0f, 0f);
		//UIPanel 背景3
		//设置图片
		backGround_03_1.mainTexture = AssetsData.GetTexture("SignDaily_BackGroud_03");
		backGround_03_1.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		// The third pane's left edge is placed at x = 1355, which is 1355 − 40 = 1315 units right
		// of the second pane's left edge.
		backGround_03_1.pivot = UIWidget.Pivot.TopLeft;
		//位置重置
		backGround_03.transform.localPosition = new Vector3(1355f, 0f, 0f);

        
		//UIPanel Background_01下子元素closeBtn：  关闭按钮
		//设置贴图
		closeBtn_1.spriteName = "ClosePush-button";
		// The close sprite comes from Atlas01. The SignIn_OK marks and all prop icons come from
		// Atlas02, so both atlases must load for this window to show its art.
		closeBtn_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Only the close sprite gets depth 1 among the root's direct widgets; the three background
		// textures get no depth in this method.
		closeBtn_1.depth = 1;
		
		//设置btn2 高亮度时颜色
		closeBtn_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度时间
		closeBtn_3.duration = 0.2f;
		//设置为外部按钮
		closeBtn_3.isBtnPanel = false;
        
		//UIPanel topMonth 本月名字
		topMonth_1.font = AssetsData.GetFontObject("AndriodSignMonth");

		
		//UIPanel dayItemZero_Day 令天日期
		//设置字体
		dayItemZero_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemZero_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		// The color above, multiplied by 255, is 0.98823529 × 255 = 252, 0.97647059 × 255 = 249
		// and 0.02745098 × 255 = 7, a yellow. Depth 1 matches the backdrop, so these two share a
		// layer under the marks at 5.
		dayItemZero_Day_1.depth = 1;
		
		//UIPanel dayItemZero_RewardBackGround 每日奖励背景底版
		dayItemZero_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemZero_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Reward backdrop BonusPackage from Atlas01, at the same depth as the number label.
		dayItemZero_RewardBackGround_1.depth = 1;

		//UIPanel dayItemZero_SigndNoraml 签到正常
		dayItemZero_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemZero_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		// SignIn_OK comes from Atlas02, while the other cell sprites use Atlas01. Both marks sit
		// at depth 5, four above the label and backdrop, so they draw over them.
		dayItemZero_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemZero_Signd 已签到
		dayItemZero_Signd_1.spriteName = "SignInDaySign";
		dayItemZero_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Both marks are configured, but neither is hidden or shown here, so their visibility is
		// whatever the hierarchy already had.
		dayItemZero_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemZero_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemZero_Btn_1.duration = 0.2f;
		// day is set to 0 here and for every other cell, up to index 41, so the field never
		// carries the sibling index. The hover color above, (0.6, 1, 0.2, 1), is 153, 255, 51 on a
		// 0–255 scale, with a duration of 0.2.
		dayItemZero_1.day = 0;


		//UIPanel dayItemOne_Day 令天日期
		//设置字体
		dayItemOne_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemOne_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemOne_Day_1.depth = 1;
		
		//UIPanel dayItemOne_RewardBackGround 每日奖励背景底版
		dayItemOne_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemOne_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemOne_RewardBackGround_1.depth = 1;

		//UIPanel dayItemOne_SigndNoraml 签到正常
		dayItemOne_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemOne_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemOne_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemOne_Signd 已签到
		dayItemOne_Signd_1.spriteName = "SignInDaySign";
		dayItemOne_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemOne_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemOne_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemOne_Btn_1.duration = 0.2f;
		// Cell 1 repeats cell 0's settings exactly. Its handler's day is again 0, not its sibling
		// index 1.
		dayItemOne_1.day = 0;

		//UIPanel dayItemTwo_Day 令天日期
		//设置字体
		dayItemTwo_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwo_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwo_Day_1.depth = 1;
		
		//UIPanel dayItemTwo_RewardBackGround 每日奖励背景底版
		dayItemTwo_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwo_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwo_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwo_SigndNoraml 签到正常
		dayItemTwo_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwo_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwo_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwo_Signd 已签到
		dayItemTwo_Signd_1.spriteName = "SignInDaySign";
		dayItemTwo_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwo_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwo_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwo_Btn_1.duration = 0.2f;
		// Cell 2. No value in this block depends on the index, so the 42 blocks differ only in
		// which locals they touch.
		dayItemTwo_1.day = 0;

		//UIPanel dayItemThree_Day 令天日期
		//设置字体
		dayItemThree_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThree_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThree_Day_1.depth = 1;
		
		//UIPanel dayItemThree_RewardBackGround 每日奖励背景底版
		dayItemThree_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThree_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThree_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThree_SigndNoraml 签到正常
		dayItemThree_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThree_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThree_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThree_Signd 已签到
		dayItemThree_Signd_1.spriteName = "SignInDaySign";
		dayItemThree_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThree_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThree_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThree_Btn_1.duration = 0.2f;
		// Cell 3. The label color literal is the same 252, 249, 7 yellow as in every other cell.
		dayItemThree_1.day = 0;

		//UIPanel dayItemFour_Day 令天日期
		//设置字体
		dayItemFour_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemFour_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemFour_Day_1.depth = 1;
		
		//UIPanel dayItemFour_RewardBackGround 每日奖励背景底版
		dayItemFour_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemFour_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFour_RewardBackGround_1.depth = 1;

		//UIPanel dayItemFour_SigndNoraml 签到正常
		dayItemFour_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemFour_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemFour_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemFour_Signd 已签到
		dayItemFour_Signd_1.spriteName = "SignInDaySign";
		dayItemFour_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFour_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemFour_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemFour_Btn_1.duration = 0.2f;
		// Cell 4. The font name AndroidSingnInDay_YellowNumber must match what AssetsData holds,
		// and the same string repeats in all 42 blocks.
		dayItemFour_1.day = 0;

		//UIPanel dayItemFive_Day 令天日期
		//设置字体
		dayItemFive_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemFive_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemFive_Day_1.depth = 1;
		
		//UIPanel dayItemFive_RewardBackGround 每日奖励背景底版
		dayItemFive_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemFive_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFive_RewardBackGround_1.depth = 1;

		//UIPanel dayItemFive_SigndNoraml 签到正常
		dayItemFive_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemFive_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemFive_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemFive_Signd 已签到
		dayItemFive_Signd_1.spriteName = "SignInDaySign";
		dayItemFive_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFive_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemFive_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemFive_Btn_1.duration = 0.2f;
		// Cell 5. Its ButtonClick gets hover and duration only; isBtnPanel stays at the
		// component's default, unlike the close button.
		dayItemFive_1.day = 0;

		//UIPanel dayItemSix_Day 令天日期
		//设置字体
		dayItemSix_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemSix_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemSix_Day_1.depth = 1;
		
		//UIPanel dayItemSix_RewardBackGround 每日奖励背景底版
		dayItemSix_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemSix_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSix_RewardBackGround_1.depth = 1;

		//UIPanel dayItemSix_SigndNoraml 签到正常
		dayItemSix_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemSix_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemSix_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemSix_Signd 已签到
		dayItemSix_Signd_1.spriteName = "SignInDaySign";
		dayItemSix_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSix_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemSix_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemSix_Btn_1.duration = 0.2f;
		// Cell 6, the last of row one. Same depth layering: label and backdrop at 1, both marks at
		// 5.
		dayItemSix_1.day = 0;

		//UIPanel dayItemSeven_Day 令天日期
		//设置字体
		dayItemSeven_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemSeven_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemSeven_Day_1.depth = 1;
		
		//UIPanel dayItemSeven_RewardBackGround 每日奖励背景底版
		dayItemSeven_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemSeven_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSeven_RewardBackGround_1.depth = 1;

		//UIPanel dayItemSeven_SigndNoraml 签到正常
		dayItemSeven_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemSeven_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemSeven_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemSeven_Signd 已签到
		dayItemSeven_Signd_1.spriteName = "SignInDaySign";
		dayItemSeven_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSeven_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemSeven_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemSeven_Btn_1.duration = 0.2f;
		// Cell 7 begins row two. Its settings are identical to cell 0's, including day 0.
		dayItemSeven_1.day = 0;

		//UIPanel dayItemEight_Day 令天日期
		//设置字体
		dayItemEight_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemEight_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemEight_Day_1.depth = 1;
		
		//UIPanel dayItemEight_RewardBackGround 每日奖励背景底版
		dayItemEight_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemEight_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEight_RewardBackGround_1.depth = 1;

		//UIPanel dayItemEight_SigndNoraml 签到正常
		dayItemEight_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemEight_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemEight_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemEight_Signd 已签到
		dayItemEight_Signd_1.spriteName = "SignInDaySign";
		dayItemEight_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEight_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemEight_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemEight_Btn_1.duration = 0.2f;
		// Cell 8. SignIn_OK again comes from Atlas02 and SignInDaySign from Atlas01.
		dayItemEight_1.day = 0;

		//UIPanel dayItemNine_Day 令天日期
		//设置字体
		dayItemNine_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemNine_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemNine_Day_1.depth = 1;
		
		//UIPanel dayItemNine_RewardBackGround 每日奖励背景底版
		dayItemNine_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemNine_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemNine_RewardBackGround_1.depth = 1;

		//UIPanel dayItemNine_SigndNoraml 签到正常
		dayItemNine_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemNine_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemNine_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemNine_Signd 已签到
		dayItemNine_Signd_1.spriteName = "SignInDaySign";
		dayItemNine_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemNine_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemNine_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemNine_Btn_1.duration = 0.2f;
		// Cell 9. Every sprite is given a name and an atlas, but none is resized, moved or hidden
		// here.
		dayItemNine_1.day = 0;

		//UIPanel dayItemTen_Day 令天日期
		//设置字体
		dayItemTen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTen_Day_1.depth = 1;
		
		//UIPanel dayItemTen_RewardBackGround 每日奖励背景底版
		dayItemTen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTen_SigndNoraml 签到正常
		dayItemTen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTen_Signd 已签到
		dayItemTen_Signd_1.spriteName = "SignInDaySign";
		dayItemTen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTen_Btn_1.duration = 0.2f;
		// Cell 10. Its handler's day is 0, the same as its neighbours'.
		dayItemTen_1.day = 0;

		//UIPanel dayItemEleven_Day 令天日期
		//设置字体
		dayItemEleven_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemEleven_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemEleven_Day_1.depth = 1;
		
		//UIPanel dayItemEleven_RewardBackGround 每日奖励背景底版
		dayItemEleven_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemEleven_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEleven_RewardBackGround_1.depth = 1;

		//UIPanel dayItemEleven_SigndNoraml 签到正常
		dayItemEleven_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemEleven_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemEleven_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemEleven_Signd 已签到
		dayItemEleven_Signd_1.spriteName = "SignInDaySign";
		dayItemEleven_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEleven_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemEleven_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemEleven_Btn_1.duration = 0.2f;
		// Cell 11. Its label's color, font and depth are set, but not its text.
		dayItemEleven_1.day = 0;

		//UIPanel dayItemTwelve_Day 令天日期
		//设置字体
		dayItemTwelve_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwelve_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwelve_Day_1.depth = 1;
		
		//UIPanel dayItemTwelve_RewardBackGround 每日奖励背景底版
		dayItemTwelve_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwelve_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwelve_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwelve_SigndNoraml 签到正常
		dayItemTwelve_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwelve_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwelve_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwelve_Signd 已签到
		dayItemTwelve_Signd_1.spriteName = "SignInDaySign";
		dayItemTwelve_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwelve_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwelve_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwelve_Btn_1.duration = 0.2f;
		// Cell 12. Its button keeps the 0.2 duration used by every ButtonClick in this method.
		dayItemTwelve_1.day = 0;

		//UIPanel dayItemThirteen_Day 令天日期
		//设置字体
		dayItemThirteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirteen_Day_1.depth = 1;
		
		//UIPanel dayItemThirteen_RewardBackGround 每日奖励背景底版
		dayItemThirteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirteen_SigndNoraml 签到正常
		dayItemThirteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirteen_Signd 已签到
		dayItemThirteen_Signd_1.spriteName = "SignInDaySign";
		dayItemThirteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirteen_Btn_1.duration = 0.2f;
		// Cell 13, the end of row two, with the same values as all cells before it.
		dayItemThirteen_1.day = 0;

		//UIPanel dayItemFourteen_Day 令天日期
		//设置字体
		dayItemFourteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemFourteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemFourteen_Day_1.depth = 1;
		
		//UIPanel dayItemFourteen_RewardBackGround 每日奖励背景底版
		dayItemFourteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemFourteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFourteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemFourteen_SigndNoraml 签到正常
		dayItemFourteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemFourteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemFourteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemFourteen_Signd 已签到
		dayItemFourteen_Signd_1.spriteName = "SignInDaySign";
		dayItemFourteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFourteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemFourteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemFourteen_Btn_1.duration = 0.2f;
		// Cell 14 opens row three. day is 0 again.
		dayItemFourteen_1.day = 0;

		//UIPanel dayItemFifteen_Day 令天日期
		//设置字体
		dayItemFifteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemFifteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemFifteen_Day_1.depth = 1;
		
		//UIPanel dayItemFifteen_RewardBackGround 每日奖励背景底版
		dayItemFifteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemFifteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFifteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemFifteen_SigndNoraml 签到正常
		dayItemFifteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemFifteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemFifteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemFifteen_Signd 已签到
		dayItemFifteen_Signd_1.spriteName = "SignInDaySign";
		dayItemFifteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFifteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemFifteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemFifteen_Btn_1.duration = 0.2f;
		// Cell 15. The backdrop sprite BonusPackage is the same for all 42 cells.
		dayItemFifteen_1.day = 0;

		//UIPanel dayItemSixteen_Day 令天日期
		//设置字体
		dayItemSixteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemSixteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemSixteen_Day_1.depth = 1;
		
		//UIPanel dayItemSixteen_RewardBackGround 每日奖励背景底版
		dayItemSixteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemSixteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSixteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemSixteen_SigndNoraml 签到正常
		dayItemSixteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemSixteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemSixteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemSixteen_Signd 已签到
		dayItemSixteen_Signd_1.spriteName = "SignInDaySign";
		dayItemSixteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSixteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemSixteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemSixteen_Btn_1.duration = 0.2f;
		// Cell 16. The SigndNoraml mark keeps depth 5, equal to the Signd mark.
		dayItemSixteen_1.day = 0;

		//UIPanel dayItemSeventeen_Day 令天日期
		//设置字体
		dayItemSeventeen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemSeventeen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemSeventeen_Day_1.depth = 1;
		
		//UIPanel dayItemSeventeen_RewardBackGround 每日奖励背景底版
		dayItemSeventeen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemSeventeen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSeventeen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemSeventeen_SigndNoraml 签到正常
		dayItemSeventeen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemSeventeen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemSeventeen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemSeventeen_Signd 已签到
		dayItemSeventeen_Signd_1.spriteName = "SignInDaySign";
		dayItemSeventeen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemSeventeen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemSeventeen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemSeventeen_Btn_1.duration = 0.2f;
		// Cell 17. The block order is label, backdrop, the two marks, then button and handler,
		// matching the child order 0 to 4 and then the cell.
		dayItemSeventeen_1.day = 0;

		//UIPanel dayItemEighteen_Day 令天日期
		//设置字体
		dayItemEighteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemEighteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemEighteen_Day_1.depth = 1;
		
		//UIPanel dayItemEighteen_RewardBackGround 每日奖励背景底版
		dayItemEighteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemEighteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEighteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemEighteen_SigndNoraml 签到正常
		dayItemEighteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemEighteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemEighteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemEighteen_Signd 已签到
		dayItemEighteen_Signd_1.spriteName = "SignInDaySign";
		dayItemEighteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemEighteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemEighteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemEighteen_Btn_1.duration = 0.2f;
		// Cell 18. day 0, with no per-cell difference.
		dayItemEighteen_1.day = 0;

		//UIPanel dayItemNiniteen_Day 令天日期
		//设置字体
		dayItemNiniteen_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemNiniteen_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemNiniteen_Day_1.depth = 1;
		
		//UIPanel dayItemNiniteen_RewardBackGround 每日奖励背景底版
		dayItemNiniteen_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemNiniteen_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemNiniteen_RewardBackGround_1.depth = 1;

		//UIPanel dayItemNiniteen_SigndNoraml 签到正常
		dayItemNiniteen_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemNiniteen_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemNiniteen_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemNiniteen_Signd 已签到
		dayItemNiniteen_Signd_1.spriteName = "SignInDaySign";
		dayItemNiniteen_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemNiniteen_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemNiniteen_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemNiniteen_Btn_1.duration = 0.2f;
		// Cell 19, with its locals under the Niniteen spelling. Values are identical to the other
		// cells.
		dayItemNiniteen_1.day = 0;

		//UIPanel dayItemTwentyZero_Day 令天日期
		//设置字体
		dayItemTwentyZero_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyZero_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyZero_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyZero_RewardBackGround 每日奖励背景底版
		dayItemTwentyZero_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyZero_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyZero_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyZero_SigndNoraml 签到正常
		dayItemTwentyZero_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyZero_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyZero_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyZero_Signd 已签到
		dayItemTwentyZero_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyZero_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyZero_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyZero_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyZero_Btn_1.duration = 0.2f;
		// Cell 20, the end of row three, configured like all the others.
		dayItemTwentyZero_1.day = 0;

		//UIPanel dayItemTwentyOne_Day 令天日期
		//设置字体
		dayItemTwentyOne_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyOne_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyOne_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyOne_RewardBackGround 每日奖励背景底版
		dayItemTwentyOne_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyOne_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyOne_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyOne_SigndNoraml 签到正常
		dayItemTwentyOne_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyOne_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyOne_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyOne_Signd 已签到
		dayItemTwentyOne_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyOne_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyOne_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyOne_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyOne_Btn_1.duration = 0.2f;
		// Cell 21 opens row four. day 0.
		dayItemTwentyOne_1.day = 0;

		//UIPanel dayItemTwentyTwo_Day 令天日期
		//设置字体
		dayItemTwentyTwo_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyTwo_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyTwo_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyTwo_RewardBackGround 每日奖励背景底版
		dayItemTwentyTwo_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyTwo_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyTwo_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyTwo_SigndNoraml 签到正常
		dayItemTwentyTwo_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyTwo_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyTwo_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyTwo_Signd 已签到
		dayItemTwentyTwo_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyTwo_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyTwo_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyTwo_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyTwo_Btn_1.duration = 0.2f;
		// Cell 22. The hover color and duration are the same as the close button's.
		dayItemTwentyTwo_1.day = 0;

		//UIPanel dayItemTwentyThree_Day 令天日期
		//设置字体
		dayItemTwentyThree_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyThree_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyThree_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyThree_RewardBackGround 每日奖励背景底版
		dayItemTwentyThree_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyThree_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyThree_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyThree_SigndNoraml 签到正常
		dayItemTwentyThree_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyThree_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyThree_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyThree_Signd 已签到
		dayItemTwentyThree_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyThree_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyThree_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyThree_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyThree_Btn_1.duration = 0.2f;
		// Cell 23. Label depth 1.
		dayItemTwentyThree_1.day = 0;

		//UIPanel dayItemTwentyFour_Day 令天日期
		//设置字体
		dayItemTwentyFour_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyFour_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyFour_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyFour_RewardBackGround 每日奖励背景底版
		dayItemTwentyFour_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyFour_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyFour_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyFour_SigndNoraml 签到正常
		dayItemTwentyFour_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyFour_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyFour_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyFour_Signd 已签到
		dayItemTwentyFour_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyFour_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyFour_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyFour_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyFour_Btn_1.duration = 0.2f;
		// Cell 24. Its marks use two atlases, like every cell.
		dayItemTwentyFour_1.day = 0;

		//UIPanel dayItemTwentyFive_Day 令天日期
		//设置字体
		dayItemTwentyFive_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyFive_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyFive_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyFive_RewardBackGround 每日奖励背景底版
		dayItemTwentyFive_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyFive_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyFive_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyFive_SigndNoraml 签到正常
		dayItemTwentyFive_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyFive_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyFive_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyFive_Signd 已签到
		dayItemTwentyFive_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyFive_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyFive_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyFive_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyFive_Btn_1.duration = 0.2f;
		// Cell 25. day 0 again.
		dayItemTwentyFive_1.day = 0;

		//UIPanel dayItemTwentySix_Day 令天日期
		//设置字体
		dayItemTwentySix_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentySix_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentySix_Day_1.depth = 1;
		
		//UIPanel dayItemTwentySix_RewardBackGround 每日奖励背景底版
		dayItemTwentySix_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentySix_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentySix_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentySix_SigndNoraml 签到正常
		dayItemTwentySix_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentySix_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentySix_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentySix_Signd 已签到
		dayItemTwentySix_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentySix_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentySix_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentySix_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentySix_Btn_1.duration = 0.2f;
		// Cell 26. The same yellow label as the others.
		dayItemTwentySix_1.day = 0;

		//UIPanel dayItemTwentySeven_Day 令天日期
		//设置字体
		dayItemTwentySeven_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentySeven_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentySeven_Day_1.depth = 1;
		
		//UIPanel dayItemTwentySeven_RewardBackGround 每日奖励背景底版
		dayItemTwentySeven_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentySeven_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentySeven_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentySeven_SigndNoraml 签到正常
		dayItemTwentySeven_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentySeven_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentySeven_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentySeven_Signd 已签到
		dayItemTwentySeven_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentySeven_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentySeven_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentySeven_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentySeven_Btn_1.duration = 0.2f;
		// Cell 27, the end of row four.
		dayItemTwentySeven_1.day = 0;

		//UIPanel dayItemTwentyEight_Day 令天日期
		//设置字体
		dayItemTwentyEight_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyEight_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyEight_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyEight_RewardBackGround 每日奖励背景底版
		dayItemTwentyEight_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyEight_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyEight_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyEight_SigndNoraml 签到正常
		dayItemTwentyEight_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyEight_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyEight_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyEight_Signd 已签到
		dayItemTwentyEight_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyEight_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyEight_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyEight_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyEight_Btn_1.duration = 0.2f;
		// Cell 28 opens row five. day 0.
		dayItemTwentyEight_1.day = 0;

		//UIPanel dayItemTwentyNine_Day 令天日期
		//设置字体
		dayItemTwentyNine_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemTwentyNine_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemTwentyNine_Day_1.depth = 1;
		
		//UIPanel dayItemTwentyNine_RewardBackGround 每日奖励背景底版
		dayItemTwentyNine_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemTwentyNine_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyNine_RewardBackGround_1.depth = 1;

		//UIPanel dayItemTwentyNine_SigndNoraml 签到正常
		dayItemTwentyNine_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemTwentyNine_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemTwentyNine_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemTwentyNine_Signd 已签到
		dayItemTwentyNine_Signd_1.spriteName = "SignInDaySign";
		dayItemTwentyNine_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemTwentyNine_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemTwentyNine_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemTwentyNine_Btn_1.duration = 0.2f;
		// Cell 29. Backdrop depth 1.
		dayItemTwentyNine_1.day = 0;

		//UIPanel dayItemThirty_Day 令天日期
		//设置字体
		dayItemThirty_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirty_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirty_Day_1.depth = 1;
		
		//UIPanel dayItemThirty_RewardBackGround 每日奖励背景底版
		dayItemThirty_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirty_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirty_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirty_SigndNoraml 签到正常
		dayItemThirty_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirty_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirty_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirty_Signd 已签到
		dayItemThirty_Signd_1.spriteName = "SignInDaySign";
		dayItemThirty_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirty_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirty_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirty_Btn_1.duration = 0.2f;
		// Cell 30. Same configuration as every cell.
		dayItemThirty_1.day = 0;

		//UIPanel dayItemThirtyOne_Day 令天日期
		//设置字体
		dayItemThirtyOne_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyOne_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyOne_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyOne_RewardBackGround 每日奖励背景底版
		dayItemThirtyOne_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyOne_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyOne_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyOne_SigndNoraml 签到正常
		dayItemThirtyOne_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyOne_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyOne_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyOne_Signd 已签到
		dayItemThirtyOne_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyOne_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyOne_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyOne_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyOne_Btn_1.duration = 0.2f;
		// Cell 31. day 0.
		dayItemThirtyOne_1.day = 0;

		//UIPanel dayItemThirtyTwo_Day 令天日期
		//设置字体
		dayItemThirtyTwo_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyTwo_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyTwo_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyTwo_RewardBackGround 每日奖励背景底版
		dayItemThirtyTwo_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyTwo_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyTwo_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyTwo_SigndNoraml 签到正常
		dayItemThirtyTwo_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyTwo_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyTwo_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyTwo_Signd 已签到
		dayItemThirtyTwo_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyTwo_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyTwo_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyTwo_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyTwo_Btn_1.duration = 0.2f;
		// Cell 32. Its button gets hover and duration only.
		dayItemThirtyTwo_1.day = 0;

		//UIPanel dayItemThirtyThree_Day 令天日期
		//设置字体
		dayItemThirtyThree_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyThree_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyThree_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyThree_RewardBackGround 每日奖励背景底版
		dayItemThirtyThree_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyThree_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyThree_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyThree_SigndNoraml 签到正常
		dayItemThirtyThree_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyThree_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyThree_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyThree_Signd 已签到
		dayItemThirtyThree_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyThree_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyThree_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyThree_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyThree_Btn_1.duration = 0.2f;
		// Cell 33. Both marks at depth 5.
		dayItemThirtyThree_1.day = 0;

		//UIPanel dayItemThirtyFour_Day 令天日期
		//设置字体
		dayItemThirtyFour_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyFour_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyFour_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyFour_RewardBackGround 每日奖励背景底版
		dayItemThirtyFour_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyFour_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyFour_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyFour_SigndNoraml 签到正常
		dayItemThirtyFour_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyFour_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyFour_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyFour_Signd 已签到
		dayItemThirtyFour_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyFour_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyFour_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyFour_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyFour_Btn_1.duration = 0.2f;
		// Cell 34, the end of row five.
		dayItemThirtyFour_1.day = 0;

		//UIPanel dayItemThirtyFive_Day 令天日期
		//设置字体
		dayItemThirtyFive_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyFive_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyFive_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyFive_RewardBackGround 每日奖励背景底版
		dayItemThirtyFive_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyFive_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyFive_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyFive_SigndNoraml 签到正常
		dayItemThirtyFive_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyFive_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyFive_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyFive_Signd 已签到
		dayItemThirtyFive_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyFive_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyFive_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyFive_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyFive_Btn_1.duration = 0.2f;
		// Cell 35 opens the last row. day 0.
		dayItemThirtyFive_1.day = 0;

		//UIPanel dayItemThirtySix_Day 令天日期
		//设置字体
		dayItemThirtySix_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtySix_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtySix_Day_1.depth = 1;
		
		//UIPanel dayItemThirtySix_RewardBackGround 每日奖励背景底版
		dayItemThirtySix_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtySix_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtySix_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtySix_SigndNoraml 签到正常
		dayItemThirtySix_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtySix_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtySix_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtySix_Signd 已签到
		dayItemThirtySix_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtySix_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtySix_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtySix_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtySix_Btn_1.duration = 0.2f;
		// Cell 36. Same font and color as the others.
		dayItemThirtySix_1.day = 0;

		//UIPanel dayItemThirtySeven_Day 令天日期
		//设置字体
		dayItemThirtySeven_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtySeven_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtySeven_Day_1.depth = 1;
		
		//UIPanel dayItemThirtySeven_RewardBackGround 每日奖励背景底版
		dayItemThirtySeven_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtySeven_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtySeven_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtySeven_SigndNoraml 签到正常
		dayItemThirtySeven_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtySeven_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtySeven_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtySeven_Signd 已签到
		dayItemThirtySeven_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtySeven_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtySeven_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtySeven_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtySeven_Btn_1.duration = 0.2f;
		// Cell 37. day 0.
		dayItemThirtySeven_1.day = 0;

		//UIPanel dayItemThirtyEight_Day 令天日期
		//设置字体
		dayItemThirtyEight_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyEight_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyEight_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyEight_RewardBackGround 每日奖励背景底版
		dayItemThirtyEight_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyEight_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyEight_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyEight_SigndNoraml 签到正常
		dayItemThirtyEight_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyEight_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyEight_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyEight_Signd 已签到
		dayItemThirtyEight_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyEight_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyEight_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyEight_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyEight_Btn_1.duration = 0.2f;
		// Cell 38. Same sprite names and atlases as every cell.
		dayItemThirtyEight_1.day = 0;

		//UIPanel dayItemThirtyNine_Day 令天日期
		//设置字体
		dayItemThirtyNine_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemThirtyNine_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemThirtyNine_Day_1.depth = 1;
		
		//UIPanel dayItemThirtyNine_RewardBackGround 每日奖励背景底版
		dayItemThirtyNine_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemThirtyNine_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyNine_RewardBackGround_1.depth = 1;

		//UIPanel dayItemThirtyNine_SigndNoraml 签到正常
		dayItemThirtyNine_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemThirtyNine_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemThirtyNine_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemThirtyNine_Signd 已签到
		dayItemThirtyNine_Signd_1.spriteName = "SignInDaySign";
		dayItemThirtyNine_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemThirtyNine_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemThirtyNine_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemThirtyNine_Btn_1.duration = 0.2f;
		// Cell 39. day 0.
		dayItemThirtyNine_1.day = 0;

		//UIPanel dayItemForty_Day 令天日期
		//设置字体
		dayItemForty_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemForty_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemForty_Day_1.depth = 1;
		
		//UIPanel dayItemForty_RewardBackGround 每日奖励背景底版
		dayItemForty_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemForty_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemForty_RewardBackGround_1.depth = 1;

		//UIPanel dayItemForty_SigndNoraml 签到正常
		dayItemForty_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemForty_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemForty_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemForty_Signd 已签到
		dayItemForty_Signd_1.spriteName = "SignInDaySign";
		dayItemForty_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemForty_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemForty_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemForty_Btn_1.duration = 0.2f;
		// Cell 40. Same layering as every cell.
		dayItemForty_1.day = 0;

		//UIPanel dayItemFortyOne_Day 令天日期
		//设置字体
		dayItemFortyOne_Day_1.font = AssetsData.GetFontObject("AndroidSingnInDay_YellowNumber");
		//颜色
		dayItemFortyOne_Day_1.color = new Color(0.98823529411764705882352941176471f, 0.97647058823529411764705882352941f, 0.02745098039215686274509803921569f, 1f);
		dayItemFortyOne_Day_1.depth = 1;
		
		//UIPanel dayItemFortyOne_RewardBackGround 每日奖励背景底版
		dayItemFortyOne_RewardBackGround_1.spriteName = "BonusPackage";
		dayItemFortyOne_RewardBackGround_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFortyOne_RewardBackGround_1.depth = 1;

		//UIPanel dayItemFortyOne_SigndNoraml 签到正常
		dayItemFortyOne_SigndNoraml_1.spriteName = "SignIn_OK";
		dayItemFortyOne_SigndNoraml_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		dayItemFortyOne_SigndNoraml_1.depth = 5;
		
		
		//UIPanel dayItemFortyOne_Signd 已签到
		dayItemFortyOne_Signd_1.spriteName = "SignInDaySign";
		dayItemFortyOne_Signd_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		dayItemFortyOne_Signd_1.depth = 5;

		//设置btn2 高亮度时颜色
		dayItemFortyOne_Btn_1.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		dayItemFortyOne_Btn_1.duration = 0.2f;
		// Cell 41, the last one configured. Like the other 41 handlers, its day is 0.
		dayItemFortyOne_1.day = 0;

		//UIPanel DaysTitle1：7列配置表
		dayItems_1.columns = 7;
		// Horizontal padding of 14.2 and vertical padding of 15.2 are used by the table between
		// cells. With 7 columns, the 42 cells make 6 rows.
		dayItems_1.padding = new Vector2(14.2f, 15.2f);
		// hideInactive false keeps inactive cells in the layout, so a hidden cell still holds its
		// slot and the cells after it do not shift.
		dayItems_1.hideInactive = false;
		// A disabled MonoBehaviour gets no Start or Update, so the table does not reposition the
		// cells on its own. Layout happens only when something enables it again or asks it to
		// reposition.
		dayItems_1.enabled = false;

		// The total-days label starts with the text "6". It uses its own font,
		// AndroidSingnInAllDaysFont, separate from the per-cell number font.
		topDayLabel.text = "6";
		topDayLabel.font = AssetsData.GetFontObject("AndroidSingnInAllDaysFont");
		// 0.98039216 × 255 = 250, 0.97254902 × 255 = 248 and 0.00392157 × 255 = 1, a yellow close
		// to the cell numbers' 252, 249, 7.
		topDayLabel.color = new Color(0.98039215686274509803921568627451f, 0.97254901960784313725490196078431f, 0.0039215686274509803921568627451f, 1);
		topDayLabel.depth = 5;
		topDayLabel.pivot = UIWidget.Pivot.Left;
		// With pivot Left, this position is the label's left-middle point, so longer text extends
		// right from x ≈ -221. z is set to -10 explicitly.
		topDayLabel.transform.localPosition = new Vector3(-220.99933f, 43.24411f, -10f);
		//UIPanel 背景2_1	//设置图片
		backGround_02_01_1.spriteName = "SignInWord_DaySignInSprice";
		backGround_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Title sprite at depth 12. It later becomes signDailyHandler.DayLabel, even though it is
		// a UISprite.
		backGround_02_01_1.depth = 12;

		//UIPanel middle_1
		middle_1.spriteName = "ReSignInPush_button";
		middle_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Button sprite at depth 1. The icon (5), price (5) and word (6) set next are all higher,
		// so they draw over it.
		middle_1.depth = 1;
		//设置btn2 高亮度时颜色
		middle_ButtonClick.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		middle_ButtonClick.duration = 0.2f;

		//UIPanel middle_2_1 图片
		middle_2_1.spriteName = "prop9001";
		middle_2_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		// prop9001 from Atlas02 is the icon placed with the price label.
		middle_2_1.depth = 5;

		//UIPanel middle_3_2 补签价格
		middle_3_2.text = "50";
		// The price label starts as "50". A left pivot and the position below anchor its left edge
		// at about (-45.8, 11.7).
		middle_3_2.font = AssetsData.GetFontObject("AndroidSceneKnockedFont");
		// 0.99215686 × 255 = 253 and 0.96862745 × 255 = 247, giving 253, 253, 247, an off-white.
		middle_3_2.color = new Color(0.99215686f, 0.99215686f, 0.96862745f, 1f);
		middle_3_2.depth = 5;
		middle_3_2.pivot = UIWidget.Pivot.Left;
		middle_3_2.transform.localPosition = new Vector3(-45.816772f, 11.747864f, -1.1747872f);

		//UIPanel middle_3_3 补签字体
		middle_3_3.spriteName = "SignInWord_Retroactive_on";
		middle_3_3.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Depth 6 puts this word sprite above the price and icon at 5 and the button at 1.
		middle_3_3.depth = 6;
	

        //UIPanel bottom_02_1 每日奖励的图片
        bottom_02_1.spriteName = "SignInWord_TodaySignInSprice";
        bottom_02_1.atlas = AssetsData.GetAtlasObject("Atlas01");
        // Title sprite at depth 12, the same as the first bottom title. This one is handed over as
        // TodayLabel.
        bottom_02_1.depth = 12;


		//UIPanel bottom_03_01 签到按钮
		bottom_03_01_1.spriteName = "SignInPush_button_off";
		bottom_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// SignInPush_button_off at depth 7, below its word sprite at 13.
		bottom_03_01_1.depth = 7;
		//设置btn2 高亮度时颜色
		bottom_03_01_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度시时间
		bottom_03_01_3.duration = 0.2f;

		//UIPanel bottom_03_02 签到字体
		bottom_03_02_1.spriteName = "SignInWord_on";
		bottom_03_02_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// The word sprite at depth 13 sits on top of the sign button at 7.
		bottom_03_02_1.depth = 13;

		//UIPanel bottom_04_01_01 道具一图片
		bottom_04_01_01_1.spriteName = "prop403";
		bottom_04_01_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		// Item one, like each of the five bottom items, starts with the icon prop403 from Atlas02.
		bottom_04_01_01_1.depth = 20;
		//UIPanel bottom_04_01_02 道具一个数数字
		bottom_04_01_02_1.font = AssetsData.GetFontObject("W9_0");
		bottom_04_01_02_1.color = new Color(0, 0, 0, 1);
		// Count label in black (0, 0, 0, 1) at depth 13. Within this item the frame (19) and icon
		// (20) have higher depths.
		bottom_04_01_02_1.depth = 13;
		//UIPanel bottom_04_01_03 每日奖励背景底版
		bottom_04_01_03_1.spriteName = "PropFrame_l";
		bottom_04_01_03_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		// The frame PropFrame_l at depth 19 is one below the icon.
		bottom_04_01_03_1.depth = 19;
		// The handler gets the same three children configured above: the icon sprite, the count
		// label and, as box, the frame's GameObject. That object is child 2 and carries the
		// UIEventListener.
		bottom_04_01_NoOperPropItemHandler.icon = bottom_04_01_01_1;
		// numPrefix "X" and isHideWhenNumIs1 false are the same for all five bottom items and all
		// twelve bonus items.
		bottom_04_01_NoOperPropItemHandler.numPrefix = "X";
		bottom_04_01_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bottom_04_01_NoOperPropItemHandler.num = bottom_04_01_02_1;
		bottom_04_01_NoOperPropItemHandler.box = bottom_04_01_03_1.gameObject;
		// hasClickEvent is true for every prop item in this method.
		bottom_04_01_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bottom_04_02_01 道具二图片
		bottom_04_02_01_1.spriteName = "prop403";
		bottom_04_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_02_01_1.depth = 20;
		//UIPanel bottom_04_02_02 道具二个数数字
		bottom_04_02_02_1.font = AssetsData.GetFontObject("W9_0");
		bottom_04_02_02_1.color = new Color(0, 0, 0, 1);
		bottom_04_02_02_1.depth = 13;
		//UIPanel bottom_04_02_03 每日奖励背景底版
		bottom_04_02_03_1.spriteName = "PropFrame_l";
		bottom_04_02_03_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_02_03_1.depth = 19;
		// Item two is wired like item one, with box set to its child 2 frame object.
		bottom_04_02_NoOperPropItemHandler.icon = bottom_04_02_01_1;
		bottom_04_02_NoOperPropItemHandler.numPrefix = "X";
		bottom_04_02_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bottom_04_02_NoOperPropItemHandler.num = bottom_04_02_02_1;
		bottom_04_02_NoOperPropItemHandler.box = bottom_04_02_03_1.gameObject;
		bottom_04_02_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bottom_04_03_01 道具三图片
		bottom_04_03_01_1.spriteName = "prop403";
		bottom_04_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_03_01_1.depth = 20;
		//UIPanel bottom_04_03_02 道具三个数数字
		bottom_04_03_02_1.font = AssetsData.GetFontObject("W9_0");
		bottom_04_03_02_1.color = new Color(0, 0, 0, 1);
		bottom_04_03_02_1.depth = 13;
		//UIPanel bottom_04_03_03 每日奖励背景底版
		bottom_04_03_03_1.spriteName = "PropFrame_l";
		bottom_04_03_03_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_03_03_1.depth = 19;
		// Item three gets the same wiring: icon 20, frame 19, count 13.
		bottom_04_03_NoOperPropItemHandler.icon = bottom_04_03_01_1;
		bottom_04_03_NoOperPropItemHandler.numPrefix = "X";
		bottom_04_03_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bottom_04_03_NoOperPropItemHandler.num = bottom_04_03_02_1;
		bottom_04_03_NoOperPropItemHandler.box = bottom_04_03_03_1.gameObject;
		bottom_04_03_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bottom_04_04_01 道具四图片
		bottom_04_04_01_1.spriteName = "prop403";
		bottom_04_04_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_04_01_1.depth = 20;
		//UIPanel bottom_04_04_02 道具四个数数字
		bottom_04_04_02_1.font = AssetsData.GetFontObject("W9_0");
		bottom_04_04_02_1.color = new Color(0, 0, 0, 1);
		bottom_04_04_02_1.depth = 13;
		//UIPanel bottom_04_04_03 每日奖励背景底版
		bottom_04_04_03_1.spriteName = "PropFrame_l";
		bottom_04_04_03_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_04_03_1.depth = 19;
		// Item four gets the same handler settings.
		bottom_04_04_NoOperPropItemHandler.icon = bottom_04_04_01_1;
		bottom_04_04_NoOperPropItemHandler.numPrefix = "X";
		bottom_04_04_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bottom_04_04_NoOperPropItemHandler.num = bottom_04_04_02_1;
		bottom_04_04_NoOperPropItemHandler.box = bottom_04_04_03_1.gameObject;
		bottom_04_04_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bottom_04_05_01 道具五图片
		bottom_04_05_01_1.spriteName = "prop403";
		bottom_04_05_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_05_01_1.depth = 20;
		//UIPanel bottom_04_05_02 道具五个数数字
		bottom_04_05_02_1.font = AssetsData.GetFontObject("W9_0");
		bottom_04_05_02_1.color = new Color(0, 0, 0, 1);
		bottom_04_05_02_1.depth = 13;
		//UIPanel bottom_04_05_03 每日奖励背景底版
		bottom_04_05_03_1.spriteName = "PropFrame_l";
		bottom_04_05_03_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bottom_04_05_03_1.depth = 19;
		// Item five is the last bottom item; it is wired identically.
		bottom_04_05_NoOperPropItemHandler.icon = bottom_04_05_01_1;
		bottom_04_05_NoOperPropItemHandler.numPrefix = "X";
		bottom_04_05_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bottom_04_05_NoOperPropItemHandler.num = bottom_04_05_02_1;
		bottom_04_05_NoOperPropItemHandler.box = bottom_04_05_03_1.gameObject;
		bottom_04_05_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bottom_05 日期字体
		bottom_05_1.font = AssetsData.GetFontObject("AndroidSingnInRandomDayFont");
		// 0.9882353 × 255 = 252, 0.9764706 × 255 = 249 and 0.02745098 × 255 = 7, the same yellow
		// as the day-cell numbers but with a different font.
		bottom_05_1.color = new Color(0.9882353f, 0.9764706f, 0.02745098f, 1f);
		bottom_05_1.depth = 5;

		//UIPanel bonus_01_VipBtn 领取按钮
		bonus_01_VipBtn_1.spriteName = "Receivepush-button_off";
		bonus_01_VipBtn_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Claim button for bonus row one at depth 17, with its word sprite at 18 above it. Both
		// use the _off sprite variants.
		bonus_01_VipBtn_1.depth = 17;
		//设置btn2 高亮度时颜色
		bonus_01_VipBtn_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度时间
		bonus_01_VipBtn_3.duration = 0.2f;
		//UIPanel bonus_01_VipWord 领取字体
		bonus_01_VipWord_1.spriteName = "Receiveword_off";
		bonus_01_VipWord_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		bonus_01_VipWord_1.depth = 18;

		//UIPanel bonus_01_01 道具一
		bonus_01_01_01_1.spriteName = "prop403";
		bonus_01_01_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		// In bonus items the icon and count label are both at depth 1, and the frame's depth is
		// not set in this method, unlike the bottom items' 20/19/13 layering.
		bonus_01_01_01_1.depth = 1;
		bonus_01_01_02_1.spriteName = "PropFrame_l";
		bonus_01_01_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_01_01_03_1.font = AssetsData.GetFontObject("W9_0");
		// 0.9882353 × 255 = 252, 0.99215686 × 255 = 253 and 0.20784314 × 255 = 53, a paler yellow
		// than the cell numbers.
		bonus_01_01_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_01_01_03_1.depth = 1;
		bonus_01_01_NoOperPropItemHandler.icon = bonus_01_01_01_1;
		bonus_01_01_NoOperPropItemHandler.numPrefix = "X";
		bonus_01_01_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_01_01_NoOperPropItemHandler.num = bonus_01_01_03_1;
		// box here is the GameObject bonus_01_01_02, child 1 of the item, which in this layout
		// holds the frame and its UIEventListener.
		bonus_01_01_NoOperPropItemHandler.box = bonus_01_01_02;
		bonus_01_01_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_01_02 道具二
		bonus_01_02_01_1.spriteName = "prop403";
		bonus_01_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_01_02_01_1.depth = 1;
		bonus_01_02_02_1.spriteName = "PropFrame_l";
		bonus_01_02_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_01_02_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_01_02_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_01_02_03_1.depth = 1;
		// Bonus row one, item two: the same wiring, with box at child 1.
		bonus_01_02_NoOperPropItemHandler.icon = bonus_01_02_01_1;
		bonus_01_02_NoOperPropItemHandler.numPrefix = "X";
		bonus_01_02_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_01_02_NoOperPropItemHandler.num = bonus_01_02_03_1;
		bonus_01_02_NoOperPropItemHandler.box = bonus_01_02_02;
		bonus_01_02_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_01_03 道具三
		bonus_01_03_01_1.spriteName = "prop403";
		bonus_01_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_01_03_01_1.depth = 1;
		bonus_01_03_02_1.spriteName = "PropFrame_l";
		bonus_01_03_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_01_03_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_01_03_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_01_03_03_1.depth = 1;
		// Bonus row one, item three.
		bonus_01_03_NoOperPropItemHandler.icon = bonus_01_03_01_1;
		bonus_01_03_NoOperPropItemHandler.numPrefix = "X";
		bonus_01_03_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_01_03_NoOperPropItemHandler.num = bonus_01_03_03_1;
		bonus_01_03_NoOperPropItemHandler.box = bonus_01_03_02;
		bonus_01_03_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_02_VipBtn 领取按钮
		bonus_02_VipBtn_1.spriteName = "Receivepush-button_off";
		bonus_02_VipBtn_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Bonus row two's claim button, again at depth 17 under its word at 18.
		bonus_02_VipBtn_1.depth = 17;
		//设置btn2 高亮度时颜色
		bonus_02_VipBtn_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度时间
		bonus_02_VipBtn_3.duration = 0.2f;
		//UIPanel bonus_02_VipWord 领取字体
		bonus_02_VipWord_1.spriteName = "Receiveword_off";
		bonus_02_VipWord_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		bonus_02_VipWord_1.depth = 18;

		//UIPanel bonus_02_01 道具一
		bonus_02_01_01_1.spriteName = "prop403";
		bonus_02_01_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_01_01_1.depth = 1;
		bonus_02_01_02_1.spriteName = "PropFrame_l";
		bonus_02_01_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_01_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_02_01_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_02_01_03_1.depth = 1;
		// Bonus row two, item one. It mirrors row one's items exactly.
		bonus_02_01_NoOperPropItemHandler.icon = bonus_02_01_01_1;
		bonus_02_01_NoOperPropItemHandler.numPrefix = "X";
		bonus_02_01_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_02_01_NoOperPropItemHandler.num = bonus_02_01_03_1;
		bonus_02_01_NoOperPropItemHandler.box = bonus_02_01_02;
		bonus_02_01_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_02_02 道具二
		bonus_02_02_01_1.spriteName = "prop403";
		bonus_02_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_02_01_1.depth = 1;
		bonus_02_02_02_1.spriteName = "PropFrame_l";
		bonus_02_02_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_02_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_02_02_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_02_02_03_1.depth = 1;
		// Bonus row two, item two.
		bonus_02_02_NoOperPropItemHandler.icon = bonus_02_02_01_1;
		bonus_02_02_NoOperPropItemHandler.numPrefix = "X";
		bonus_02_02_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_02_02_NoOperPropItemHandler.num = bonus_02_02_03_1;
		bonus_02_02_NoOperPropItemHandler.box = bonus_02_02_02;
		bonus_02_02_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_02_03 道具三
		bonus_02_03_01_1.spriteName = "prop403";
		bonus_02_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_03_01_1.depth = 1;
		bonus_02_03_02_1.spriteName = "PropFrame_l";
		bonus_02_03_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_02_03_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_02_03_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_02_03_03_1.depth = 1;
		// Bonus row two, item three.
		bonus_02_03_NoOperPropItemHandler.icon = bonus_02_03_01_1;
		bonus_02_03_NoOperPropItemHandler.numPrefix = "X";
		bonus_02_03_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_02_03_NoOperPropItemHandler.num = bonus_02_03_03_1;
		bonus_02_03_NoOperPropItemHandler.box = bonus_02_03_02;
		bonus_02_03_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_03_VipBtn 领取按钮
		bonus_03_VipBtn_1.spriteName = "Receivepush-button_off";
		bonus_03_VipBtn_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Bonus row three's claim button, depth 17.
		bonus_03_VipBtn_1.depth = 17;
		//设置btn2 高亮度时颜色
		bonus_03_VipBtn_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度时间
		bonus_03_VipBtn_3.duration = 0.2f;
		//UIPanel bonus_03_VipWord 领取字体
		bonus_03_VipWord_1.spriteName = "Receiveword_off";
		bonus_03_VipWord_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		bonus_03_VipWord_1.depth = 18;

		//UIPanel bonus_03_01 道具一
		bonus_03_01_01_1.spriteName = "prop403";
		bonus_03_01_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_01_01_1.depth = 1;
		bonus_03_01_02_1.spriteName = "PropFrame_l";
		bonus_03_01_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_01_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_03_01_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_03_01_03_1.depth = 1;
		// Bonus row three, item one, wired with box at child 1.
		bonus_03_01_NoOperPropItemHandler.icon = bonus_03_01_01_1;
		bonus_03_01_NoOperPropItemHandler.numPrefix = "X";
		bonus_03_01_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_03_01_NoOperPropItemHandler.num = bonus_03_01_03_1;
		bonus_03_01_NoOperPropItemHandler.box = bonus_03_01_02;
		bonus_03_01_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_03_02 道具二
		bonus_03_02_01_1.spriteName = "prop403";
		bonus_03_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_02_01_1.depth = 1;
		bonus_03_02_02_1.spriteName = "PropFrame_l";
		bonus_03_02_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_02_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_03_02_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_03_02_03_1.depth = 1;
		// Bonus row three, item two.
		bonus_03_02_NoOperPropItemHandler.icon = bonus_03_02_01_1;
		bonus_03_02_NoOperPropItemHandler.numPrefix = "X";
		bonus_03_02_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_03_02_NoOperPropItemHandler.num = bonus_03_02_03_1;
		bonus_03_02_NoOperPropItemHandler.box = bonus_03_02_02;
		bonus_03_02_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_03_03 道具三
		bonus_03_03_01_1.spriteName = "prop403";
		bonus_03_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_03_01_1.depth = 1;
		bonus_03_03_02_1.spriteName = "PropFrame_l";
		bonus_03_03_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_03_03_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_03_03_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_03_03_03_1.depth = 1;
		// Bonus row three, item three.
		bonus_03_03_NoOperPropItemHandler.icon = bonus_03_03_01_1;
		bonus_03_03_NoOperPropItemHandler.numPrefix = "X";
		bonus_03_03_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_03_03_NoOperPropItemHandler.num = bonus_03_03_03_1;
		bonus_03_03_NoOperPropItemHandler.box = bonus_03_03_02;
		bonus_03_03_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_04_VipBtn 领取按钮
		bonus_04_VipBtn_1.spriteName = "Receivepush-button_off";
		bonus_04_VipBtn_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Bonus row four's claim button, depth 17, the last of the four.
		bonus_04_VipBtn_1.depth = 17;
		//设置btn2 高亮度时颜色
		bonus_04_VipBtn_3.hover = new Color(0.6f, 1, 0.2f, 1);
		//高亮度时间
		bonus_04_VipBtn_3.duration = 0.2f;
		//UIPanel bonus_04_VipWord 领取字体
		bonus_04_VipWord_1.spriteName = "Receiveword_off";
		bonus_04_VipWord_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		bonus_04_VipWord_1.depth = 18;

		//UIPanel bonus_04_01 道具一
		bonus_04_01_01_1.spriteName = "prop403";
		bonus_04_01_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_01_01_1.depth = 1;
		bonus_04_01_02_1.spriteName = "PropFrame_l";
		bonus_04_01_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_01_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_04_01_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_04_01_03_1.depth = 1;
		// Bonus row four, item one.
		bonus_04_01_NoOperPropItemHandler.icon = bonus_04_01_01_1;
		bonus_04_01_NoOperPropItemHandler.numPrefix = "X";
		bonus_04_01_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_04_01_NoOperPropItemHandler.num = bonus_04_01_03_1;
		bonus_04_01_NoOperPropItemHandler.box = bonus_04_01_02;
		bonus_04_01_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_04_02 道具二
		bonus_04_02_01_1.spriteName = "prop403";
		bonus_04_02_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_02_01_1.depth = 1;
		bonus_04_02_02_1.spriteName = "PropFrame_l";
		bonus_04_02_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_02_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_04_02_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_04_02_03_1.depth = 1;
		// Bonus row four, item two.
		bonus_04_02_NoOperPropItemHandler.icon = bonus_04_02_01_1;
		bonus_04_02_NoOperPropItemHandler.numPrefix = "X";
		bonus_04_02_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_04_02_NoOperPropItemHandler.num = bonus_04_02_03_1;
		bonus_04_02_NoOperPropItemHandler.box = bonus_04_02_02;
		bonus_04_02_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus_04_03 道具三
		bonus_04_03_01_1.spriteName = "prop403";
		bonus_04_03_01_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_03_01_1.depth = 1;
		bonus_04_03_02_1.spriteName = "PropFrame_l";
		bonus_04_03_02_1.atlas = AssetsData.GetAtlasObject("Atlas02");
		bonus_04_03_03_1.font = AssetsData.GetFontObject("W9_0");
		bonus_04_03_03_1.color = new Color(0.9882353f, 0.99215686f, 0.20784314f, 1f);
		bonus_04_03_03_1.depth = 1;
		// Bonus row four, item three, the last of twelve bonus items.
		bonus_04_03_NoOperPropItemHandler.icon = bonus_04_03_01_1;
		bonus_04_03_NoOperPropItemHandler.numPrefix = "X";
		bonus_04_03_NoOperPropItemHandler.isHideWhenNumIs1 = false;
		bonus_04_03_NoOperPropItemHandler.num = bonus_04_03_03_1;
		bonus_04_03_NoOperPropItemHandler.box = bonus_04_03_02;
		bonus_04_03_NoOperPropItemHandler.hasClickEvent = true;

		//UIPanel bonus 1列配置表
		bonus_1.columns = 1;
		// No horizontal padding and 39 vertical padding between the four rows stacked in one
		// column.
		bonus_1.padding = new Vector2(0f, 39f);
		// Disabled like the day grid, so the bonus rows are not repositioned until the table is
		// enabled or told to reposition.
		bonus_1.enabled = false;

		//UIPanel monthPackages
		monthPackages_1.spriteName = "SignInTitle";
		monthPackages_1.atlas = AssetsData.GetAtlasObject("Atlas01");
		// Title sprite SignInTitle at depth 12 on the root panel.
		monthPackages_1.depth = 12;
		// type and level are the only non-reference values given to the handler:
		// WindowType.signDaily and UILevel.LEVEL1.
		signDailyHandler.type = WindowType.signDaily;
		signDailyHandler.level = UILevel.LEVEL1;
		
		// closeBtn receives the GameObject itself, which carries the sprite, the listener and the
		// ButtonClick.
		signDailyHandler.closeBtn = closeBtn;
		
		// 屏幕顶部
		signDailyHandler.TotalSignDays = topDayLabel;        
		// DayItems is the grid's transform, parent of the 42 cells in sibling order 0 to 41.
		signDailyHandler.DayItems = dayItems.transform;
		
		// Day is the bottom date label (bottom child 5), while Month is the top section's title
		// label.
		signDailyHandler.Day = bottom_05_1;
		signDailyHandler.Month = topMonth_1;   // 本月名字

		// TodayLabel is given a UISprite, the bottom_02 title, not a UILabel.
		signDailyHandler.TodayLabel = bottom_02_1;
		
        // 中间奖品
        signDailyHandler.TotalSignRewards = bonus.transform;
        // Unlike every other field here, DayItemPrefab does not come from this hierarchy; it is
        // loaded by name through AssetsData.GetUIPrefab. TotalSignRewards, set just above, is the
        // four-row bonus table.
        signDailyHandler.DayItemPrefab = AssetsData.GetUIPrefab("DayItem");
        
        // 屏幕底部
        signDailyHandler.RetroactiveBtnLabel = middle_3_3;
        // CurrentDayRewards is the container of the five bottom reward items, not any single item.
        signDailyHandler.CurrentDayRewards = bottom_04.transform;
		
		
		// SignBtn is the group transform, whose child 0 is the clickable sprite and whose child 1
		// is the word sprite.
		signDailyHandler.SignBtn = bottom_03.transform;
		
		// RetroactiveBtn is the sprite on middle's child 0, the node that also carries the
		// UIEventListener and ButtonClick.
		signDailyHandler.RetroactiveBtn = middle_1;
		
		// DayLabel gets backGround_02_01_1, the bottom's first title sprite at depth 12.
		signDailyHandler.DayLabel = backGround_02_01_1;
		// RetroactivePriceLabel is the label initialised to "50" above.
		signDailyHandler.RetroactivePriceLabel = middle_3_2;
	}
}
