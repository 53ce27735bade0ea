/*
 * Builds the runtime components of several UI prefabs in place: the finger pointer, the first-prop
 * dialog, the raid item, the settings window, the update screen, the gem item and the guide shade.
 * Each method gets a GameObject whose child hierarchy already exists and reaches children by
 * position with GetChild. It adds NGUI widgets, the game's handlers and ButtonClick to those
 * children, then loads atlases, textures, shaders and fonts by name through AssetsData. It sets
 * sprite names, depths, colours, pivots and positions, and finally passes widget references to the
 * handler. The methods share no state, and within each one every component is added before any
 * property is set.
 */
using UnityEngine;

public partial class PrefabInitTool{

	/// <summary>
	/// Sets up the finger pointer on a single object with no children, so no GetChild index can
	/// fail here. The sprite, the handler and both animations sit on the same GameObject.
	/// </summary>
	private static void initFinger(GameObject finger) {
		UISprite commonSprite = finger.AddComponent<UISprite>();
		FingerHandler fingerHandler = finger.AddComponent<FingerHandler>();
		LineAnimation fingerLineAnimation = finger.AddComponent<LineAnimation>();
		ScaleAnimation fingerScaleAnimation = finger.AddComponent<ScaleAnimation>();
		
		commonSprite.spriteName = "Finger1";
		commonSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// With a TopLeft pivot the sprite's top-left corner is the point placed at (172, -512), so
		// a change in sprite size grows it right and down from that corner.
		commonSprite.pivot = UIWidget.Pivot.TopLeft;
		commonSprite.transform.localPosition = new Vector3(172,-512,0);
		// The type and level pair is given to the handler and is the same kind of pairing set on
		// every window handler in this file. Its meaning lies inside FingerHandler.
		fingerHandler.type = WindowType.finger;
		fingerHandler.level = UILevel.TOP_ITEM;
		fingerLineAnimation.duration = 0.3f;
		// By Unity's Keyframe(time, value, inTangent, outTangent), the curve runs from value 0 at
		// time 0 to value 1 at time 1, with slope 1 leaving the first key and entering the second.
		// The Hermite segment is therefore a straight line, so Evaluate(0.5) returns 0.5.
		fingerLineAnimation.animationCurve = new AnimationCurve(new Keyframe(0.0f,0.0f,0.0f,1.0f),new Keyframe(1.0f,1.0f,1.0f,0.0f));
		fingerScaleAnimation.duration = 0.3f;
		// Uses the same linear 0-to-1 curve and the same 0.3 duration as the line animation, so
		// both animations follow the same timing shape.
		fingerScaleAnimation.animationCurve = new AnimationCurve(new Keyframe(0.0f,0.0f,0.0f,1.0f),new Keyframe(1.0f,1.0f,1.0f,0.0f));
	}
	/// <summary>
	/// Wires the first-prop dialog. The root needs at least eight children in a fixed order: frame
	/// panel, close, prop, title sprite, name, description, caption and caption background. Moving
	/// a child in the prefab puts components on the wrong object, and a missing child makes
	/// GetChild throw.
	/// </summary>
	private static void initFirstGetPropPanel(GameObject firstGetPropPanel) {
		UIPanel mainAnchor = firstGetPropPanel.AddComponent<UIPanel>();
		FirstGetPropHandler firstGetPropHandler = firstGetPropPanel.AddComponent<FirstGetPropHandler>();
		UIEventListener firstGetPropPanelEvent = firstGetPropPanel.AddComponent<UIEventListener>();
		// Child 0 is a container whose three children become the frame textures, so the prefab
		// must keep that nesting and not flatten it into the root.
		GameObject panel = firstGetPropPanel.transform.GetChild(0).gameObject;
		GameObject frame1 = panel.transform.GetChild(0).gameObject;
		UITexture frame1Texture = frame1.AddComponent<UITexture>();
		GameObject frame2 = panel.transform.GetChild(1).gameObject;
		UITexture frame2Texture = frame2.AddComponent<UITexture>();
		GameObject frame3 = panel.transform.GetChild(2).gameObject;
		UITexture frame3Texture = frame3.AddComponent<UITexture>();
		// The close child gets a sprite, an event listener and a ButtonClick. The handler is not
		// given this object, because closeBtn is set to the root further down.
		GameObject close = firstGetPropPanel.transform.GetChild(1).gameObject;
		UISprite closeSprite = close.AddComponent<UISprite>();
		UIEventListener closeEvent = close.AddComponent<UIEventListener>();
		ButtonClick closeBtnClick = close.AddComponent<ButtonClick>();
		// The prop child holds its own PropItemHandler, and that handler's icon and box come from
		// the prop child's first two children.
		GameObject prop = firstGetPropPanel.transform.GetChild(2).gameObject;
		PropItemHandler firstGetPropHandlerSubProp = prop.AddComponent<PropItemHandler>();
		GameObject icon = prop.transform.GetChild(0).gameObject;
		UISprite icons = icon.AddComponent<UISprite>();
		GameObject box = prop.transform.GetChild(1).gameObject;
		UISprite back = box.AddComponent<UISprite>();
		GameObject firstGetSprite = firstGetPropPanel.transform.GetChild(3).gameObject;
		UISprite firstSprite = firstGetSprite.AddComponent<UISprite>();
		GameObject name = firstGetPropPanel.transform.GetChild(4).gameObject;
		UILabel propName = name.AddComponent<UILabel>();
		GameObject desc = firstGetPropPanel.transform.GetChild(5).gameObject;
		UILabel des = desc.AddComponent<UILabel>();
		GameObject njih = firstGetPropPanel.transform.GetChild(6).gameObject;
		UILabel propTitle = njih.AddComponent<UILabel>();
		GameObject obtain = firstGetPropPanel.transform.GetChild(7).gameObject;
		UISprite njihSprite = obtain.AddComponent<UISprite>();
		
		// All three frame textures use the same shader name and a TopLeft pivot. Only the texture
		// name and the x offset change, so the pieces line up along a shared top edge.
		frame1Texture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_01");
		frame1Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame1Texture.pivot = UIWidget.Pivot.TopLeft;
		frame1Texture.transform.localPosition = new Vector3(0,0,0);
		frame2Texture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_02");
		frame2Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame2Texture.pivot = UIWidget.Pivot.TopLeft;
		// The second piece begins 47 units right of the first piece's top-left corner, and the
		// third begins at 538. These offsets hold only if the textures keep the widths these
		// numbers assume.
		frame2Texture.transform.localPosition = new Vector3(47,0,0);
		frame3Texture.mainTexture = AssetsData.GetTexture("FirstGetProp_Frame_03");
		frame3Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame3Texture.pivot = UIWidget.Pivot.TopLeft;
		frame3Texture.transform.localPosition = new Vector3(538,0,0);
		closeSprite.spriteName = "ClosePush-button";
		closeSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		// The hover colour, the 0.2 duration and isBtnPanel = false are the same three settings
		// given to the settings window's back and close buttons. isBtnPanel is left unset only on
		// the gem button.
		closeBtnClick.hover = new Color(0.6f, 1f, 0.2f, 1f);
		closeBtnClick.duration = 0.2f;
		closeBtnClick.isBtnPanel = false;
		icons.spriteName = "prop416";
		icons.atlas = AssetsData.GetAtlasObject("Atlas02");
		// NGUI draws higher depth over lower, so the icon at 7 sits above its frame at 6. The
		// title sprite at 4 and the name at 5 sit below both.
		icons.depth = 7;
		back.spriteName = "PropFrame_l";
		back.atlas = AssetsData.GetAtlasObject("Atlas02");
		back.depth = 6;
		// box is handed over as the GameObject and not as its UISprite. Any handler code therefore
		// has to look up components on it itself.
		firstGetPropHandlerSubProp.icon = icons;
		firstGetPropHandlerSubProp.box = box;
		firstSprite.spriteName = "FirstMonster1";
		firstSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		firstSprite.depth = 4;
		propName.font = AssetsData.GetFontObject("W9_0");
		propName.depth = 5;
		propName.color = new Color(0, 0.50664294f, 0.71323526f, 1);
		// lineWidth 480 makes NGUI wrap the description past 480 units. Because the pivot is
		// TopLeft, the extra lines grow downward from the position set below.
		des.lineWidth = 480;
		des.font = AssetsData.GetFontObject("W7_0");
		des.color = new Color(0.02745098f, 0.019607844f, 0.019607844f, 1);
		des.depth = 9;
		des.pivot = UIWidget.Pivot.TopLeft;
		// The z of -1 here and on the caption places these labels slightly in front of siblings
		// that stay at z 0.
		des.transform.localPosition = new Vector3(-220,-100.34088f,-1);
		propTitle.font = AssetsData.GetFontObject("W9_0");
		propTitle.depth = 8;
		propTitle.color = new Color(0.03137255f, 0.003921569f, 0.011764706f, 1);
		propTitle.pivot = UIWidget.Pivot.Left;
		propTitle.transform.localPosition = new Vector3(-199,-62,-1);
		njihSprite.spriteName = "GetOnePropWordBackground";
		njihSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		
		// The handler is wired last, after every widget it receives has been added and styled. It
		// gets the labels and sprites but not the frame textures or the caption background.
		firstGetPropHandler.type = WindowType.firstGetProp;
		firstGetPropHandler.level = UILevel.UI_DIALOG;
		// closeBtn receives the dialog root, which also carries the root UIEventListener added at
		// the top, so the whole panel object is what the handler treats as its close target.
		firstGetPropHandler.closeBtn = firstGetPropPanel;
		firstGetPropHandler.propertyName = propTitle;
		firstGetPropHandler.propertyDesc = des;
		firstGetPropHandler.prop = firstGetPropHandlerSubProp;
		firstGetPropHandler.propName = propName;
		firstGetPropHandler.title = firstSprite;
		
	}
	/// <summary>
	/// Wires one raid list item, which needs five children in order: two backgrounds, icon, title
	/// and description. The icon gets only a shader here, so its texture has to be supplied later
	/// through the handler's icon reference.
	/// </summary>
	private static void initGameRaidesItem(GameObject gameRaidesItem) {
		GameRaidesItemHandler gameRaidesItemHandler = gameRaidesItem.AddComponent<GameRaidesItemHandler>();
		GameObject parentBackgroud = gameRaidesItem.transform.GetChild(0).gameObject;
		UISprite parentBackgroudSprite = parentBackgroud.AddComponent<UISprite>();
		GameObject background = gameRaidesItem.transform.GetChild(1).gameObject;
		UISprite backgroundSprite = background.AddComponent<UISprite>();
		GameObject icon = gameRaidesItem.transform.GetChild(2).gameObject;
		UITexture iconTexture = icon.AddComponent<UITexture>();
		GameObject title = gameRaidesItem.transform.GetChild(3).gameObject;
		UILabel titleLabel = title.AddComponent<UILabel>();
		GameObject desc = gameRaidesItem.transform.GetChild(4).gameObject;
		UILabel descLabel = desc.AddComponent<UILabel>();
		
		// Both background children use the same sprite from the same atlas and differ only in
		// their place in the hierarchy.
		parentBackgroudSprite.spriteName = "HelpGapLine";
		parentBackgroudSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		backgroundSprite.spriteName = "HelpGapLine";
		backgroundSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		iconTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		// The title wraps at 340 units and the description at 760. Both use a TopLeft pivot, so
		// long text grows downward from (-147, 171) and (-143, 100).
		titleLabel.lineWidth = 340;
		titleLabel.font = AssetsData.GetFontObject("W7_0");
		titleLabel.color = new Color(0.09803922f, 0.078431375f, 0.11764706f, 1);
		titleLabel.depth = 5;
		titleLabel.pivot = UIWidget.Pivot.TopLeft;
		titleLabel.transform.localPosition = new Vector3(-147,171,-2);
		descLabel.lineWidth = 760;
		descLabel.font = AssetsData.GetFontObject("W7_0");
		descLabel.color = new Color(0.12156863f, 0.09803922f, 0.12941177f, 1);
		descLabel.depth = 5;
		descLabel.pivot = UIWidget.Pivot.TopLeft;
		descLabel.transform.localPosition = new Vector3(-143,100,-2);
		// Only the icon, title and description reach the handler. The two background sprites are
		// fixed and cannot be reached through it.
		gameRaidesItemHandler.icon = iconTexture;
		gameRaidesItemHandler.title = titleLabel;
		gameRaidesItemHandler.desc = descLabel;
		
	}
	/// <summary>
	/// Wires the settings window, which needs at least eight root children, several of them with
	/// nested children of their own. GetChild indices down to the third level must match the
	/// prefab. Shifting any one of them attaches a label where a sprite is expected, or throws when
	/// a child is missing.
	/// </summary>
	private static void initGameSet(GameObject gameSet) {
		GameSetHandler gameSetHandler = gameSet.AddComponent<GameSetHandler>();
		UIEventListener gameSetEvent = gameSet.AddComponent<UIEventListener>();
		GameObject panel = gameSet.transform.GetChild(0).gameObject;
		GameObject frame1 = panel.transform.GetChild(0).gameObject;
		UITexture frame1Texture = frame1.AddComponent<UITexture>();
		GameObject frame2 = panel.transform.GetChild(1).gameObject;
		UITexture frame2Texture = frame2.AddComponent<UITexture>();
		GameObject frame3 = panel.transform.GetChild(2).gameObject;
		UITexture frame3Texture = frame3.AddComponent<UITexture>();
		// Each toggle group has a button at index 0 with a listener, a disable icon at 1 and a
		// sprite at 2. Index 3 is a head whose first child is a sprite and second a label, and
		// index 4 is a pair whose second child is a label.
		GameObject gbgm = gameSet.transform.GetChild(1).gameObject;
		GameObject gbgmButton = gbgm.transform.GetChild(0).gameObject;
		UISprite gbgmButtonSprite = gbgmButton.AddComponent<UISprite>();
		UIEventListener gbgmButtonEvent = gbgmButton.AddComponent<UIEventListener>();
		GameObject gbgmDisable = gbgm.transform.GetChild(1).gameObject;
		UISprite gbgmDisableSprite = gbgmDisable.AddComponent<UISprite>();
		GameObject gbgmSlider = gbgm.transform.GetChild(2).gameObject;
		UISprite gbgmSliderSprite = gbgmSlider.AddComponent<UISprite>();
		GameObject gbgmHead = gbgm.transform.GetChild(3).gameObject;
		// parent is the first child of the head object, not the window's parent. It gets the
		// push-button sprite.
		GameObject parent = gbgmHead.transform.GetChild(0).gameObject;
		UISprite parentSprite = parent.AddComponent<UISprite>();
		GameObject gbgmName = gbgmHead.transform.GetChild(1).gameObject;
		UILabel gbgmLabel = gbgmName.AddComponent<UILabel>();
		GameObject music = gbgm.transform.GetChild(4).gameObject;
		GameObject musicButton = music.transform.GetChild(0).gameObject;
		UISprite musicButtonSprite = musicButton.AddComponent<UISprite>();
		GameObject musicSprite = music.transform.GetChild(1).gameObject;
		UILabel musicLabel = musicSprite.AddComponent<UILabel>();
		// The contact group's three children all become labels. The handler later receives them as
		// NewContactDesc1, NewContactDesc3 and NewContactDesc2, in that child order.
		GameObject contact = gameSet.transform.GetChild(2).gameObject;
		GameObject wechat = contact.transform.GetChild(0).gameObject;
		UILabel wechatPulic = wechat.AddComponent<UILabel>();
		GameObject qq = contact.transform.GetChild(1).gameObject;
		UILabel qqPublic = qq.AddComponent<UILabel>();
		GameObject customerService = contact.transform.GetChild(2).gameObject;
		UILabel enable = customerService.AddComponent<UILabel>();
		GameObject back = gameSet.transform.GetChild(3).gameObject;
		UISprite backSprite = back.AddComponent<UISprite>();
		UIEventListener backEvent = back.AddComponent<UIEventListener>();
		ButtonClick backButton = back.AddComponent<ButtonClick>();
		// The logoff subtree follows the same five-child layout as the music group. Below it
		// becomes the sound controls: its button is SoundBtn and its two labels are SoundName1 and
		// SoundName2.
		GameObject logoff = gameSet.transform.GetChild(4).gameObject;
		GameObject logoffButton = logoff.transform.GetChild(0).gameObject;
		UISprite logoffButtonSprite = logoffButton.AddComponent<UISprite>();
		UIEventListener logoffButtonEvent = logoffButton.AddComponent<UIEventListener>();
		GameObject logoffDisable = logoff.transform.GetChild(1).gameObject;
		UISprite logoffDisableSprite = logoffDisable.AddComponent<UISprite>();
		GameObject logoffSlider = logoff.transform.GetChild(2).gameObject;
		GameObject logoffSliderButton = logoffSlider.transform.GetChild(0).gameObject;
		UISprite logoffSliderButtonSprite = logoffSliderButton.AddComponent<UISprite>();
		GameObject logoffSliderLabel = logoffSlider.transform.GetChild(1).gameObject;
		UILabel logoffSliderLabelLabel = logoffSliderLabel.AddComponent<UILabel>();
		GameObject logoffHead = logoff.transform.GetChild(3).gameObject;
		UISprite logoffHeadSprite = logoffHead.AddComponent<UISprite>();
		GameObject logoffLabel = logoff.transform.GetChild(4).gameObject;
		GameObject logoffLabelButton = logoffLabel.transform.GetChild(0).gameObject;
		UISprite logoffLabelButtonSprite = logoffLabelButton.AddComponent<UISprite>();
		GameObject logoffLabelLabel = logoffLabel.transform.GetChild(1).gameObject;
		UILabel logoffLabelLabelLabel = logoffLabelLabel.AddComponent<UILabel>();
		GameObject title = gameSet.transform.GetChild(5).gameObject;
		UISprite titleSprite = title.AddComponent<UISprite>();
		GameObject close = gameSet.transform.GetChild(6).gameObject;
		UISprite closeSprite = close.AddComponent<UISprite>();
		UIEventListener closeEvent = close.AddComponent<UIEventListener>();
		ButtonClick closeButton = close.AddComponent<ButtonClick>();
		// The str group mixes widget types by index: labels at 0, 1 and 4 and sprites at 2 and 3.
		// Swapping those children would add the wrong component type.
		GameObject str = gameSet.transform.GetChild(7).gameObject;
		GameObject newContact = str.transform.GetChild(0).gameObject;
		UILabel newContactLabel = newContact.AddComponent<UILabel>();
		GameObject newContactWechat = str.transform.GetChild(1).gameObject;
		UILabel newContactWechatLabel = newContactWechat.AddComponent<UILabel>();
		GameObject newContactQQ = str.transform.GetChild(2).gameObject;
		UISprite newContactQQSprite = newContactQQ.AddComponent<UISprite>();
		GameObject newContactQQNumber = str.transform.GetChild(3).gameObject;
		UISprite newContactQQNumberSprite = newContactQQNumber.AddComponent<UISprite>();
		GameObject copyRight = str.transform.GetChild(4).gameObject;
		UILabel copyRightLabel = copyRight.AddComponent<UILabel>();
		
		frame1Texture.mainTexture = AssetsData.GetTexture("Setting_Frame_01");
		frame1Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame1Texture.pivot = UIWidget.Pivot.TopLeft;
		frame1Texture.transform.localPosition = new Vector3(0,0,0);
		frame2Texture.mainTexture = AssetsData.GetTexture("Setting_Frame_02");
		frame2Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame2Texture.pivot = UIWidget.Pivot.TopLeft;
		frame2Texture.transform.localPosition = new Vector3(43,0,0);
		frame3Texture.mainTexture = AssetsData.GetTexture("Setting_Frame_03");
		frame3Texture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		frame3Texture.pivot = UIWidget.Pivot.TopLeft;
		// The frame offsets here are 0, 43 and 860, wider than the dialog's 538, so the settings
		// frame spans more horizontal space from the same top-left origin.
		frame3Texture.transform.localPosition = new Vector3(860,0,0);
		// The on/off base sprite is at depth 2 and the icons and push-buttons are at 3, so the
		// knobs draw over the track. The group labels at depth 1 draw beneath both.
		gbgmButtonSprite.spriteName = "OnOff";
		gbgmButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		gbgmButtonSprite.depth = 2;
		gbgmDisableSprite.spriteName = "ForbidIcon";
		gbgmDisableSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		gbgmDisableSprite.depth = 3;
		gbgmSliderSprite.spriteName = "Music";
		gbgmSliderSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		gbgmSliderSprite.depth = 3;
		parentSprite.spriteName = "OnOffpush-button";
		parentSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		parentSprite.depth = 3;
		gbgmLabel.font = AssetsData.GetFontObject("W9_0");
		gbgmLabel.color = new Color(0.32156864f, 0.14117648f, 0.007843138f, 1);
		gbgmLabel.depth = 1;
		musicButtonSprite.spriteName = "OnOffpush-button";
		musicButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		musicButtonSprite.depth = 3;
		musicLabel.font = AssetsData.GetFontObject("W9_0");
		musicLabel.color = new Color(0.32156864f, 0.14117648f, 0.007843138f, 1);
		musicLabel.depth = 1;
		wechatPulic.font = AssetsData.GetFontObject("W9_0");
		wechatPulic.color = new Color(0.3137255f, 0.21568628f, 0.14117648f, 1);
		wechatPulic.depth = 3;
		wechatPulic.pivot = UIWidget.Pivot.TopLeft;
		wechatPulic.transform.localPosition = new Vector3(-422,36,-1);
		qqPublic.font = AssetsData.GetFontObject("W7_0");
		qqPublic.color = new Color(0.23137255f, 0.15686275f, 0.101960786f, 1);
		qqPublic.depth = 3;
		qqPublic.pivot = UIWidget.Pivot.TopLeft;
		qqPublic.transform.localPosition = new Vector3(-419,-114.20711f,-1);
		enable.font = AssetsData.GetFontObject("W7_0");
		enable.color = new Color(0.23137255f, 0.15686275f, 0.101960786f, 1);
		enable.depth = 3;
		enable.pivot = UIWidget.Pivot.TopLeft;
		enable.transform.localPosition = new Vector3(-419,-45,-1);
		backSprite.spriteName = "ReturnGame";
		backSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		backSprite.depth = 3;
		backButton.hover = new Color(0.6f, 1f, 0.2f, 1f);
		backButton.duration = 0.2f;
		backButton.isBtnPanel = false;
		logoffButtonSprite.spriteName = "OnOff";
		logoffButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		logoffButtonSprite.depth = 2;
		logoffDisableSprite.spriteName = "Sound";
		logoffDisableSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		logoffDisableSprite.depth = 3;
		logoffSliderButtonSprite.spriteName = "OnOffpush-button";
		logoffSliderButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		logoffSliderButtonSprite.depth = 3;
		logoffSliderLabelLabel.font = AssetsData.GetFontObject("W9_0");
		logoffSliderLabelLabel.color = new Color(0.32156864f, 0.14117648f, 0.007843138f, 1);
		logoffSliderLabelLabel.depth = 1;
		logoffHeadSprite.spriteName = "ForbidIcon";
		logoffHeadSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		logoffHeadSprite.depth = 3;
		logoffLabelButtonSprite.spriteName = "OnOffpush-button";
		logoffLabelButtonSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		logoffLabelButtonSprite.depth = 3;
		logoffLabelLabelLabel.font = AssetsData.GetFontObject("W9_0");
		logoffLabelLabelLabel.color = new Color(0.32156864f, 0.14117648f, 0.007843138f, 1);
		logoffLabelLabelLabel.depth = 1;
		titleSprite.spriteName = "SetTitle";
		titleSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		// The title uses depth 10, the highest in this window, so it draws over every other widget
		// set here.
		titleSprite.depth = 10;
		closeSprite.spriteName = "QuitGame";
		closeSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		closeSprite.depth = 3;
		closeButton.hover = new Color(0.6f, 1f, 0.2f, 1f);
		closeButton.duration = 0.2f;
		closeButton.isBtnPanel = false;
		newContactLabel.font = AssetsData.GetFontObject("W9_0");
		newContactLabel.color = new Color(0, 0, 0, 1);
		newContactLabel.pivot = UIWidget.Pivot.TopLeft;
		newContactLabel.transform.localPosition = new Vector3(-139,27,0);
		newContactWechatLabel.font = AssetsData.GetFontObject("W9_0");
		newContactWechatLabel.color = new Color(0, 0, 0, 1);
		newContactWechatLabel.pivot = UIWidget.Pivot.TopLeft;
		newContactWechatLabel.transform.localPosition = new Vector3(89,27,0);
		// Child 2 of str is given the WeChatIcon sprite and child 3 the QQIcon sprite. These
		// sprite names, not the variable names, decide what each child shows.
		newContactQQSprite.spriteName = "WeChatIcon";
		newContactQQSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		newContactQQNumberSprite.spriteName = "QQIcon";
		newContactQQNumberSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		copyRightLabel.font = AssetsData.GetFontObject("W9_0");
		copyRightLabel.color = new Color(0, 0, 0, 1);
		copyRightLabel.pivot = UIWidget.Pivot.TopLeft;
		copyRightLabel.transform.localPosition = new Vector3(-187,83,0);
		// The level is DIALOG, while the first-prop dialog and the guide shade use UI_DIALOG.
		// Changing it alters whatever ordering UILevel controls for this window relative to those
		// two.
		gameSetHandler.type = WindowType.setting;
		gameSetHandler.level = UILevel.DIALOG;
		// myCloseBtn receives the root, which carries the root UIEventListener, while ExitBtn and
		// returnBtn receive the close and back children that have their own listeners and
		// ButtonClick.
		gameSetHandler.myCloseBtn = gameSet;
		// The handler receives the str group's first label as QQ and its second as Wechat, and the
		// contact labels as NewContactDesc1 to 3. Anything it writes lands on exactly these
		// objects.
		gameSetHandler.SoundName1 = logoffSliderLabelLabel;
		gameSetHandler.QQ = newContactLabel;
		gameSetHandler.SoundName2 = logoffLabelLabelLabel;
		gameSetHandler.NewContactDesc1 = wechatPulic;
		gameSetHandler.NewContactDesc2 = enable;
		gameSetHandler.NewContactDesc3 = qqPublic;
		gameSetHandler.ContactTile = copyRightLabel;
		gameSetHandler.ExitBtn = close;
		gameSetHandler.MusicBtn = gbgmButton;
		gameSetHandler.Wechat = newContactWechatLabel;
		gameSetHandler.SoundBtn = logoffButton;
		gameSetHandler.returnBtn = back;
		gameSetHandler.MusicName1 = gbgmLabel;
		gameSetHandler.MusicName2 = musicLabel;
	}
	/// <summary>
	/// Wires the update screen, which needs seven root children with nested children under the
	/// first two. Both the root and the progress child get their own UIPanel, so the progress bar
	/// is drawn and clipped by a separate panel.
	/// </summary>
	private static void initGameUpdate(GameObject gameUpdate) {
		GameUpdateHandler gameUpdateHandler = gameUpdate.AddComponent<GameUpdateHandler>();
		UIPanel mainPanel = gameUpdate.AddComponent<UIPanel>();
		// Child 0 holds four background pieces: a texture and three sprites, all at depth 1. Its
		// http child reuses the UpdateBGFigure sprite of its sibling.
		GameObject panel = gameUpdate.transform.GetChild(0).gameObject;
		GameObject background = panel.transform.GetChild(0).gameObject;
		UITexture backgroundtTexture = background.AddComponent<UITexture>();
		GameObject figure = panel.transform.GetChild(1).gameObject;
		UISprite figureSprite = figure.AddComponent<UISprite>();
		GameObject progressSlot = panel.transform.GetChild(2).gameObject;
		UISprite progressSlotSprite = progressSlot.AddComponent<UISprite>();
		GameObject http = panel.transform.GetChild(3).gameObject;
		UISprite httpSprite = http.AddComponent<UISprite>();
		GameObject snail = gameUpdate.transform.GetChild(1).gameObject;
		GameObject snail_2 = snail.transform.GetChild(0).gameObject;
		UISprite snail_2Sprite = snail_2.AddComponent<UISprite>();
		// The snail sprite starts on Snail5 from AtlasEF. The AtlasImageAnimation on the same
		// object is set below to play frames named from the Snail prefix.
		AtlasImageAnimation snail_2_frame = snail_2.AddComponent<AtlasImageAnimation>();
		GameObject packageLabel = gameUpdate.transform.GetChild(2).gameObject;
		UILabel packageLabelLabel = packageLabel.AddComponent<UILabel>();
		GameObject tipsTitle = gameUpdate.transform.GetChild(3).gameObject;
		UISprite tiptitle = tipsTitle.AddComponent<UISprite>();
		GameObject progress = gameUpdate.transform.GetChild(4).gameObject;
		UIPanel progressPanel = progress.AddComponent<UIPanel>();
		GameObject progressSprite = progress.transform.GetChild(0).gameObject;
		UISprite barSprite = progressSprite.AddComponent<UISprite>();
		GameObject percent = gameUpdate.transform.GetChild(5).gameObject;
		UILabel percentLabel = percent.AddComponent<UILabel>();
		GameObject tips = gameUpdate.transform.GetChild(6).gameObject;
		UILabel tipsLabel = tips.AddComponent<UILabel>();
		
		backgroundtTexture.mainTexture = AssetsData.GetTexture("UpdateBackGroud");
		backgroundtTexture.shader = AssetsData.GetShader("Unlit - Transparent Colored");
		figureSprite.spriteName = "UpdateBGFigure";
		figureSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		figureSprite.depth = 1;
		progressSlotSprite.spriteName = "UpdateProgressBG";
		progressSlotSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		progressSlotSprite.depth = 1;
		httpSprite.spriteName = "UpdateBGFigure";
		httpSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		httpSprite.depth = 1;
		snail_2Sprite.spriteName = "Snail5";
		snail_2Sprite.atlas = AssetsData.GetAtlasObject("AtlasEF");
		snail_2Sprite.depth = 9;
		// The animation starts by itself, loops and runs at 15 frames per second, so a full cycle
		// takes the frame count divided by 15 seconds; 10 frames, for example, would take about
		// 0.67 seconds.
		snail_2_frame.FirstName = "Snail";
		snail_2_frame.isAutoPlay = true;
		snail_2_frame.fps = 15f;
		snail_2_frame.isLoop = true;
		packageLabelLabel.font = AssetsData.GetFontObject("W7_0");
		packageLabelLabel.color = new Color(0.4509804f, 0.24313726f, 0.02745098f, 1);
		packageLabelLabel.depth = 5;
		tiptitle.spriteName = "UpdateTitle";
		tiptitle.atlas = AssetsData.GetAtlasObject("Atlas01");
		barSprite.spriteName = "UpdateProgress";
		barSprite.atlas = AssetsData.GetAtlasObject("Atlas01");
		// With AlphaClip, NGUI hides the bar sprite outside the panel's clip rectangle. NGUI reads
		// clipRange as centre x, centre y, width and height, so only a 734 by 50 area centred on
		// (-725, 5) is visible.
		progressPanel.clipping = UIDrawCall.Clipping.AlphaClip;
		progressPanel.clipRange = new UnityEngine.Vector4(-725,5,734,50);
		// The percent label starts at 00% and sits at depth 12 so it draws over the bar. The
		// handler gets this label for later updates.
		percentLabel.text = "00%";
		percentLabel.font = AssetsData.GetFontObject("W9_0");
		percentLabel.color = new Color(0.24705882f, 0.31764707f, 0.3764706f, 1);
		percentLabel.depth = 12;
		tipsLabel.font = AssetsData.GetFontObject("W9_0");
		tipsLabel.color = new Color(0.24705882f, 0.31764707f, 0.3764706f, 1);
		tipsLabel.depth = 5;
		// The handler receives the clipping panel and not the bar sprite, along with the three
		// labels and the snail root object, not its animated child.
		gameUpdateHandler.type = WindowType.GameUpdate;
		gameUpdateHandler.level = UILevel.LEVEL2;
		gameUpdateHandler.percentLabel = percentLabel;
		gameUpdateHandler.progressPanel = progressPanel;
		gameUpdateHandler.packageLabel = packageLabelLabel;
		gameUpdateHandler.tips = tipsLabel;
		gameUpdateHandler.snail = snail;
	}
    
