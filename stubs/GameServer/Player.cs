// Stands in for the game's own server: one player as that server keeps it in memory (account, session, synced data).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;

class Player
{
	// The profile fields of ServerTool.UserData that a sync or a combine sends and GET_DATA returns.
	static readonly string[] PROFILE = { "nick_name", "guid", "role_type", "companion_role_type", "pet_id", "cloth", "appear_prop",
		"current_energy", "current_energy_time", "star_reward", "sign_info", "other_info" };
	static readonly string[] LEVEL_SUMS = { "sum_score", "sum_time", "sum_star", "fail_time", "sum_game_time" };
	static readonly string[] LEVEL_HIGHS = { "high_score", "high_game_time" };

	public long userId;
	public string authorizationCode;

	public Dictionary<string, JsonData> profile = new Dictionary<string, JsonData>();
	public long dataSyncTime = -1;
	// Package entries by id and property, as the client's package table keys them; ids 9001/9002 are the coins.
	public Dictionary<string, JsonData> package = new Dictionary<string, JsonData>();
	// Level key 100000 + scene * 1000 + level -> {id, score, star_count}.
	public SortedDictionary<int, JsonData> checkpoints = new SortedDictionary<int, JsonData>();
	// Level id -> summed play statistics (PlayerLevelData) from SYNC_CHECKPOINT_DATA.
	public SortedDictionary<int, JsonData> levelData = new SortedDictionary<int, JsonData>();
	public int operationCount;

	public bool HasData { get { return dataSyncTime >= 0; } }

	/// <summary>Takes the fields a sync sends; with replaceAll the package and levels are replaced, else merged.</summary>
	public void Apply(JsonData req, bool replaceAll, long now)
	{
		if (replaceAll)
		{
			package.Clear();
			checkpoints.Clear();
		}
		foreach (string key in PROFILE)
		{
			if (Json.Has(req, key)) profile[key] = req[key];
		}
		if (Json.Has(req, "package") && req["package"].IsArray)
		{
			foreach (JsonData item in req["package"])
			{
				string key = Json.Str(item, "id") + "|" + Json.Str(item, "property");
				// A changed entry is sent with its whole count; a count of 0 is gone from the client too.
				if (Json.Long(item, "count", 0) > 0) package[key] = item;
				else package.Remove(key);
			}
		}
		if (Json.Has(req, "operation") && req["operation"].IsArray) operationCount += req["operation"].Count;
		MergeCheckpoints(req, false);
		dataSyncTime = now;
	}

	public void ClearData()
	{
		profile.Clear();
		package.Clear();
		checkpoints.Clear();
		dataSyncTime = -1;
	}

	/// <summary>Takes each sent level as it is, or (keepBest) only where it beats the kept one.</summary>
	public void MergeCheckpoints(JsonData req, bool keepBest)
	{
		if (!Json.Has(req, "checkpoint") || !req["checkpoint"].IsArray) return;
		foreach (JsonData item in req["checkpoint"])
		{
			int id = (int)Json.Long(item, "id", 0);
			JsonData kept;
			if (keepBest && checkpoints.TryGetValue(id, out kept))
			{
				kept["star_count"] = Math.Max(Json.Long(kept, "star_count", 0), Json.Long(item, "star_count", 0));
				kept["score"] = Math.Max(Json.Long(kept, "score", 0), Json.Long(item, "score", 0));
			}
			else
			{
				checkpoints[id] = item;
			}
		}
	}

	public void AddLevelData(JsonData list)
	{
		foreach (JsonData item in list)
		{
			int id = (int)Json.Long(item, "id", 0);
			JsonData kept;
			if (!levelData.TryGetValue(id, out kept))
			{
				kept = new JsonData();
				kept["id"] = id;
				levelData[id] = kept;
			}
			foreach (string f in LEVEL_SUMS) kept[f] = Json.Long(kept, f, 0) + Json.Long(item, f, 0);
			foreach (string f in LEVEL_HIGHS) kept[f] = Math.Max(Json.Long(kept, f, 0), Json.Long(item, f, 0));
		}
	}

	// Energy as EnergySystem counts it: one point per 360000 ms up to 30 points; a store above that does not recover.
	const long ONE_POWER = 360000L, MAX_POWER = 30 * ONE_POWER;

	/// <summary>The energy at now from the energy kept at a time; replies carry it with now as its time,
	/// the clock the client counts on from its first sync.</summary>
	public static long EnergyAt(long energy, long time, long now)
	{
		return energy >= MAX_POWER || time <= 0 ? energy : Math.Min(MAX_POWER, energy + Math.Max(0, now - time));
	}

	public void EnergyToNow(long now)
	{
		if (!profile.ContainsKey("current_energy")) return;
		profile["current_energy"] = EnergyAt(Energy("current_energy", null), Energy("current_energy_time", null), now);
		profile["current_energy_time"] = now;
	}

	public long Energy(string key, JsonData req)
	{
		return Json.Has(req, key) ? Json.Long(req, key, 0) : (profile.ContainsKey(key) ? Json.Long(profile[key]) : 0);
	}

	/// <summary>The reply to GET_DATA and BIND_ACCOUNT, read by ServerTool.GetAllUserData; an empty guid means no data.</summary>
	public JsonData UserData()
	{
		JsonData d = new JsonData();
		d["user_id"] = userId;
		d["guid"] = string.Empty;
		// -1 tells the client to keep its own role.
		d["role_type"] = -1;
		d["companion_role_type"] = -1;
		foreach (var kv in profile) d[kv.Key] = kv.Value;
		d["data_sync_time"] = HasData ? dataSyncTime : 0;
		d["current_energy"] = Energy("current_energy", null);
		d["current_energy_time"] = Energy("current_energy_time", null);
		d["package"] = Json.Array(package.Values);
		d["checkpoint"] = Json.Array(checkpoints.Values);
		return d;
	}

	public int StarCount()
	{
		int stars = 0;
		foreach (JsonData c in checkpoints.Values) stars += (int)Json.Long(c, "star_count", 0);
		return stars;
	}

	/// <summary>One row of the rank list (GameModel.RankingInfo).</summary>
	public JsonData RankInfo()
	{
		int weapon = 6001;
		List<string> pets = new List<string>();
		foreach (JsonData item in package.Values)
		{
			// The thousands digit of an id is its kind: 6 a weapon, 7 a pet.
			int id = (int)Json.Long(item, "id", 0);
			if (id / 1000 == 6 && id > weapon) weapon = id;
			if (id / 1000 == 7 && !pets.Contains(id.ToString())) pets.Add(id.ToString());
		}
		JsonData r = new JsonData();
		r["role_type"] = profile.ContainsKey("role_type") ? (int)Json.Long(profile["role_type"]) : -1;
		// The client sends its nick name as \uXXXX escapes; the rank shows it as text.
		string name = profile.ContainsKey("nick_name") ? Json.Str(profile["nick_name"]) : string.Empty;
		r["nick_name"] = Regex.Replace(name, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
		r["star_count"] = StarCount();
		r["cloth"] = profile.ContainsKey("cloth") ? profile["cloth"] : null;
		r["pet_id"] = profile.ContainsKey("pet_id") ? (int)Json.Long(profile["pet_id"]) : -1;
		r["weapon_id"] = weapon;
		r["pets"] = string.Join(",", pets.ToArray());
		return r;
	}
}
