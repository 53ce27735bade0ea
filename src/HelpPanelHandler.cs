/*
 * Help window with three tabs, filled once in init. Index 0 holds the 12 strategy entries, index 1
 * prop entries, and index 2 monster and organ entries from PropConstants.MAP. Each entry is
 * instantiated from a prefab into the first child of its tab, and every tab's UITable is
 * repositioned after all entries are added.
 */
using UnityEngine;

public class HelpPanelHandler : TablePanelHandler {

	public const int GAME_INSTRODUCTION = 0;

	public const int PROP_INSTRODUCTION = 1;
	
	public const int MONSTER_INSTRODUCTION = 2;

	public GameObject PROP_AND_MONSTER_ITEM;

	public GameObject GAME_RAIDES_ITEM;

	private const int GAME_RAIDES_NUM = 12;

	public UILabel desc;

	protected override void init ()
	{
		// When OtherInfo flag 2 is false, opening help broadcasts "click_help_done".
		if (!OtherInfo.GetValue (2)) {
			HMessage.BroadcastMessage( "click_help_done" );
		}
		desc.text = LanguageResources.get ("GAME_RAIDES_DESC");
		// base.init runs before initData, which reads tablePanel.
		base.init ();
		initData ();
	}

	void initData(){
		foreach (PropLanguageInfo entry in PropConstants.MAP.Values) {
			// Organs are listed together with monsters; goods of any other type are skipped.
			if( PropTool.getGoodSameType( entry.id ) == (int)GoodsSameType.ORGAN || PropTool.getGoodSameType( entry.id ) == (int)GoodsSameType.MONSTER ){
					createItem( entry ,MONSTER_INSTRODUCTION );
			}else if (PropTool.getGoodSameType( entry.id ) == (int)GoodsSameType.PROP ){
				createItem( entry ,PROP_INSTRODUCTION);
			}
		}

		// Strategy entries use ids 1 to 12 inclusive.
		for (int i = 1 ;i <= GAME_RAIDES_NUM ; i ++ ) {
			createGameRaidesItem( i );
		}
		// Repositioning only after all items exist lays each table out once, with every entry in
		// place.
		tablePanel.transform.GetChild (GAME_INSTRODUCTION).GetChild (0).GetComponent<UITable> ().Reposition ();
		tablePanel.transform.GetChild (PROP_INSTRODUCTION).GetChild (0).GetComponent<UITable> ().Reposition ();
		tablePanel.transform.GetChild (MONSTER_INSTRODUCTION).GetChild (0).GetComponent<UITable> ().Reposition ();
	}

	Transform createItem(PropLanguageInfo entry , int index){
		Transform item = (Instantiate (PROP_AND_MONSTER_ITEM) as GameObject).transform;
		item.GetComponent<IntroductionItemHandler> ().initData (entry);
		// Items go under the first child of tab index, the object that holds that tab's UITable.
		item.parent = tablePanel.transform.GetChild (index).GetChild (0);
		item.localScale = Vector3.one;
		item.localPosition = new Vector3 (item.localPosition.x, item.localPosition.y, 0);
		// A UIPanel left on the copy is removed, so the item draws within the tab's panel.
		if( item.GetComponent<UIPanel>() != null ){
			Destroy( item.GetComponent<UIPanel>());
		}
		return item;
	}

	Transform createGameRaidesItem( int id){
		Transform item = (Instantiate (GAME_RAIDES_ITEM) as GameObject).transform;
		item.GetComponent<GameRaidesItemHandler> ().initData (id);
		// Strategy items always go to tab 0, the GAME_INSTRODUCTION tab.
		item.parent = tablePanel.transform.GetChild (0).GetChild (0);
		item.localScale = Vector3.one;
		item.localPosition = new Vector3 (item.localPosition.x, item.localPosition.y, 0);
		if( item.GetComponent<UIPanel>() != null ){
			Destroy( item.GetComponent<UIPanel>());
		}
		return item;
	}
}