	/// <summary>
	/// Wires a gem shop item with four children in order: button background, icon, description and
	/// number. No handler is added here, so nothing in this method links the widgets to code.
	/// </summary>
	private static void initGemItem(GameObject gemItem)
    {
        GameObject Gem = gemItem.transform.GetChild(0).gameObject;
        UISprite GemSprit = Gem.AddComponent<UISprite>();
        // The ButtonClick sits on the background child. Its hover and duration match the other
        // buttons, but isBtnPanel is not set and keeps the component's default.
        ButtonClick GemButton = Gem.AddComponent<ButtonClick>();

        GameObject Icon = gemItem.transform.GetChild(1).gameObject;
        UISprite IconSprit = Icon.AddComponent<UISprite>();

        GameObject Desc = gemItem.transform.GetChild(2).gameObject;
        UILabel DescLabel = Desc.AddComponent<UILabel>();

        GameObject Number = gemItem.transform.GetChild(3).gameObject;
        UILabel NumberLabel = Number.AddComponent<UILabel>();

        GemSprit.spriteName = "GemBackGroud";
        GemSprit.atlas = AssetsData.GetAtlasObject("Atlas02");
        GemSprit.depth = 2;

        GemButton.hover = new Color(0.6f, 1f, 0.2f, 1f);
        GemButton.duration = 0.2f;

        IconSprit.spriteName = "prop452";
        IconSprit.atlas = AssetsData.GetAtlasObject("Atlas02");
        IconSprit.depth = 2;

        DescLabel.font = AssetsData.GetFontObject("W7_0");
        DescLabel.color = new Color(0.25882354f, 0.23137255f, 0.21960784f, 1);
        DescLabel.depth = 13;
        DescLabel.pivot = UIWidget.Pivot.Left;
        // Both labels use a Left pivot, so their y positions set the vertical centre of the text.
        // The number's left edge is at x 45 and the description's at x 84, and both share the same
        // z.
        DescLabel.transform.localPosition = new Vector3(84, 1, -2.99988f);

        NumberLabel.font = AssetsData.GetFontObject("W7_0");
        NumberLabel.depth = 13;
        NumberLabel.pivot = UIWidget.Pivot.Left;
        NumberLabel.transform.localPosition = new Vector3(45, 3, -2.99988f);

    }
	/// <summary>
	/// Wires the tutorial shade: the root gets the handler and a UIPanel, child 0 gets a second
	/// UIPanel holding the shade sprite, and child 1 gets only an event listener. The handler's
	/// references are not set here.
	/// </summary>
	private static void initGuideShade(GameObject guideShade) {
		GuideForbidPanelHandler guideForbidPanel = guideShade.AddComponent<GuideForbidPanelHandler>();
		UIPanel bgMask = guideShade.AddComponent<UIPanel>();
		GameObject clipPanel = guideShade.transform.GetChild(0).gameObject;
		UIPanel guideClipTexturePanel = clipPanel.AddComponent<UIPanel>();
		GameObject guideClipTexture = clipPanel.transform.GetChild(0).gameObject;
		UISprite guideClipSprite = guideClipTexture.AddComponent<UISprite>();
		// The listener sits on a separate child, not on the shade sprite, so the object that
		// catches input is independent of the object drawn over the screen.
		GameObject event_ = guideShade.transform.GetChild(1).gameObject;
		UIEventListener guideForbidPanelEvent = event_.AddComponent<UIEventListener>();
		
		guideClipSprite.spriteName = "PanelShade";
		guideClipSprite.atlas = AssetsData.GetAtlasObject("Atlas02");
		// An alpha of 0.6196 leaves the shade about 62 percent opaque with white tint, so the
		// sprite's own colours show through partly dimmed.
		guideClipSprite.color = new Color(1,1,1,0.61960787f);
		// The type and level are the only handler fields set. The level matches the first-prop
		// dialog's UI_DIALOG.
		guideForbidPanel.type = WindowType.guideForbidPanel;
		guideForbidPanel.level = UILevel.UI_DIALOG;
	}
}
