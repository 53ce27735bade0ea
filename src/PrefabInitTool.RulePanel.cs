/*
 * Turns a bare GameObject hierarchy into a finished NGUI dialog by walking its children at fixed
 * indices, attaching widget, listener and behaviour components, and then filling in assets,
 * depths, colors and positions. The single static method works in three phases: it first looks up
 * every node and adds its components, then assigns sprites, fonts, textures and layout, and
 * finally hands a few key nodes to the RulePanelHandler it added at the start. Assets are fetched
 * by name through AssetsData, and the handler's fields are how the built nodes are passed on. The
 * caller must pass a root whose children follow the exact index layout used below, since every
 * lookup is positional.
 */
using UnityEngine;

public partial class PrefabInitTool {
	
	//规则界面
	static void initRulePanel(GameObject rulePanel){
		// The handler is added first but only configured at the very end, once every node it is
		// handed has its components in place.
		RulePanelHandler script=rulePanel.AddComponent<RulePanelHandler>();
		
		// A UIPanel on the root gives every NGUI widget added further down an ancestor panel, and
		// the depth values set later order those widgets among themselves.
		UIPanel panel=rulePanel.AddComponent<UIPanel>();
		
		// Every lookup is by child index, so the root needs at least eight children (indices 0 to
		// 7: frame strip, close button, buy button, item columns, power icon, condition lines,
		// start block, title). Transform.GetChild throws on an index past the end, and a moved
		// child quietly gets the wrong components.
		GameObject top=rulePanel.transform.GetChild(0).gameObject;
		
		// The three frame pieces each get a UITexture, which draws a standalone texture, matching
		// the RulePanelFrame textures loaded for them below instead of an atlas sprite.
		GameObject top1=top.transform.GetChild(0).gameObject;
		UITexture top1_texture=top1.AddComponent<UITexture>();
		
		GameObject top2=top.transform.GetChild(1).gameObject;
		UITexture top2_texture=top2.AddComponent<UITexture>();
		
		GameObject top3=top.transform.GetChild(2).gameObject;
		UITexture top3_texture=top3.AddComponent<UITexture>();
	
		// Each clickable button gets the same trio: a UISprite for its image, a UIEventListener to
		// relay NGUI input events, and a ButtonClick whose hover color and duration are filled in
		// later.
		GameObject closeBtn=rulePanel.transform.GetChild(1).gameObject;
		UISprite closeBtn_sprite=closeBtn.AddComponent<UISprite>();
		UIEventListener closeBtn_emitter=closeBtn.AddComponent<UIEventListener>();
		ButtonClick closeBtn_btnClick=closeBtn.AddComponent<ButtonClick>();
										
		GameObject buycoins=rulePanel.transform.GetChild(2).gameObject;
		UISprite buycoins_sprite=buycoins.AddComponent<UISprite>();
		UIEventListener buycoins_emitter=buycoins.AddComponent<UIEventListener>();
		ButtonClick buycoins_btnClick=buycoins.AddComponent<ButtonClick>();
		
		// items must hold three columns at indices 0 to 2. Each column needs four children, and
		// the fourth has two children of its own (border and icon).
		GameObject items=rulePanel.transform.GetChild(3).gameObject;
		
		GameObject left=items.transform.GetChild(0).gameObject;
		
		// In the left column the coin row (coin, count, input frame) is child 0 and the status row
		// (icon, flag) is child 1. The center and right columns take these two rows in the
		// opposite order, so the prefab's left column must be laid out differently from the other
		// two.
		GameObject left1=left.transform.GetChild(0).gameObject;
		
		GameObject left1_1=left1.transform.GetChild(0).gameObject;
		UISprite left1_1_coin=left1_1.AddComponent<UISprite>();
		
		GameObject left1_2=left1.transform.GetChild(1).gameObject;
		UILabel left1_2_num=left1_2.AddComponent<UILabel>();
		
		GameObject left1_3=left1.transform.GetChild(2).gameObject;
		UISprite left1_3_inputFrame=left1_3.AddComponent<UISprite>();
		
		GameObject left2=left.transform.GetChild(1).gameObject;
		
		GameObject left2_1=left2.transform.GetChild(0).gameObject;
		UISprite left2_1_icon=left2_1.AddComponent<UISprite>();
		
		GameObject left2_2=left2.transform.GetChild(1).gameObject;
		UISprite left2_2_flag=left2_2.AddComponent<UISprite>();
		
		GameObject left3=left.transform.GetChild(2).gameObject;
		UISprite left3_forbid=left3.AddComponent<UISprite>();
		
		GameObject left4=left.transform.GetChild(3).gameObject;
		// PropItemHandler sits on the parent of the clickable border and the icon. Its icon and
		// box fields are wired to those two children after they are configured.
		PropItemHandler left4_item=left4.AddComponent<PropItemHandler>();
		
		GameObject left4_1=left4.transform.GetChild(0).gameObject;
		UISprite left4_1_border=left4_1.AddComponent<UISprite>();
		UIEventListener left4_1_selectedBtn=left4_1.AddComponent<UIEventListener>();
		ButtonClick left4_1_selectedClick=left4_1.AddComponent<ButtonClick>();
		
		GameObject left4_2=left4.transform.GetChild(1).gameObject;
		UISprite left4_2_icon=left4_2.AddComponent<UISprite>();
		// WaveEffect goes on the icon sprite itself, not on the border that carries the click
		// components.
		WaveEffect left4_2_wave=left4_2.AddComponent<WaveEffect>();
		
		GameObject center=items.transform.GetChild(1).gameObject;
		
		GameObject center1=center.transform.GetChild(0).gameObject;
		
		GameObject center1_1=center1.transform.GetChild(0).gameObject;
		UISprite center1_1_icon=center1_1.AddComponent<UISprite>();
		
		GameObject center1_2=center1.transform.GetChild(1).gameObject;
		UISprite center1_2_flag=center1_2.AddComponent<UISprite>();
		
		GameObject center2=center.transform.GetChild(1).gameObject;
		
		GameObject center2_1=center2.transform.GetChild(0).gameObject;
		UISprite center2_1_coin=center2_1.AddComponent<UISprite>();
		
		GameObject center2_2=center2.transform.GetChild(1).gameObject;
		UILabel center2_2_num=center2_2.AddComponent<UILabel>();
		
		GameObject center2_3=center2.transform.GetChild(2).gameObject;
		UISprite center2_3_inputFrame=center2_3.AddComponent<UISprite>();
		
		GameObject center3=center.transform.GetChild(2).gameObject;
		UISprite center3_forbid=center3.AddComponent<UISprite>();
		
		GameObject center4=center.transform.GetChild(3).gameObject;
		PropItemHandler center4_item=center4.AddComponent<PropItemHandler>();
		
		GameObject center4_1=center4.transform.GetChild(0).gameObject;
		UISprite center4_1_border=center4_1.AddComponent<UISprite>();
		UIEventListener center4_1_selectedBtn=center4_1.AddComponent<UIEventListener>();
		ButtonClick center4_1_selectedClick=center4_1.AddComponent<ButtonClick>();
		
		GameObject center4_2=center4.transform.GetChild(1).gameObject;
		UISprite center4_2_icon=center4_2.AddComponent<UISprite>();
		WaveEffect center4_2_wave=center4_2.AddComponent<WaveEffect>();
		
		GameObject right=items.transform.GetChild(2).gameObject;
		
		GameObject right1=right.transform.GetChild(0).gameObject;
		
		GameObject right1_1=right1.transform.GetChild(0).gameObject;
		UISprite right1_1_icon=right1_1.AddComponent<UISprite>();
		
		GameObject right1_2=right1.transform.GetChild(1).gameObject;
		UISprite right1_2_flag=right1_2.AddComponent<UISprite>();
		
		GameObject right2=right.transform.GetChild(1).gameObject;
		
		GameObject right2_1=right2.transform.GetChild(0).gameObject;
		UISprite right2_1_coin=right2_1.AddComponent<UISprite>();
		
		GameObject right2_2=right2.transform.GetChild(1).gameObject;
		UILabel right2_2_num=right2_2.AddComponent<UILabel>();
		
		GameObject right2_3=right2.transform.GetChild(2).gameObject;
		UISprite right2_3_inputFrame=right2_3.AddComponent<UISprite>();
		
		GameObject right3=right.transform.GetChild(2).gameObject;
		UISprite right3_forbid=right3.AddComponent<UISprite>();
		
		GameObject right4=right.transform.GetChild(3).gameObject;
		PropItemHandler right4_item=right4.AddComponent<PropItemHandler>();
		
		GameObject right4_1=right4.transform.GetChild(0).gameObject;
		UISprite right4_1_border=right4_1.AddComponent<UISprite>();
		UIEventListener right4_1_selectedBtn=right4_1.AddComponent<UIEventListener>();
		ButtonClick right4_1_selectedClick=right4_1.AddComponent<ButtonClick>();
		
		GameObject right4_2=right4.transform.GetChild(1).gameObject;
		UISprite right4_2_icon=right4_2.AddComponent<UISprite>();
		WaveEffect right4_2_wave=right4_2.AddComponent<WaveEffect>();
		
		// powerIcon is the root's child 4. Its sprite is set at depth 5, above every widget in the
		// item columns.
		GameObject powerIcon=rulePanel.transform.GetChild(4).gameObject;
		UISprite powerIcon_icon=powerIcon.AddComponent<UISprite>();
		
		// This local RulePanel is the root's child 5, the block of five condition lines, and is a
		// different object from the rulePanel parameter. It is later passed to the handler's
		// RulePanel field.
		GameObject RulePanel=rulePanel.transform.GetChild(5).gameObject;
		
		GameObject line1=RulePanel.transform.GetChild(0).gameObject;
		
		// line1 nests its icon one level deeper than the other lines do. The sprite goes on the
		// first child of line1's first child.
		GameObject line1_1=line1.transform.GetChild(0).gameObject;
		
		GameObject line1_1_icon=line1_1.transform.GetChild(0).gameObject;
		UISprite line1_icon=line1_1_icon.AddComponent<UISprite>();
		// Icons, arrows, frames and backgrounds in the condition lines each get a UIEventListener
		// but no ButtonClick, unlike the buttons above, so none of them gets the hover settings
		// used elsewhere.
		UIEventListener line1_iconEmitter=line1_1_icon.AddComponent<UIEventListener>();
		
		GameObject line1_2=line1.transform.GetChild(1).gameObject;
		UILabel line1_txt=line1_2.AddComponent<UILabel>();
		
		GameObject line2=RulePanel.transform.GetChild(1).gameObject;
		
		GameObject line2_1=line2.transform.GetChild(0).gameObject;
		UILabel line2_txt=line2_1.AddComponent<UILabel>();
		
		GameObject line2_2=line2.transform.GetChild(1).gameObject;
		UISprite line2_icon=line2_2.AddComponent<UISprite>();
		UIEventListener line2_iconEmitter=line2_2.AddComponent<UIEventListener>();
		
		GameObject line2_3=line2.transform.GetChild(2).gameObject;
		UILabel line2_txt1=line2_3.AddComponent<UILabel>();
		
		GameObject line2_4=line2.transform.GetChild(3).gameObject;
		UISprite line2_arrow=line2_4.AddComponent<UISprite>();
		UIEventListener line2_arrowEmitter=line2_4.AddComponent<UIEventListener>();
		
		// line2 needs six children: an icon between two labels, two arrows at indices 3 and 4, and
		// at index 5 a node holding an icon and frame pair.
		GameObject line2_5=line2.transform.GetChild(4).gameObject;
		UISprite line2_arrow1=line2_5.AddComponent<UISprite>();
		UIEventListener line2_arrowEmitter1=line2_5.AddComponent<UIEventListener>();
		
		GameObject line2_6=line2.transform.GetChild(5).gameObject;
		
		GameObject line2_6_1=line2_6.transform.GetChild(0).gameObject;
		UISprite line2_6_icon=line2_6_1.AddComponent<UISprite>();
		UIEventListener line2_6_iconEmitter=line2_6_1.AddComponent<UIEventListener>();
		
		GameObject line2_6_2=line2_6.transform.GetChild(1).gameObject;
		UISprite line2_6_frame=line2_6_2.AddComponent<UISprite>();
		UIEventListener line2_6_frameEmitter=line2_6_2.AddComponent<UIEventListener>();
		
		// line3 has two labels and no single icon, then two arrows and two icon and frame pairs at
		// indices 4 and 5, six children in all.
		GameObject line3=RulePanel.transform.GetChild(2).gameObject;
		
		GameObject line3_1=line3.transform.GetChild(0).gameObject;
		UILabel line3_txt=line3_1.AddComponent<UILabel>();
		
		GameObject line3_2=line3.transform.GetChild(1).gameObject;
		UILabel line3_txt1=line3_2.AddComponent<UILabel>();
		
		GameObject line3_3=line3.transform.GetChild(2).gameObject;
		UISprite line3_arrow=line3_3.AddComponent<UISprite>();
		UIEventListener line3_arrowEmitter=line3_3.AddComponent<UIEventListener>();
		
		GameObject line3_4=line3.transform.GetChild(3).gameObject;
		UISprite line3_arrow1=line3_4.AddComponent<UISprite>();
		UIEventListener line3_arrowEmitter1=line3_4.AddComponent<UIEventListener>();
		
		GameObject line3_5=line3.transform.GetChild(4).gameObject;
		
		GameObject line3_5_1=line3_5.transform.GetChild(0).gameObject;
		UISprite line3_5_icon=line3_5_1.AddComponent<UISprite>();
		UIEventListener line3_5_iconEmitter=line3_5_1.AddComponent<UIEventListener>();
		
		GameObject line3_5_2=line3_5.transform.GetChild(1).gameObject;
		UISprite line3_5_frame=line3_5_2.AddComponent<UISprite>();
		UIEventListener line3_5_frameEmitter=line3_5_2.AddComponent<UIEventListener>();
		
		GameObject line3_6=line3.transform.GetChild(5).gameObject;
		
		GameObject line3_6_1=line3_6.transform.GetChild(0).gameObject;
		UISprite line3_6_icon=line3_6_1.AddComponent<UISprite>();
		UIEventListener line3_6_iconEmitter=line3_6_1.AddComponent<UIEventListener>();
		
		GameObject line3_6_2=line3_6.transform.GetChild(1).gameObject;
		UISprite line3_6_frame=line3_6_2.AddComponent<UISprite>();
		UIEventListener line3_6_frameEmitter=line3_6_2.AddComponent<UIEventListener>();
		
		// line4 needs seven children: two labels, an icon, a third label, a ConditionBG
		// background, and two icon and frame pairs at indices 5 and 6.
		GameObject line4=RulePanel.transform.GetChild(3).gameObject;
		
		GameObject line4_1=line4.transform.GetChild(0).gameObject;
		UILabel line4_txt=line4_1.AddComponent<UILabel>();
		
		GameObject line4_2=line4.transform.GetChild(1).gameObject;
		UILabel line4_txt1=line4_2.AddComponent<UILabel>();
		
		GameObject line4_3=line4.transform.GetChild(2).gameObject;
		UISprite line4_icon=line4_3.AddComponent<UISprite>();
		UIEventListener line4_iconEmitter=line4_3.AddComponent<UIEventListener>();
		
		GameObject line4_4=line4.transform.GetChild(3).gameObject;
		UILabel line4_txt2=line4_4.AddComponent<UILabel>();
		
		GameObject line4_5=line4.transform.GetChild(4).gameObject;
		UISprite line4_bg=line4_5.AddComponent<UISprite>();
		UIEventListener line4_bgEmitter=line4_5.AddComponent<UIEventListener>();
		
		GameObject line4_6=line4.transform.GetChild(5).gameObject;
		
		GameObject line4_6_1=line4_6.transform.GetChild(0).gameObject;
		UISprite line4_6_icon=line4_6_1.AddComponent<UISprite>();
		UIEventListener line4_6_iconEmitter=line4_6_1.AddComponent<UIEventListener>();
		
		GameObject line4_6_2=line4_6.transform.GetChild(1).gameObject;
		UISprite line4_6_frame=line4_6_2.AddComponent<UISprite>();
		UIEventListener line4_6_frameEmitter=line4_6_2.AddComponent<UIEventListener>();
		
		GameObject line4_7=line4.transform.GetChild(6).gameObject;
		
		GameObject line4_7_1=line4_7.transform.GetChild(0).gameObject;
		UISprite line4_7_icon=line4_7_1.AddComponent<UISprite>();
		UIEventListener line4_7_iconEmitter=line4_7_1.AddComponent<UIEventListener>();
		
		GameObject line4_7_2=line4_7.transform.GetChild(1).gameObject;
		UISprite line4_7_frame=line4_7_2.AddComponent<UISprite>();
		UIEventListener line4_7_frameEmitter=line4_7_2.AddComponent<UIEventListener>();
		
		GameObject line5=RulePanel.transform.GetChild(4).gameObject;
		
		GameObject line5_1=line5.transform.GetChild(0).gameObject;
		UILabel line5_txt=line5_1.AddComponent<UILabel>();
		
		GameObject line5_2=line5.transform.GetChild(1).gameObject;
		UILabel line5_txt1=line5_2.AddComponent<UILabel>();
		
		// line5 mirrors line4's seven-child layout, except that its child 2 is an icon and frame
		// pair with two children of its own instead of a single icon sprite.
		GameObject line5_3=line5.transform.GetChild(2).gameObject;
		
		GameObject line5_3_1=line5_3.transform.GetChild(0).gameObject;
		UISprite line5_3_icon=line5_3_1.AddComponent<UISprite>();
		UIEventListener line5_3_iconEmitter=line5_3_1.AddComponent<UIEventListener>();
		
		GameObject line5_3_2=line5_3.transform.GetChild(1).gameObject;
		UISprite line5_3_frame=line5_3_2.AddComponent<UISprite>();
		UIEventListener line5_3_frameEmitter=line5_3_2.AddComponent<UIEventListener>();
		
		GameObject line5_4=line5.transform.GetChild(3).gameObject;
		UILabel line5_txt2=line5_4.AddComponent<UILabel>();
		
		GameObject line5_5=line5.transform.GetChild(4).gameObject;
		UISprite line5_bg=line5_5.AddComponent<UISprite>();
		UIEventListener line5_bgEmitter=line5_5.AddComponent<UIEventListener>();
		
		GameObject line5_6=line5.transform.GetChild(5).gameObject;
		
		GameObject line5_6_1=line5_6.transform.GetChild(0).gameObject;
		UISprite line5_6_icon=line5_6_1.AddComponent<UISprite>();
		UIEventListener line5_6_iconEmitter=line5_6_1.AddComponent<UIEventListener>();
		
		GameObject line5_6_2=line5_6.transform.GetChild(1).gameObject;
		UISprite line5_6_frame=line5_6_2.AddComponent<UISprite>();
		UIEventListener line5_6_frameEmitter=line5_6_2.AddComponent<UIEventListener>();
		
		GameObject line5_7=line5.transform.GetChild(6).gameObject;
		
		GameObject line5_7_1=line5_7.transform.GetChild(0).gameObject;
		UISprite line5_7_icon=line5_7_1.AddComponent<UISprite>();
		UIEventListener line5_7_iconEmitter=line5_7_1.AddComponent<UIEventListener>();
		
		GameObject line5_7_2=line5_7.transform.GetChild(1).gameObject;
		UISprite line5_7_frame=line5_7_2.AddComponent<UISprite>();
		UIEventListener line5_7_frameEmitter=line5_7_2.AddComponent<UIEventListener>();
		
		// startGame is the root's child 6 and needs four children in this order: shade, cost
		// label, button and caption.
		GameObject startGame=rulePanel.transform.GetChild(6).gameObject;
		
		GameObject startGame1=startGame.transform.GetChild(0).gameObject;
		UISprite startGame1_shade=startGame1.AddComponent<UISprite>();
		
		GameObject startGame2=startGame.transform.GetChild(1).gameObject;
		UILabel startGame2_cost=startGame2.AddComponent<UILabel>();
		
		GameObject startGameBtn=startGame.transform.GetChild(2).gameObject;
		UISprite startGameBtn_bg=startGameBtn.AddComponent<UISprite>();
		UIEventListener startGameBtn_emitter=startGameBtn.AddComponent<UIEventListener>();
		ButtonClick startGameBtn_btnClick=startGameBtn.AddComponent<ButtonClick>();
		
		GameObject startGame4=startGame.transform.GetChild(3).gameObject;
		UISprite startGame4_word=startGame4.AddComponent<UISprite>();
		
		// The title label is the last child looked up, index 7 of the root.
		GameObject title=rulePanel.transform.GetChild(7).gameObject;
		UILabel title_txt=title.AddComponent<UILabel>();
		
		
		// All three frame pieces use a TopLeft pivot, so their x positions are left edges local to
		// the top node: piece 01 at 0, piece 02 at 36 and piece 03 at 722.
		top1_texture.mainTexture=AssetsData.GetTexture("RulePanelFrame_02");
		// The three frame textures share one shader, looked up by name through AssetsData.
		top1_texture.shader=AssetsData.GetShader("Unlit - Transparent Colored");
		top1_texture.pivot = UIWidget.Pivot.TopLeft;
		top1_texture.transform.localPosition=new Vector3(36,0,0);
		
		top2_texture.mainTexture=AssetsData.GetTexture("RulePanelFrame_01");
		top2_texture.shader=AssetsData.GetShader("Unlit - Transparent Colored");
		top2_texture.pivot = UIWidget.Pivot.TopLeft;
		top2_texture.transform.localPosition=new Vector3(0,0,0);
		
		top3_texture.mainTexture=AssetsData.GetTexture("RulePanelFrame_03");
		top3_texture.shader=AssetsData.GetShader("Unlit - Transparent Colored");
		top3_texture.pivot = UIWidget.Pivot.TopLeft;
		top3_texture.transform.localPosition=new Vector3(722,0,0);
		
		// The close and buy buttons both draw at depth 2 from Atlas01.
		closeBtn_sprite.spriteName="ClosePush-button";
		closeBtn_sprite.atlas=AssetsData.GetAtlasObject("Atlas01");
		closeBtn_sprite.depth=2;
		
		// hover is an RGBA color with 0 to 1 channels, here (0.6, 1.0, 0.2) fully opaque. The same
		// hover value and a 0.2 duration are reused for every ButtonClick in this method.
		closeBtn_btnClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		closeBtn_btnClick.duration=0.2f;
		// isBtnPanel is set to false only on the close and buy buttons. The three prop borders and
		// the start button keep whatever value ButtonClick starts with.
		closeBtn_btnClick.isBtnPanel=false;
		
		buycoins_sprite.spriteName="RulePanelBuyWord";
		buycoins_sprite.atlas=AssetsData.GetAtlasObject("Atlas01");
		buycoins_sprite.depth=2;
		
		buycoins_btnClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		buycoins_btnClick.duration=0.2f;
		buycoins_btnClick.isBtnPanel=false;
		
		// In each coin row the input frame is at depth 2 and the coin and count at depth 3, so the
		// frame stays behind both.
		left1_1_coin.spriteName="RulePanelSliverCoin";
		left1_1_coin.atlas=AssetsData.GetAtlasObject("Atlas01");
		left1_1_coin.depth=3;
		
		// The count label gets a font and depth but no text; nothing in this method fills it.
		left1_2_num.font=AssetsData.GetFontObject("AndroidRulePanelCoinNum");
		left1_2_num.depth=3;
		
		left1_3_inputFrame.spriteName="CoinInputPanel";
		left1_3_inputFrame.atlas=AssetsData.GetAtlasObject("Atlas01");
		left1_3_inputFrame.depth=2;
		
		// Each status row layers the flag at depth 4 over the icon at depth 3. The icon comes from
		// Atlas01 and the flag from Atlas02, so one row draws from two atlases.
		left2_1_icon.spriteName="Buyed";
		left2_1_icon.atlas=AssetsData.GetAtlasObject("Atlas01");
		left2_1_icon.depth=3;
		
		left2_2_flag.spriteName="SignIn_OK";
		left2_2_flag.atlas=AssetsData.GetAtlasObject("Atlas02");
		left2_2_flag.depth=4;
		
		// The forbid sprite uses depth 4, the same as the flag in the status row.
		left3_forbid.spriteName="ForbidIcon";
		left3_forbid.atlas=AssetsData.GetAtlasObject("Atlas02");
		left3_forbid.depth=4;
		
		// Within a prop slot the border at depth 2 is drawn under the icon at depth 3.
		left4_1_border.spriteName="PropFrame_d";
		left4_1_border.atlas=AssetsData.GetAtlasObject("Atlas02");
		left4_1_border.depth=2;
		
		left4_1_selectedClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		left4_1_selectedClick.duration=0.2f;
		
		left4_2_icon.spriteName="prop4006";
		left4_2_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		left4_2_icon.depth=3;
		
		// Each column builds its own range and duration arrays with the same values (three range
		// values, two durations), so the three WaveEffect components never share an array
		// instance.
		left4_2_wave.range=new float[3]{0.9f,1.2f,1.0f};
		left4_2_wave.duration=new float[2]{0.1f,0.2f};
		
		// icon receives the UISprite and box the border GameObject, both children of this same
		// slot.
		left4_item.icon=left4_2_icon;
		left4_item.box=left4_1;
		
		// The center column repeats the left column's settings value for value; only the child
		// paths taken above differ.
		center1_1_icon.spriteName="Buyed";
		center1_1_icon.atlas=AssetsData.GetAtlasObject("Atlas01");
		center1_1_icon.depth=3;
		
		center1_2_flag.spriteName="SignIn_OK";
		center1_2_flag.atlas=AssetsData.GetAtlasObject("Atlas02");
		center1_2_flag.depth=4;
		
		center2_1_coin.spriteName="RulePanelSliverCoin";
		center2_1_coin.atlas=AssetsData.GetAtlasObject("Atlas01");
		center2_1_coin.depth=3;
		
		center2_2_num.font=AssetsData.GetFontObject("AndroidRulePanelCoinNum");
		center2_2_num.depth=3;
		
		center2_3_inputFrame.spriteName="CoinInputPanel";
		center2_3_inputFrame.atlas=AssetsData.GetAtlasObject("Atlas01");
		center2_3_inputFrame.depth=2;
		
		center3_forbid.spriteName="ForbidIcon";
		center3_forbid.atlas=AssetsData.GetAtlasObject("Atlas02");
		center3_forbid.depth=4;
		
		center4_1_border.spriteName="PropFrame_d";
		center4_1_border.atlas=AssetsData.GetAtlasObject("Atlas02");
		center4_1_border.depth=2;
		
		center4_1_selectedClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		center4_1_selectedClick.duration=0.2f;
		
		center4_2_icon.spriteName="prop4006";
		center4_2_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		center4_2_icon.depth=3;
		
		center4_2_wave.range=new float[3]{0.9f,1.2f,1.0f};
		center4_2_wave.duration=new float[2]{0.1f,0.2f};
		
		// Center's PropItemHandler is wired to its own border and icon, not to the left column's.
		center4_item.icon=center4_2_icon;
		center4_item.box=center4_1;
		
		// The right column repeats the same sprites, atlases, depths, hover and wave values a
		// third time.
		right1_1_icon.spriteName="Buyed";
		right1_1_icon.atlas=AssetsData.GetAtlasObject("Atlas01");
		right1_1_icon.depth=3;
		
		right1_2_flag.spriteName="SignIn_OK";
		right1_2_flag.atlas=AssetsData.GetAtlasObject("Atlas02");
		right1_2_flag.depth=4;
		
		right2_1_coin.spriteName="RulePanelSliverCoin";
		right2_1_coin.atlas=AssetsData.GetAtlasObject("Atlas01");
		right2_1_coin.depth=3;
		
		right2_2_num.font=AssetsData.GetFontObject("AndroidRulePanelCoinNum");
		right2_2_num.depth=3;
		
		right2_3_inputFrame.spriteName="CoinInputPanel";
		right2_3_inputFrame.atlas=AssetsData.GetAtlasObject("Atlas01");
		right2_3_inputFrame.depth=2;
		
		right3_forbid.spriteName="ForbidIcon";
		right3_forbid.atlas=AssetsData.GetAtlasObject("Atlas02");
		right3_forbid.depth=4;
		
		right4_1_border.spriteName="PropFrame_d";
		right4_1_border.atlas=AssetsData.GetAtlasObject("Atlas02");
		right4_1_border.depth=2;
		
		right4_1_selectedClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		right4_1_selectedClick.duration=0.2f;
		
		right4_2_icon.spriteName="prop4006";
		right4_2_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		right4_2_icon.depth=3;
		
		right4_2_wave.range=new float[3]{0.9f,1.2f,1.0f};
		right4_2_wave.duration=new float[2]{0.1f,0.2f};
		
		right4_item.icon=right4_2_icon;
		right4_item.box=right4_1;
		
		powerIcon_icon.spriteName="prop9003";
		powerIcon_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		powerIcon_icon.depth=5;
		
		// The condition lines use a higher depth band than the rest of the dialog: backgrounds 5,
		// frames 7, icons and arrows 8, text 11, so their text sits above all of their sprites.
		line1_icon.spriteName="condition5_on";
		line1_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line1_icon.depth=8;
		
		line1_txt.font=AssetsData.GetFontObject("W7_0");
		// Condition-line labels are opaque black.
		line1_txt.color=new Color(0.0f,0.0f,0.0f,1);
		line1_txt.depth=11;
		line1_txt.pivot = UIWidget.Pivot.TopLeft;
		// With a TopLeft pivot the position sets the label's top-left corner, in line1's local
		// space.
		line1_txt.transform.localPosition=new Vector3(-327,221,0);
		
		line2_txt.font=AssetsData.GetFontObject("W7_0");
		line2_txt.color=new Color(0.0f,0.0f,0.0f,1);
		line2_txt.depth=11;
		line2_txt.pivot = UIWidget.Pivot.TopLeft;
		// line2's two labels share x = -334 and sit 57 units apart vertically (318, then 261).
		// line3 reuses exactly these positions, which works because each line is its own parent.
		line2_txt.transform.localPosition=new Vector3(-334,318,0);
		
		line2_icon.spriteName="condition5_on";
		line2_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line2_icon.depth=8;
		
		line2_txt1.font=AssetsData.GetFontObject("W7_0");
		line2_txt1.color=new Color(0.0f,0.0f,0.0f,1);
		line2_txt1.depth=11;
		line2_txt1.pivot = UIWidget.Pivot.TopLeft;
		line2_txt1.transform.localPosition=new Vector3(-334,261,0);
		
		// Both arrows in a line use the ConditionArrow sprite from Atlas01 at depth 8.
		line2_arrow.spriteName="ConditionArrow";
		line2_arrow.atlas=AssetsData.GetAtlasObject("Atlas01");
		line2_arrow.depth=8;
		
		line2_arrow1.spriteName="ConditionArrow";
		line2_arrow1.atlas=AssetsData.GetAtlasObject("Atlas01");
		line2_arrow1.depth=8;
		
		// In every icon and frame pair the frame is drawn at depth 7, under its icon at depth 8.
		line2_6_icon.spriteName="condition3_3001_on";
		line2_6_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line2_6_icon.depth=8;
		
		line2_6_frame.spriteName="ConditionFrame";
		line2_6_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line2_6_frame.depth=7;
		
		line3_txt.font=AssetsData.GetFontObject("W7_0");
		line3_txt.color=new Color(0.0f,0.0f,0.0f,1);
		line3_txt.depth=11;
		line3_txt.pivot = UIWidget.Pivot.TopLeft;
		line3_txt.transform.localPosition=new Vector3(-334,318,0);
		
		line3_txt1.font=AssetsData.GetFontObject("W7_0");
		line3_txt1.color=new Color(0.0f,0.0f,0.0f,1);
		line3_txt1.depth=11;
		line3_txt1.pivot = UIWidget.Pivot.TopLeft;
		line3_txt1.transform.localPosition=new Vector3(-334,261,0);
		
		line3_arrow.spriteName="ConditionArrow";
		line3_arrow.atlas=AssetsData.GetAtlasObject("Atlas01");
		line3_arrow.depth=8;
		
		line3_arrow1.spriteName="ConditionArrow";
		line3_arrow1.atlas=AssetsData.GetAtlasObject("Atlas01");
		line3_arrow1.depth=8;
		
		line3_5_icon.spriteName="condition3_3001_on";
		line3_5_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line3_5_icon.depth=8;
		
		line3_5_frame.spriteName="ConditionFrame";
		line3_5_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line3_5_frame.depth=7;
		
		line3_6_icon.spriteName="condition3_3001_on";
		line3_6_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line3_6_icon.depth=8;
		
		line3_6_frame.spriteName="ConditionFrame";
		line3_6_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line3_6_frame.depth=7;
		
		line4_txt.font=AssetsData.GetFontObject("W7_0");
		line4_txt.color=new Color(0.0f,0.0f,0.0f,1);
		line4_txt.depth=11;
		line4_txt.pivot = UIWidget.Pivot.TopLeft;
		// line4 stacks three labels at y of about 337, 287.13 and 240.39, roughly 50 and 47 units
		// apart. The small nonzero z values are kept as they are, and line5 reuses all three
		// positions.
		line4_txt.transform.localPosition=new Vector3(-334,337,-0.006683111f);
		
		line4_txt1.font=AssetsData.GetFontObject("W7_0");
		line4_txt1.color=new Color(0.0f,0.0f,0.0f,1);
		line4_txt1.depth=11;
		line4_txt1.pivot = UIWidget.Pivot.TopLeft;
		line4_txt1.transform.localPosition=new Vector3(-334.08008f,240.39291f,-0.0005199909f);
		
		line4_icon.spriteName="condition5_on";
		line4_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line4_icon.depth=8;
		
		line4_txt2.font=AssetsData.GetFontObject("W7_0");
		line4_txt2.color=new Color(0.0f,0.0f,0.0f,1);
		line4_txt2.depth=11;
		line4_txt2.pivot = UIWidget.Pivot.TopLeft;
		line4_txt2.transform.localPosition=new Vector3(-334.05347f,287.1279f,-0.00031995773f);
		
		// ConditionBG is at depth 5, the lowest depth in the condition lines, behind frames, icons
		// and text.
		line4_bg.spriteName="ConditionBG";
		line4_bg.atlas=AssetsData.GetAtlasObject("Atlas01");
		line4_bg.depth=5;
		
		line4_6_icon.spriteName="condition3_3001_on";
		line4_6_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line4_6_icon.depth=8;
		
		line4_6_frame.spriteName="ConditionFrame";
		line4_6_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line4_6_frame.depth=7;
		
		line4_7_icon.spriteName="condition3_3001_on";
		line4_7_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line4_7_icon.depth=8;
		
		line4_7_frame.spriteName="ConditionFrame";
		line4_7_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line4_7_frame.depth=7;
		
		line5_txt.font=AssetsData.GetFontObject("W7_0");
		line5_txt.color=new Color(0.0f,0.0f,0.0f,1);
		line5_txt.depth=11;
		line5_txt.pivot = UIWidget.Pivot.TopLeft;
		line5_txt.transform.localPosition=new Vector3(-334,337,-0.006683111f);
		
		line5_txt1.font=AssetsData.GetFontObject("W7_0");
		line5_txt1.color=new Color(0.0f,0.0f,0.0f,1);
		line5_txt1.depth=11;
		line5_txt1.pivot = UIWidget.Pivot.TopLeft;
		line5_txt1.transform.localPosition=new Vector3(-334.08008f,240.39291f,-0.0005199909f);
		
		line5_3_icon.spriteName="condition3_3001_on";
		line5_3_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line5_3_icon.depth=8;
		
		line5_3_frame.spriteName="ConditionFrame";
		line5_3_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line5_3_frame.depth=7;
		
		line5_txt2.font=AssetsData.GetFontObject("W7_0");
		line5_txt2.color=new Color(0.0f,0.0f,0.0f,1);
		line5_txt2.depth=11;
		line5_txt2.pivot = UIWidget.Pivot.TopLeft;
		line5_txt2.transform.localPosition=new Vector3(-334.05347f,287.1279f,-0.00031995773f);
		
		line5_bg.spriteName="ConditionBG";
		line5_bg.atlas=AssetsData.GetAtlasObject("Atlas01");
		line5_bg.depth=5;
		
		line5_6_icon.spriteName="condition3_3001_on";
		line5_6_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line5_6_icon.depth=8;
		
		line5_6_frame.spriteName="ConditionFrame";
		line5_6_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line5_6_frame.depth=7;
		
		line5_7_icon.spriteName="condition3_3001_on";
		line5_7_icon.atlas=AssetsData.GetAtlasObject("Atlas02");
		line5_7_icon.depth=8;
		
		line5_7_frame.spriteName="ConditionFrame";
		line5_7_frame.atlas=AssetsData.GetAtlasObject("Atlas01");
		line5_7_frame.depth=7;
		
		// In the start block the button background is at depth 2, the shade and caption at 4, and
		// the cost label at 5, so the cost is drawn above everything else in the block.
		startGame1_shade.spriteName="prop9003_shade";
		startGame1_shade.atlas=AssetsData.GetAtlasObject("Atlas02");
		startGame1_shade.depth=4;
		
		// The cost label is the only label in this method that is given text.
		startGame2_cost.text="-5";
		startGame2_cost.font=AssetsData.GetFontObject("W7_0");
		// This cost color is about (69, 50, 40) on a 0 to 255 scale; for example 0.27058825 × 255
		// = 69.
		startGame2_cost.color=new Color(0.27058825f,0.19607843f,0.15686275f,1);
		startGame2_cost.depth=5;
		startGame2_cost.pivot = UIWidget.Pivot.TopLeft;
		// The cost label is placed by its top-left corner at (-81, 37.5) with z of -5, local to
		// the start block.
		startGame2_cost.transform.localPosition=new Vector3(-81,37.5f,-5);
		
		startGameBtn_bg.spriteName="PassRule_Pushbutton";
		startGameBtn_bg.atlas=AssetsData.GetAtlasObject("Atlas01");
		startGameBtn_bg.depth=2;
		
		// The start button gets the shared hover color and duration but, unlike the close and buy
		// buttons, no isBtnPanel value.
		startGameBtn_btnClick.hover=new Color(0.6f,1.0f,0.2f,1.0f);
		startGameBtn_btnClick.duration=0.2f;
		
		startGame4_word.spriteName="RulePanelStarGame";
		startGame4_word.atlas=AssetsData.GetAtlasObject("Atlas01");
		startGame4_word.depth=4;
		
		title_txt.font=AssetsData.GetFontObject("W7_0");
		// The title color is about (247, 251, 116) on a 0 to 255 scale; the title has a font and
		// color but no text here.
		title_txt.color=new Color(0.96862745f,0.9843137f,0.45490196f,1);
		title_txt.depth=2;
		
		
		// The handler is configured last, after every component it is handed exists and has its
		// settings.
		script.type=WindowType.rule;
		script.level=UILevel.DIALOG;
		// closeBtn and StartGameBtn are passed as GameObjects, Items, powerIcon and RulePanel as
		// Transforms, and title as the UILabel itself.
		script.closeBtn=closeBtn;
		
		script.iconRatio=0.8f;
		
		// From this method the handler gets no direct reference to the column, line or start-block
		// widgets. Any lookup of them through these transforms depends on the same child order
		// used above.
		script.Items=items.transform;
		script.powerIcon=powerIcon.transform;
		script.RulePanel=RulePanel.transform;
		script.title=title_txt;
		script.StartGameBtn=startGameBtn;
	}
	
	
	
}
