/*
 * Builds the JSON payloads that carry player save data to a server and turns the server's reply
 * back into game state. GetSyncData sends only changed props and checkpoints, GetSyncAllData sends
 * every prop and every open checkpoint, GetSyncLevelData sends only checkpoints and the client
 * time, and GetSyncPlayerLevelData wraps the DataManager.playerLevelData values. A reply passes
 * through GetAllUserData into a UserData, then ResetCurrentData writes it into DataManager. Both
 * directions share two encodings: gold and silver coins travel as package ids 9001 and 9002, and a
 * checkpoint id is 100000 + scene index * 1000 + level.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public class ServerTool
{
	/// <summary>
	/// Wraps the array so that JsonMapper.ToJson writes it under a "list" key.
	/// </summary>
	public class SyncLevelData
	{
		public PlayerLevelData[] list;
	}
	/// <summary>
	/// Outgoing payload; the property names are used as the JSON keys, and GetSyncLevelData names
	/// one of them, current_client_time, as a string.
	/// </summary>
	public class SyncData
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public string device_id{ get; set; }
        /// <summary>
        /// 上次同步数据的时间
        /// </summary>
        public long data_sync_time{ get; set; }

        /// <summary>
        /// 新增路人形象
        /// </summary>
        public int pet_id{ get; set; }

        /// <summary>
        /// 是否强制同步
        /// </summary>
        public int is_force{ get; set; }

        public string nick_name{ get; set; }

        public string guid{ get; set; }

        public string cloth{ get; set; }

        public int role_type{ get; set; }
        public int companion_role_type{ get; set; }
        public string appear_prop{ get; set; }
        public long current_energy{ get; set; }
        public long current_energy_time{ get; set; }
        public int star_reward{ get; set; }
        public string sign_info{ get; set; }
        public long current_client_time{ get; set; }
		public string other_info{ get; set; }
        public Package[] package{ get; set;}
        public Operation[] operation{ get; set; }
		public Checkpoint[] checkpoint { get; set;}
    }

	/// <summary>
	/// Incoming payload filled by JsonMapper.ToObject&lt;UserData&gt; in GetAllUserData, which then
	/// overwrites its four long fields with values parsed separately.
	/// </summary>
	public class UserData
	{
		public long data_sync_time;

		public string nick_name;

		public long user_id;

		public string guid = string.Empty;

		public int role_type;
		public int companion_role_type;
		public int pet_id;
		public string cloth;
		public string appear_prop;
		public long current_energy;
		public long current_energy_time;
		public int star_reward;
		public string sign_info;
		public string other_info;
		public Package[] package;

		public Checkpoint[] checkpoint;
	}

	/// <summary>
	/// One inventory entry; the parameterless constructor lets JsonMapper build instances when it
	/// reads a UserData package array.
	/// </summary>
	public class Package
	{
		public Package()
		{
		}

		public Package(int id,int count,string property)
		{
			this.count = count;
			this.id = id;
			this.property = property;
		}

		public int id{ get; set; }

		public int count{ get; set; }

		public string property{ get; set;}

	}

	/// <summary>
	/// One level result, whose id packs the scene index and the level number as decoded in
	/// ResetCurrentData.
	/// </summary>
	public class Checkpoint
	{
		public Checkpoint()
		{
		}

		public Checkpoint(int id,int score,int star_count)
		{
			this.id = id;
			this.score = score;
			this.star_count = star_count;
		}

		public int id{ get; set; }

		public int score{ get; set; }

		public int star_count{ get; set; }
	}

	public const string PASSWORD = "YOUR_PASSWORD";

	public const string CMD = "cmd";
	public const string SN = "sn";
	public const string DATA = "data";

	public const string ERROR_ARGS = "args";

	/// <summary>
	/// Holds the operations sent by the latest GetSyncData call; GetSyncAllData fetches operations
	/// too but leaves this field unchanged.
	/// </summary>
	public static Operation[] lastChangeOperation;

	public static JsonData GetSyncData()
	{
		SyncData data = new SyncData ();
		data.device_id = DataManager.playerData.userInfo.deviceId;
		// The nickname is converted with changeStr2Unicode here, and ResetCurrentData reverses it
		// with changeUnicode2Str.
		data.nick_name = EncodingTool.changeStr2Unicode(DataManager.playerData.userInfo.nickName); 
		data.guid = DataManager.playerData.userInfo.GUID;

		data.role_type = (int)DataManager.playerData.mainRoleType;
		data.companion_role_type = (int)DataManager.playerData.companionRoleType;
		data.sign_info = DataManager.playerData.signInfo;

		data.data_sync_time = DataManager.playerData.utcTime;

		data.pet_id = (int)DataManager.playerData.petType;

		data.cloth = DataManager.playerData.clothesType.GetDataBaseInfo();
		data.appear_prop = DataManager.playerData.appearProp;
		data.current_energy = DataManager.playerData.energy;
		data.current_energy_time = DataManager.playerData.time;
		data.star_reward = DataManager.playerData.getStarRewardTimes;
		data.current_client_time = MagicTool.GetCurrentTime(true);
		data.other_info = DataManager.playerData.otherInfo;

		List<Package> package = new List<Package> ();

		// Only props flagged isChange are sent, with FixCount as the count, so with no changes the
		// list holds just the two coin entries.
		for(int i = 0; i < DataManager.playerData.ownProp.Count; i++)
		{
			if(DataManager.playerData.ownProp[i].isChange)
			{
				int id = (int)DataManager.playerData.ownProp[i].type;
				int count = DataManager.playerData.ownProp[i].FixCount;
				string m = DataManager.playerData.ownProp[i].property;
				package.Add(new Package(id,count,m));
			}
		}

		package.Add (new Package (9001,DataManager.playerData.goldCoinCount,string.Empty));
		package.Add (new Package (9002,DataManager.playerData.silverCoinCount,string.Empty));



		// The gold (9001) and silver (9002) entries are always the last two elements, after the
		// props.
		data.package = package.ToArray ();

		lastChangeOperation = DataManagerTool.GetChangeOperation ();

		data.operation = lastChangeOperation;

		List<Checkpoint> checkPointList = new List<Checkpoint> ();

		// The index i is cast to SceneType, so the scene keys are taken to run from 0 to Count -
		// 1.
		for(int i = 0 ; i < DataManager.uiModel.sceneLevelModel.Count; i++)
		{
			for(int j = 0; j < DataManager.uiModel.sceneLevelModel[(SceneType)i].Count;j++)
			{
				GameModel.LevelModel model = DataManager.uiModel.sceneLevelModel[(SceneType)i][j];
				if(model.isChange)
				{
					// Example: scene 2, level 5 gives 5 + 100000 + 2 * 1000 = 102005; only levels
					// flagged isChange are included.
					checkPointList.Add(new Checkpoint(model.level + 100000 + i * 1000,model.score,model.startCount));
				}
			}
		} 

		data.checkpoint = checkPointList.ToArray ();

		// Unlike GetSyncAllData, this passes the result of CheckPlayerDataChange to FixJson.ToJson
		// as a second argument.
		return JsonMapper.ToObject(FixJson.ToJson(data,DataManagerTool.CheckPlayerDataChange()));
	}

	/// <summary>
	/// Full snapshot with the same profile fields as GetSyncData, but with every owned prop
	/// regardless of isChange.
	/// </summary>
	public static JsonData GetSyncAllData()
	{
		SyncData data = new SyncData();
		data.device_id = DataManager.playerData.userInfo.deviceId;
		data.nick_name = EncodingTool.changeStr2Unicode(DataManager.playerData.userInfo.nickName);
		data.guid = DataManager.playerData.userInfo.GUID;
		data.role_type = (int)DataManager.playerData.mainRoleType;
		data.companion_role_type = (int)DataManager.playerData.companionRoleType;
		data.sign_info = DataManager.playerData.signInfo;

		data.data_sync_time = DataManager.playerData.utcTime;
		data.pet_id = (int)DataManager.playerData.petType;
		data.cloth = DataManager.playerData.clothesType.GetDataBaseInfo();
		data.appear_prop = DataManager.playerData.appearProp;
		data.current_energy = DataManager.playerData.energy;
		data.current_energy_time = DataManager.playerData.time;
		data.star_reward = DataManager.playerData.getStarRewardTimes;
		data.current_client_time = MagicTool.GetCurrentTime(true);
		data.other_info = DataManager.playerData.otherInfo;
		List<Package> package = new List<Package>();

		for(int i = 0; i < DataManager.playerData.ownProp.Count; i++)
		{
				int id = (int)DataManager.playerData.ownProp[i].type;
				int count = DataManager.playerData.ownProp[i].FixCount;
				string m = DataManager.playerData.ownProp[i].property;
				package.Add(new Package(id,count,m));
		}
		package.Add(new Package(9001,DataManager.playerData.goldCoinCount,string.Empty));
		package.Add(new Package(9002,DataManager.playerData.silverCoinCount,string.Empty));



		data.package = package.ToArray();
		// The change operations are still included, but lastChangeOperation is not updated here.
		data.operation = DataManagerTool.GetChangeOperation ();

		List<Checkpoint> checkPointList = new List<Checkpoint>();
		//100000 + 0 + 1 100001
		for (int i = 0; i < DataManager.uiModel.sceneLevelModel.Count; i++)
		{
			for (int j = 0; j < DataManager.uiModel.sceneLevelModel[(SceneType)i].Count; j++)
			{
				GameModel.LevelModel model = DataManager.uiModel.sceneLevelModel[(SceneType)i][j];

				// Levels are chosen by isOpen rather than isChange, so every unlocked level is
				// sent even if it is unchanged.
				if(model.isOpen)
				{
					checkPointList.Add(new Checkpoint(model.level + 100000 + i * 1000,model.score,model.startCount));
				}
			}
		}

		data.checkpoint = checkPointList.ToArray ();

		// No second argument is passed to FixJson.ToJson here, unlike the incremental sync.
		return JsonMapper.ToObject (FixJson.ToJson (data));
	}

	/// <summary>
	/// Gets the sync level data.
	/// </summary>
	/// <returns>The sync level data.</returns>
	public static JsonData GetSyncLevelData()
	{
        // Only current_client_time and checkpoint are set; every other SyncData property keeps its
        // default value.
        SyncData data = new SyncData();
		data.current_client_time = MagicTool.GetCurrentTime (true);

		List<Checkpoint> checkPointList = new List<Checkpoint>();

		for (int i = 0; i < DataManager.uiModel.sceneLevelModel.Count; i++)
		{
			for (int j = 0; j < DataManager.uiModel.sceneLevelModel[(SceneType)i].Count; j++)
			{
				GameModel.LevelModel model = DataManager.uiModel.sceneLevelModel[(SceneType)i][j];

				if(model.isOpen)
				{
					checkPointList.Add(new Checkpoint(model.level + 100000 + i * 1000,model.score,model.startCount));
				}
			}
		}

		data.checkpoint = checkPointList.ToArray ();

		// The list names current_client_time by its key string and is passed to FixJson.ToJson
		// with the data.
		List<string> fixList = new List<string> ();
		fixList.Add ("current_client_time");
		return JsonMapper.ToObject (FixJson.ToJson (data,fixList));
	}


	/// <summary>
	/// The list order follows the enumeration order of DataManager.playerLevelData, and it is
	/// serialized with JsonMapper directly rather than FixJson.
	/// </summary>
	public static JsonData GetSyncPlayerLevelData ()
	{
		List<PlayerLevelData> list = new List<PlayerLevelData> ();

		foreach (var kv in DataManager.playerLevelData) {
			list.Add (kv.Value);
		}

		SyncLevelData data = new SyncLevelData ();

		data.list = list.ToArray();

		return JsonMapper.ToObject (JsonMapper.ToJson(data));
	}



	public static UserData GetAllUserData(JsonData jd)
	{
		// These four values are parsed from their string form first; long.Parse throws if a value
		// is not an integer.
		long utcTime = long.Parse(jd ["data_sync_time"].ToString());
		long current_energy = long.Parse(jd ["current_energy"].ToString());
		long current_energy_time = long.Parse(jd ["current_energy_time"].ToString());

		long userId = long.Parse (jd ["user_id"].ToString());
		// The caller's JsonData is modified here, so after the call it holds 10000000000000 in
		// these four keys instead of the server's values.
		jd ["user_id"] = 10000000000000;

		jd ["data_sync_time"] = 10000000000000;
		jd ["current_energy"] = 10000000000000;
		jd ["current_energy_time"] = 10000000000000;
		// The mapping round trip runs with the overwritten values, and the lines below restore the
		// parsed numbers, so the returned fields match the input.
		UserData userData = JsonMapper.ToObject<UserData> (JsonMapper.ToJson (jd));

		userData.data_sync_time = utcTime;
		userData.current_energy = current_energy;
		userData.current_energy_time = current_energy_time;

		userData.user_id = userId;

		return userData;
	}

	/// <summary>
	/// Resets the current data.
	/// </summary>
	/// <param name="data">Data.</param>
	public static void ResetCurrentData(UserData data)
	{
		// Sync state is reset before any field is written, so the values set below are not
		// overwritten by that reset.
		GameLogic.instance.dataManager.ResetAllSyncData ();

		DataManager.playerData.appearProp = data.appear_prop;
		DataManager.playerData.clothesType = DataManagerTool.ClothInfo2ClothObj (data.cloth);

		// A value of -1 keeps the current companion type; role_type below follows the same rule,
		// but pet_id has no such check.
		if(data.companion_role_type != -1)
		{
			DataManager.playerData.companionRoleType = (GoodsType)data.companion_role_type;
		}

		DataManager.playerData.energy = data.current_energy;
		// HP is always set to 1 on load, whatever its value was before.
		DataManager.playerData.HP = 1;

		if(data.role_type != -1)
		{
			DataManager.playerData.mainRoleType = (GoodsType)data.role_type;
		}


		DataManager.playerData.petType = (GoodsType)data.pet_id;

		DataManager.playerData.getStarRewardTimes = data.star_reward;


		DataManager.playerData.time = data.current_energy_time;


		DataManager.playerData.utcTime = data.data_sync_time;
		DataManager.playerData.userInfo.nickName = EncodingTool.changeUnicode2Str(data.nick_name);


		DataManager.playerData.userInfo.GUID = data.guid;
		DataManager.playerData.userInfo.gameId = data.user_id;
		DataManager.playerData.signInfo = data.sign_info;
		DataManager.playerData.otherInfo = data.other_info;

		// The change flags are reinitialized before the goods and levels are applied, and those
		// calls pass false as their third argument.
		DataManager.playerData.isChange = DataManagerTool.GetInitPlayerDataChange (true);

		// A null package or checkpoint array throws here, because Length is read without a check.
		for (int i = 0; i < data.package.Length; i++)
		{
			if(data.package[i].id == 9001)
			{
				DataManager.playerData.goldCoinCount = (int)data.package[i].count;
			}
			else if(data.package[i].id == 9002)
			{
				DataManager.playerData.silverCoinCount = (int)data.package[i].count;
			}
			else
			{
				// Any id other than the two coin ids is treated as a GoodsType and applied through
				// UpdataPlayerGoods.
				GameLogic.instance.dataManager.UpdataPlayerGoods((GoodsType)data.package[i].id, data.package[i].count, false,  data.package[i].property, string.Empty, 0);
			}
		}

		for (int i = 0; i < data.checkpoint.Length; i++) {
			// This reverses the sync encoding: 102005 - 100000 = 2005, so the scene is 2005 / 1000
			// = 2 and the level is 2005 % 1000 = 5.
			int sceneId = (data.checkpoint [i].id - 100000) / 1000; 
			int levelId = (data.checkpoint [i].id - 100000) % 1000;

			GameLogic.instance.dataManager.UpdateLevelInfo((SceneType)sceneId, levelId, data.checkpoint [i].star_count, data.checkpoint [i].score, false, 1);
		}

		// Runs only after all fields, goods and levels are set, followed by InitPlayerOtherInfo
		// and then LoadSceneData.
		GameLogic.instance.dataManager.UpdatePlayerInfo (true);

		DataManagerTool.InitPlayerOtherInfo ();
		GameLogic.instance.dataManager.LoadSceneData ();
	}

    /// <summary>
    /// Returns a JSON object whose only key, "state", holds the given id.
    /// </summary>
    public static JsonData GetErrorState(int id)
    {
        JsonData jd = new JsonData();
        jd["state"] = id;
        return jd;
    }
}
