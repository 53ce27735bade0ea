/*
 * Fills one guide entry from its number: the texture is "GameRaides"+id, the title comes from a
 * key formatted with the id, and the description from key "GAME_RAIDES"+id.
 */
using UnityEngine;

public class GameRaidesItemHandler :MonoBehaviour{
	public UILabel desc;
	public UILabel title;
	public UITexture icon;
	public void initData(int id){
		icon.mainTexture = AssetsData.GetTexture("GameRaides" + id);
		title.text = LanguageResources.get("GAME_RAIDES_TITLE",new string[]{"" + id});
		desc.text = LanguageResources.get("GAME_RAIDES" + id);
	}
}
