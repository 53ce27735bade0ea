/// <summary>
/// Names the JSON keys exchanged with the server as string constants. Several handlers write the
/// same keys as literals, e.g. "authorization_code", "is_new", "data_sync_time", "current_energy"
/// and "year". Renaming a constant here therefore changes only the code that refers to it, not
/// those literal reads and writes.
/// </summary>
public class PropertyConstants
{
    public const string AREA_ID =  "area_id";
    public const string ID =  "id";
    public const string ROLE_TYPE =  "role_type";
    public const string EXP =  "exp";
    public const string NICK_NAME =  "nick_name";
    public const string ARGS =  "args";
    public const string CLOTH =  "cloth";
    public const string MY_VERSION =  "my_version";
    public const string NEW_VERSION =  "new_version";
    public const string ENERGY =  "energy";
    public const string SIGN_INFO =  "sign_info";
    public const string CURRENT_ENERGY =  "current_energy";
    public const string CURRENT_ENERGY_TIME =  "current_energy_time";
    /// <summary>
    /// HandlerLoginSafeCode and HandlerMessage write this key as a literal rather than through this
    /// constant.
    /// </summary>
    public const string AUTHORIZATION_CODE =  "authorization_code";
    public const string DATA_SERVER_IP =  "data_server_ip";
    public const string DATA_SERVER_PORT =  "data_server_port";
    /// <summary>
    /// HandlerSyncData parses this key from the sync reply and treats it as milliseconds when
    /// deriving firstConnectTime.
    /// </summary>
    public const string DATA_SYNC_TIME =  "data_sync_time";
    public const string DEVICE_ID =  "device_id";
    public const string GUEST_ID =  "guest_id";
    public const string IS_GUEST =  "is_guest";
    public const string OTHER_INFO =  "other_info";
    public const string OPERATION =  "operation";
    public const string SUM_STAR =  "sum_star";
    public const string SUM_GAME_TIME =  "sum_game_time";
    public const string GUID =  "guid";
    /// <summary>
    /// HandlerMessage adds this key by literal to each request of a handler with needReConnect set.
    /// </summary>
    public const string USER_ID =  "user_id";
    public const string PACKAGE =  "package";
    /// <summary>
    /// HandlerSign reads year, month and day by literal and parses each as an int.
    /// </summary>
    public const string YEAR =  "year";
    public const string MONTH =  "month";
    public const string DAY =  "day";
    public const string ACCOUNT =  "account";
    public const string PASSWORD =  "password";
    public const string STATE =  "state";
    public const string PLATFORM_ID =  "platform_id";
    public const string TYPE =  "type";
    public const string KEY =  "key";
    /// <summary>
    /// HandlerRequestAllData sends the client's current time under this key.
    /// </summary>
    public const string CURRENT_CLIENT_TIME =  "current_client_time";
    public const string SERVER_ID =  "server_id";
    public const string GAME_TYPE =  "game_type";
    public const string SCORE = "score";
    public const string HIGH_SCORE = "high_score";
    public const string HIGH_GAME_TIME = "high_game_time";
    public const string PET_ID = "pet_id";
    public const string WEAPON_ID = "weapon_id";
    public const string PETS = "pets";
    public const string COMPANION_ROLE_TYPE = "companion_role_type";

    public const string MY_RANK = "my_rank";
    public const string CHECKPOINT = "checkpoint";
    public const string APPEAR_PROP = "appear_prop";
    public const string SUM_TIME = "sum_time";
    public const string SUM_SCORE = "sum_score";
    public const string FAIL_TIME = "fail_time";

    public const string STAR_COUNT = "star_count";
    public const string STAR_REWARD = "star_reward";
    public const string COUNT = "count";

    public const string LIST = "list";

    public const string TEXT = "text";
    public const string URL = "url";
    public const string VERSION = "version";
    public const string IS_FORCE = "is_force";
    /// <summary>
    /// HandlerLoginSafeCode reads this key by literal, and only the value "1" marks a new account.
    /// </summary>
    public const string IS_NEW = "is_new";
    
    public const string ONLINE_SIZE = "online_size";
    public const string PROPERTY = "property";

    public const string TCP_PORT = "tcp_port";
    public const string HTTP_PORT = "http_port";
    public const string SERVER_IP = "server_ip";
    public const string SERVER_NAME = "server_name";
    public const string SERVER_STATE = "server_state";
    public const string SERVER_VERSION = "server_version";
    public const string VERSION_NAME = "version_name";
}
