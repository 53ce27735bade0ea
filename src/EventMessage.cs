/*
 * String keys for the HMessage bus, plus the field names used inside their JsonData payloads.
 * HMessage stores one callback per key, so a key is matched by exact string equality. Sender and
 * listener must use the same constant. Two constants sharing a value would share one callback
 * slot.
 */
using LitJson;

/// <summary>
/// Only a key's string value matters to the bus; changing a value here changes which listeners
/// match every sender that uses the constant.
/// </summary>
public class EventMessage
{
    //主角被攻击
    public const string ATTACK_ROLE = "attack_role";
    //游戏失败
    public const string GAME_FAILE = "game_faile";
    //游戏胜利
    public const string GAME_WIN = "game_win";
    /// <summary>
    /// GAME_OVER is a separate key from GAME_FAILE and GAME_WIN, so broadcasting one does not reach
    /// listeners of the others.
    /// </summary>
    public const string GAME_OVER = "game_over";
    /// <summary>
    /// The payload carries an integer under EventPropertyNameConstants.TIME; EventManager both
    /// listens for it and broadcasts it from the sandglass slide.
    /// </summary>
    public const string ADD_TIME = "add_time";
    public const string GOODS_DESTORY = "goods_destory";
    /// <summary>
    /// The sign_ keys share a prefix only by naming; the bus treats each as an unrelated key.
    /// </summary>
    public const string SIGN_STEP_DONE = "sign_step_done";
    public const string SIGN_UI_CLICK_PROP = "sign_ui_click_prop";
    public const string SIGN_UI_CLICK_HELP = "sign_ui_click_help";
    public const string SIGN_UI_CLICK_TASK = "sign_ui_click_task";
    public const string SIGN_UI_CLICK_POSITION = "sign_ui_click_position";
    public const string SIGN_UI_CLICK_POSITION_CANCEL = "sign_ui_click_position_cancel";
    public const string SIGN_UI_OPEN_POP_WINDOW = "sign_ui_open_pop_window";
    public const string SIGN_UI_CLOSE_CLICK = "sign_ui_close_click";
    public const string SIGN_UI_OPEN_CLICK = "sign_ui_open_click";
    public const string SIGN_UI_CLOSE_POP_WINDOW = "sign_ui_close_pop_window";
    //玩家对象动作执行完成。
    public const string PlayerActionDone = "player_action_done";
    //滑动加快漏沙？
    public const string DirectionUseProp = "directionUseProp";
    //服务器推送消息
    public const string SERVER_MESSAGE_IN = "server_message_in";
    //UI刷新加载进度条
    public const string UI_SETPROCESS = "setLoadingProcess";
    //开始运行游戏
    public const string UI_START_MAIN_GAME = "startMainGame";
    //打开地图信息
    public const string OPEN_CHECK_POINT = "open_check_point";
    //玩家对象动作执行
    public const string UI_PlayerAction = "player_action";
    //玩家对象动作取消
    public const string UI_CanncelPlayerAction = "canncel_player_action";
    //开始游戏
    public const string UI_STARTGAME = "start_game";
    //退出游戏
    public const string UI_ExitMainGame = "exit_main_game";
    //打开弹出窗口
    public const string UI_OpenPopWindow = "open_popWindow";
    //关闭弹出窗口
    public const string UI_ClosePopWindow = "close_popWindow";
    //更新道具数量
    public const string UI_UPDATEPROP = "update_prop";
    //更新奖励道具数量
    public const string UI_UPDATEREWARDPROP = "update_reward_prop";
    //获取UI数据
    public const string GET_UI_DATA = "get_ui_data";
    //取消获取UI数据
    public const string CANCEEL_GET_UI_DATA = "canceel_get_ui_data";
    /// <summary>
    /// Values mix snake_case and camelCase; this does not matter, since only exact equality between
    /// sender and listener counts.
    /// </summary>
    public const string DATA_IS_READY = "data_is_ready";
    //添加道具
    public const string ADD_PROP = "add_prop";
    public const string SET_ROLE = "set_role";
    //使用武器
    public const string USE_DEAD_PROP = "use_dead_prop";
    //购买并使用该武器
    public const string OPER_PROP = "oper_prop";
    //合成
    public const string WEAPON_COMPOSE = "weapon_compose";
    public const string MOUNT_FINISH = "mount_finish";
    public const string COMPOSE_FINISH = "compose_finish";
    //获取UI条件
    public const string UI_CONDITION = "ui_condition";
    public const string UI_POINT = "ui_point";
    public const string RECOVER_ALL_POWER = "recoverAllPower";
    public const string SET_MUSIC = "set_music";
    public const string SET_SOUND = "set_sound";
    public const string BUY_TEMP_PROP = "buy_temp_prop";
    public const string CANCCEL_BUY_TEMP_PROP = "canccel_buy_temp_prop";
    public const string BUY_SHOP = "buy_shop";
    public const string SIGN_DAY = "sign_day";
    public const string RECEIVE_LAST_SIGN_REWARD = "receive_last_sign_reward";
    public const string GUEST_DATA_ACCOUNT_DATA = "guest_data_account_data";
    public const string RETURN_GUEST_DATA_ACCOUNT_DATA = "return_guest_data_account_data";
    public const string UPDATE_EVERY_SECOND = "update_every_second";
    public const string UPDATE_UI_DATA = "update_UI_data";
    public const string USE_KEY = "use_key";
    public const string MATERIAL_NUM_CHANGED = "material_num_changed";
    public const string NEW_SIGN_CLOTHES_COMPOSE_FINISH = "new_sign_clothes_compose_finish";
    public const string GETDATA_FINISH = "get_data_finish";
    public const string UNLOCK_SCENE = "unlock_scene";
    public const string MONSTER_SIGN = "monster_sign";
    public const string PLATFORM_LOGIN_DONE = "platform_login_done";
    public const string PLATFORM_SWITCH_ACCOUNT = "platform_switch_account";
    public const string PLATFORM_LOGIN = "platform_login";
    public const string NOTIFY_COMBIN_GUESTER_DATA = "notify_combin_guester_data";
    public const string COMBIN_GUESTER_DATA = "combin_guester_data";
    public const string NOTIFY_USE_PROP = "notify_use_prop";
    public const string NOTIFY_USE_PROP_DONE = "notify_use_prop_done";
    public const string MINE_OR_SPEAR_CHANGE = "mine_or_spear_change";
    public const string NOTIFY_BUY_GOODS = "notify_buy_goods";
    public const string SIGN_CHANGE = "sign_change";
    public const string RECHAGE = "rechage";
    public const string CHANGE_NICK_NAME = "change_nick_name";
    public const string FIRST_RECHARGE_DONE = "first_recharge_done";
    public const string SDK_PAY_DONE = "sdk_pay_done";
    public const string CLICK_HELP_DONE = "click_help_done";
    public const string START_UPDATE = "start_update";
    public const string UPDATE_RROCESS = "update_process";
    /// <summary>
    /// The value is uppercase like its name; Dictionary string keys compare case-sensitively by
    /// default, so a lowercase spelling would not match.
    /// </summary>
    public const string UI_LEVELUUP_WEAPON = "UI_LEVELUUP_WEAPON";
}
/// <summary>
/// Field names inside JsonData payloads. Writer and reader must use the same constant, as
/// DirectionUseProp writes TIME and AddTime reads it.
/// </summary>
public class EventPropertyNameConstants
{
    public const string PLAYER_ACTION = "playerAction";
    public const string SENCE_TYPE = "senceType";
    public const string LEVEL = "level";
    /// <summary>
    /// Read with int.Parse by EventManager.AddTime, so the stored value must be integer text or a
    /// number.
    /// </summary>
    public const string TIME = "time";
    public const string IS_MOVE = "isMove";
    public const string PROCESS = "process";
    public const string POSITION_X = "positionX";
    public const string POSITION_Y = "positionY";
    public const string IS_PICKUP = "isPickup";
    public const string IS_FIRST_GET_PROP = "isFirstGetProp";
    public const string GOODS_TYPE = "goodsType";
    public const string CMD = "cmd";
    public const string PROPS = "props";
    public const string CHANNEL = "channel";
    public const string ID = "id";
    public const string PROPERTY = "property";
    public const string NAME = "name";
    public const string ROLE_TYPE = "role_type";
    public const string PROP_OPER_TYPE = "propOperType";
    public const string PROP_INFO = "propInfo";
    //请求更新道具状态是索引种类
    public const string INDEX = "index";
    public const string POINT = "point";
    public const string CONDITION_VALUE = "conditionValue";
    public const string CONDITION_TYPE = "conditionType";
   //正在录入的合成条件或已合成道具设置为true
    public const string BOOL = "bool";
    public const string COUNT = "count";
    //new sign的天数
    public const string DAY = "day";
    public const string STATE = "state";
    public const string GUEST = "guest";
    public const string ACCOUNT = "account";
    public const string PASSWORD = "password";
    public const string IS_INVINCIBLE = "isInvincible";
    public const string IS_RESTART = "isRestart";
    public const string TYPE = "type";
    public const string IS_OPEN_SLIDE = "isOpenSlide";
    public const string OTHER_INFO = "other_info";
}
