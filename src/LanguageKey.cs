/// <summary>
/// Holds string constants whose value is the same text as the constant's name. They let code refer
/// to text entries through compile-checked identifiers rather than by typing the literal. The
/// groups cover general labels, shop and rank messages, pet, equipment and compose rules, power
/// recovery, the numbered NEW_GUIDE_TIPS steps, settings and account binding, game update messages,
/// the TORVORIX_RECHARGE texts and the numbered GAME_RAIDES entries. Since each value equals its
/// name, renaming a constant also changes the key it names.
/// </summary>
public class LanguageKey {
	public const string YES = "YES";
	public const string NO = "NO";

	public const string TEN_THOUSAND = "TEN_THOUSAND";


	public const string WAIT_FOR_NETWORK = "WAIT_FOR_NETWORK";
	public const string PROPERTY_NAME_LABEL = "PROPERTY_NAME_LABEL";
	public const string SYNCING_DATA = "SYNCING_DATA";
	public const string YUAN = "YUAN";

	public const string NICK_NAME = "NICK_NAME";

	public const string SHOP_BUYLIMIT = "SHOP_BUYLIMIT";

	public const string SHOP_TODAY_CANBUYNUM = "SHOP_TODAY_CANBUYNUM";

	public const string HAS_PET_ALREADY = "HAS_PET_ALREADY";

	public const string OLD_PRICE_LABEL = "OLD_PRICE_LABEL";
	public const string MY_RANK = "MY_RANK";

	public const string NO_RANK = "NO_RANK";

	public const string RANK_WARNING = "RANK_WARNING";

	public const string SLIVER_COIN_NOT_ENOUGH_TIPS = "SLIVER_COIN_NOT_ENOUGH_TIPS";
	public const string GOLD_COIN_NOT_ENOUGH_TIPS = "GOLD_COIN_NOT_ENOUGH_TIPS";

	public const string EQUIP_PET_SUCCESS = "EQUIP_PET_SUCCESS";

	public const string MATERIAL_LACK = "MATERIAL_LACK";
	public const string CLOTH_LACK = "CLOTH_LACK";
	public const string WEAPON_COMPOSE_RULE = "WEAPON_COMPOSE_RULE";
	public const string CLOTH_COMPOSE_RULE = "CLOTH_COMPOSE_RULE";
	public const string CLOTH_MOUNT_RULE = "CLOTH_MOUNT_RULE";

	public const string MATERIAL_IS_ENOUGH = "MATERIAL_IS_ENOUGH"; 

	public const string EQUIP_IS_MAX_LEVEL = "EQUIP_IS_MAX_LEVEL";

	public const string MAKE_SURE_MOUNT = "MAKE_SURE_MOUNT";

	public const string MAKE_SURE_TAKE_OUT = "MAKE_SURE_TAKE_OUT";

	public const string CLOTH_HAS_STONE = "CLOTH_HAS_STONE";

	public const string COMPOSE_SLIVER_NOT_ENOUGH = "COMPOSE_SLIVER_NOT_ENOUGH";
	public const string COMPOSE_MATERIAL_NOT_ENOUGH = "COMPOSE_MATERIAL_NOT_ENOUGH";
	public const string COMPOSE_RULE_TITLE = "COMPOSE_RULE_TITLE";
	public const string NO_COMPOSE_MATERIAL = "NO_COMPOSE_MATERIAL";

	public const string PLEASE_TAKEIN_MATERIAL = "PLEASE_TAKEIN_MATERIAL";

	public const string PLEASE_TAKEIN_MOUNT_CLOTH = "PLEASE_TAKEIN_MOUNT_CLOTH";

	public const string PLEASE_TAKEIN_STONE = "PLEASE_TAKEIN_STONE";

	public const string NEED_STAR = "NEED_STAR";
	public const string UNLOCK_NEED_STAR = "UNLOCK_NEED_STAR";

	public const string CHECK_POINT_NUM = "CHECK_POINT_NUM";

	public const string RECOVER_POWER = "RECOVER_POWER";
	public const string REVOVER_POWER_TITLE1 = "REVOVER_POWER_TITLE1";
	public const string REVOVER_POWER_TITLE2 = "REVOVER_POWER_TITLE2";
	public const string REVOVER_POWER_DESC = "REVOVER_POWER_DESC";
	public const string RECOVER_POWER_FULLPOWER = "RECOVER_POWER_FULLPOWER";
	public const string CHECKPOINT_CONDITION_DESC = "CHECKPOINT_CONDITION_DESC";
	public const string HAVE_NO_FINISH_LASTSCENE = "HAVE_NO_FINISH_LASTSCENE";
	public const string REMAIN_ROAD_MINE_DESC = "REMAIN_ROAD_MINE_DESC";
	

