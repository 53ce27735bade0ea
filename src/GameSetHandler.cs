/*
 * Settings window with exit, close and sound/music switches plus contact labels. init wires every
 * button and fills the labels once. A switch click broadcasts the inverted setting and then
 * redraws the switch from whatever DataManager holds afterwards; refresh redraws both switches
 * from the stored settings before the base refresh.
 */
using UnityEngine;
using LitJson;

public class GameSetHandler : UIHandler {

	public GameObject ExitBtn;

	public GameObject returnBtn;

	public GameObject myCloseBtn;

	public GameObject SoundBtn;
	public GameObject MusicBtn;

	public UILabel ContactTile;

	public UILabel QQ;

	public UILabel Wechat;

	public UILabel NewContactDesc1;

	public UILabel NewContactDesc2;

	public UILabel NewContactDesc3;

	public UILabel MusicName1;

	public UILabel MusicName2;

	public UILabel SoundName1;

	public UILabel SoundName2;

	protected override void init ()
	{
		UIEventListener.Get (ExitBtn).onClick = exit;
		// The return button and the close button share the same handler.
		UIEventListener.Get (returnBtn).onClick = myClose;
		UIEventListener.Get (myCloseBtn).onClick = myClose;
		UIEventListener.Get (SoundBtn).onClick = SoundSwitchClick;
		UIEventListener.Get (MusicBtn).onClick = MusicSwitchClick;
		ContactTile.text = LanguageResources.get ("CONTACT_TITLE");
		QQ.text = "100000000(群)";
		Wechat.text = "示例公众号";
		MusicName1.text = LanguageResources.get( "MUSIC" );
		MusicName2.text = LanguageResources.get( "MUSIC" );
		SoundName1.text = LanguageResources.get( "SOUND" );
		SoundName2.text = LanguageResources.get( "SOUND" );
		NewContactDesc1.text = LanguageResources.get( "NEW_CONTACT_DESC1" );
		// This label shows the publisher constant rather than a language entry.
		NewContactDesc2.text = Launcher.PUBLICSHER_NAME;
		NewContactDesc3.text = LanguageResources.get( "NEW_CONTACT_DESC3" );
	}
	
	void exit(GameObject o){
		MagicTool.ExistGame ();
	}

	void myClose(GameObject o){
		close ();
	}

	void SoundSwitchClick(GameObject o){
		JsonData data = new JsonData();
		// Sends the opposite of the current setting as 1 or 0 under the key "bool": sound on sends
		// 0, sound off sends 1.
		data ["bool"] = (DataManager.playerData.settingModel.sound ? 0 : 1);
		HMessage.BroadcastMessage ("set_sound", data);
		// The switch is drawn from the setting read after the broadcast, not from the value just
		// sent.
		bool isOpen = DataManager.playerData.settingModel.sound;
		setSwitch (SoundBtn.transform.parent,  isOpen);
	}

	void MusicSwitchClick(GameObject o){
		JsonData data = new JsonData();
		// Same 0/1 inversion as the sound switch, on the music setting.
		data ["bool"] = (DataManager.playerData.settingModel.music ? 0 : 1);
		HMessage.BroadcastMessage ("set_music", data);
		bool isOpen = DataManager.playerData.settingModel.music;
		setSwitch (MusicBtn.transform.parent,  isOpen);
	}


	public override void refresh ()
	{
		bool isMusicOpen = DataManager.playerData.settingModel.music;
		bool isSoundOpen = DataManager.playerData.settingModel.sound;
		setSwitch (SoundBtn.transform.parent,   isSoundOpen);
		setSwitch (MusicBtn.transform.parent,   isMusicOpen);
		base.refresh ();
	}

	/// <summary>
	/// The shade and icon children are found on the button's parent. When open, LeftShade shows;
	/// when closed, RightShade and ForbidIcon show instead.
	/// </summary>
	private void setSwitch(Transform switchItem, bool isOpen){
		switchItem.FindChild ("LeftShade").gameObject.SetActive (isOpen);
		switchItem.FindChild ("RightShade").gameObject.SetActive (!isOpen);
		switchItem.FindChild ("ForbidIcon").gameObject.SetActive (!isOpen);
	}
	

}