	public const string NEW_GUIDE_TIPS1_1 = "NEW_GUIDE_TIPS1_1";
	public const string NEW_GUIDE_TIPS1_2 = "NEW_GUIDE_TIPS1_2";
	public const string NEW_GUIDE_TIPS1_3 = "NEW_GUIDE_TIPS1_3";
	public const string NEW_GUIDE_TIPS1_4 = "NEW_GUIDE_TIPS1_4";
	public const string NEW_GUIDE_TIPS2_1 = "NEW_GUIDE_TIPS2_1";
	public const string NEW_GUIDE_TIPS2_2 = "NEW_GUIDE_TIPS2_2";
	public const string NEW_GUIDE_TIPS2_3 = "NEW_GUIDE_TIPS2_3";
	public const string NEW_GUIDE_TIPS2_4 = "NEW_GUIDE_TIPS2_4";
	public const string NEW_GUIDE_TIPS2_5 = "NEW_GUIDE_TIPS2_5";
	public const string NEW_GUIDE_TIPS2_6 = "NEW_GUIDE_TIPS2_6";
	public const string NEW_GUIDE_TIPS2_7 = "NEW_GUIDE_TIPS2_7";
	public const string NEW_GUIDE_TIPS3_1 = "NEW_GUIDE_TIPS3_1";
	public const string NEW_GUIDE_TIPS3_2 = "NEW_GUIDE_TIPS3_2";
	public const string NEW_GUIDE_TIPS3_3 = "NEW_GUIDE_TIPS3_3";
	public const string NEW_GUIDE_TIPS3_3_1 = "NEW_GUIDE_TIPS3_3_1";
	public const string NEW_GUIDE_TIPS3_4 = "NEW_GUIDE_TIPS3_4";
	public const string NEW_GUIDE_TIPS3_5 = "NEW_GUIDE_TIPS3_5";
	public const string NEW_GUIDE_TIPS3_6 = "NEW_GUIDE_TIPS3_6";
	public const string NEW_GUIDE_TIPS3_7 = "NEW_GUIDE_TIPS3_7";
	public const string NEW_GUIDE_TIPS3_8 = "NEW_GUIDE_TIPS3_8";
	public const string NEW_GUIDE_TIPS3_9 = "NEW_GUIDE_TIPS3_9";
	public const string NEW_GUIDE_TIPS4_1 = "NEW_GUIDE_TIPS4_1";
	public const string NEW_GUIDE_TIPS4_2 = "NEW_GUIDE_TIPS4_2";
	public const string NEW_GUIDE_TIPS4_3 = "NEW_GUIDE_TIPS4_3";
	public const string NEW_GUIDE_TIPS5_1 = "NEW_GUIDE_TIPS5_1";
	public const string NEW_GUIDE_TIPS5_2 = "NEW_GUIDE_TIPS5_2";
	public const string NEW_GUIDE_TIPS5_3 = "NEW_GUIDE_TIPS5_3";
	public const string NEW_GUIDE_TIPS5_4 = "NEW_GUIDE_TIPS5_4";
	public const string NEW_GUIDE_TIPS6_1 = "NEW_GUIDE_TIPS6_1";
	public const string NEW_GUIDE_TIPS6_2 = "NEW_GUIDE_TIPS6_2";
	public const string NEW_GUIDE_TIPS6_3 = "NEW_GUIDE_TIPS6_3";
	public const string NEW_GUIDE_TIPS7_1 = "NEW_GUIDE_TIPS7_1";
	public const string NEW_GUIDE_TIPS8_1 = "NEW_GUIDE_TIPS8_1";
	public const string NEW_GUIDE_TIPS9_1 = "NEW_GUIDE_TIPS9_1";
	public const string STAR_REWARD_TITLE = "STAR_REWARD_TITLE";
	public const string YOUR_POWER_IS_FULL = "YOUR_POWER_IS_FULL";
	public const string POWER_ADD_REMAIN_TIME = "POWER_ADD_REMAIN_TIME";
	public const string RECOVER_DATA = "RECOVER_DATA";
	public const string MAKE_SURE = "MAKE_SURE";
	public const string RESTART_GAME = "RESTART_GAME";
	public const string DEFAULT_NAME = "DEFAULT_NAME";
	public const string CONTACT_TITLE = "CONTACT_TITLE";
	public const string MUSIC = "MUSIC";
	public const string SOUND = "SOUND";
	public const string BIND_ACCOUNT = "BIND_ACCOUNT";
	public const string BIND_NEW_ACCOUNT = "BIND_NEW_ACCOUNT";

	public const string STAR_GET_METHOD = "STAR_GET_METHOD";

	public const string STAR_GET_TITLE = "STAR_GET_TITLE";

	public const string SLIVER_COIN_GET_METHOD = "SLIVER_COIN_GET_METHOD";

	public const string SIGN_NO_NETWORK_TIPS = "SIGN_NO_NETWORK_TIPS";

	public const string NAME_CONTAIN_KEYWORD = "NAME_CONTAIN_KEYWORD";

	public const string GAME_UPDATE_TIPS = "GAME_UPDATE_TIPS";
	public const string GAME_UPDATE_FINISH = "GAME_UPDATE_FINISH";
	public const string GAME_UPDATE_WATIING_TIPS = "GAME_UPDATE_WATIING_TIPS";
	public const string GAME_UPDATE_PROGRESS_TIPS = "GAME_UPDATE_PROGRESS_TIPS";
	public const string GAME_UPDATE_ERROR = "GAME_UPDATE_ERROR";

	public const string YOU_NEED_LEVELUP_WEAPON = "YOU_NEED_LEVELUP_WEAPON";

	public const string NEW_CONTACT_DESC1 = "NEW_CONTACT_DESC1";

	public const string NEW_CONTACT_DESC3 = "NEW_CONTACT_DESC3";

	public const string TORVORIX_RECHARGE_DESC_1 = "TORVORIX_RECHARGE_DESC_1";

	public const string TORVORIX_RECHARGE_DESC_2 = "TORVORIX_RECHARGE_DESC_2";

	public const string TORVORIX_RECHARGE_DESC_3 = "TORVORIX_RECHARGE_DESC_3";

	public const string TORVORIX_RECHARGE_DESC_4 = "TORVORIX_RECHARGE_DESC_4";

	public const string TORVORIX_RECHARGE_TITLE_1 = "TORVORIX_RECHARGE_TITLE_1";
	public const string TORVORIX_RECHARGE_TITLE_2 = "TORVORIX_RECHARGE_TITLE_2";
	public const string TORVORIX_RECHARGE_TITLE_3 = "TORVORIX_RECHARGE_TITLE_3";
	public const string TORVORIX_RECHARGE_TITLE_4 = "TORVORIX_RECHARGE_TITLE_4";
	public const string TORVORIX_RECHARGE_OVER_1 = "TORVORIX_RECHARGE_OVER_1";
	public const string TORVORIX_RECHARGE_OVER_2 = "TORVORIX_RECHARGE_OVER_2";
	public const string TORVORIX_RECHARGE_OVER_3 = "TORVORIX_RECHARGE_OVER_3";
	public const string TORVORIX_RECHARGE_OVER_4 = "TORVORIX_RECHARGE_OVER_4";
	public const string TORVORIX_RECHARGE_CONTACT1 = "TORVORIX_RECHARGE_CONTACT1";
	public const string TORVORIX_RECHARGE_CONTACT2 = "TORVORIX_RECHARGE_CONTACT2";

	public const string UNLOCK_SCENE_DESC = "UNLOCK_SCENE_DESC";

	public const string GAME_RAIDES_TITLE = "GAME_RAIDES_TITLE";

	public const string GAME_RAIDES_DESC = "GAME_RAIDES_DESC";

	public const string GAME_RAIDES1 = "GAME_RAIDES1";
	public const string GAME_RAIDES2 = "GAME_RAIDES2";
	public const string GAME_RAIDES3 = "GAME_RAIDES3";
	public const string GAME_RAIDES4 = "GAME_RAIDES4";
	public const string GAME_RAIDES5 = "GAME_RAIDES5";
	public const string GAME_RAIDES6 = "GAME_RAIDES6";
	public const string GAME_RAIDES7 = "GAME_RAIDES7";
	public const string GAME_RAIDES8 = "GAME_RAIDES8";
	public const string GAME_RAIDES9 = "GAME_RAIDES9";
	public const string GAME_RAIDES10 = "GAME_RAIDES10";
	public const string GAME_RAIDES11 = "GAME_RAIDES11";
	public const string GAME_RAIDES12 = "GAME_RAIDES12";
}
