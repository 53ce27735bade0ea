// Stands in for the game's own server (center, logic and data server in one) on 127.0.0.1, answering what src/Handler*.cs send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using LitJson;

class GameServer
{
	const string IP = "127.0.0.1";
	const string VERSION_FILE = "version.txt";
	// The state that HandlerMessage.HandleError renews the session on (ErrorCode.session_not_found).
	public const int SESSION_NOT_FOUND = 1045;
	// The state whose warning window offers to fetch the server's data again (UITool.handlerError,
	// WarningPanelHandler): the server holds data synced later than the data this client last saw.
	public const int DATA_CHANGED_ELSEWHERE = 1048;
	public const int UNKNOWN_COMMAND = -1;

	static readonly Dictionary<int, string> NAMES = new Dictionary<int, string> {
		{ 100, "GET_SERVER_LIST" }, { 101, "GET_VERSION" }, { 103, "LOGIN_CENTER" }, { 104, "LOGIN" },
		{ 302, "GET_VERSION_URL" }, { 303, "DOWNLOAD_START" }, { 1, "HEAT_BEAT" },
		{ 1000, "GET_RANK_INFO" }, { 1001, "GET_SIGN_INFO" }, { 1002, "BIND_ACCOUNT" }, { 1003, "SYNC_DATA" },
		{ 1004, "SYNC_CHECKPOINT_DATA" }, { 1005, "GET_DATA" }, { 1006, "LOGININ_OTHER_PLACE" }, { 1007, "CHANGE_ENERGY" } };

	readonly int port;
	readonly string folder;
	int version;
	long nextUserId = 10001;
	readonly Dictionary<string, Player> accounts = new Dictionary<string, Player>();
	readonly Dictionary<long, Player> players = new Dictionary<long, Player>();
	// Authorization codes given by LOGIN_CENTER, and those that LOGIN has opened a session for.
	readonly Dictionary<string, Player> codes = new Dictionary<string, Player>();
	readonly Dictionary<string, Player> sessions = new Dictionary<string, Player>();

	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: mono GameServer.exe <port> [folder to serve as the file list] [version]");
			return 1;
		}
		GameServer server = new GameServer(int.Parse(args[0]), args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://" + IP + ":" + server.port + "/");
		listener.Start();
		Console.WriteLine("GameServer listening on http://" + IP + ":" + server.port + "/ version " + server.version + (server.folder != null ? " files " + server.folder : ""));
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			try
			{
				server.Serve(context);
			}
			catch (Exception e)
			{
				Console.WriteLine("error " + context.Request.RawUrl + ": " + e.Message);
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
			}
		}
	}

	GameServer(int port, string folder, string version)
	{
		this.port = port;
		this.folder = folder != null ? Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) : null;
		// The version given, else the first line of the folder's version.txt, else 1.
		string path = folder != null ? Path.Combine(this.folder, VERSION_FILE) : null;
		if (version == null && path != null && File.Exists(path)) version = File.ReadAllLines(path).FirstOrDefault();
		if (!int.TryParse((version ?? "").Trim(), out this.version)) this.version = 1;
	}

	void Serve(HttpListenerContext context)
	{
		string path = context.Request.Url.AbsolutePath;
		if (path == "/filelist")
		{
			byte[] list = Encoding.UTF8.GetBytes(JsonMapper.ToJson(FileList()));
			Console.WriteLine("GET /filelist " + list.Length + " bytes");
			Send(context, 200, "application/json; charset=utf-8", list);
			return;
		}
		if (path.StartsWith("/files/"))
		{
			string file = folder == null ? null : Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(path.Substring(7))));
			bool found = file != null && file.StartsWith(folder + Path.DirectorySeparatorChar) && File.Exists(file);
			byte[] bytes = found ? File.ReadAllBytes(file) : new byte[0];
			Console.WriteLine("GET " + path + (found ? " " + bytes.Length + " bytes" : " not found"));
			Send(context, found ? 200 : 404, "application/octet-stream", bytes);
			return;
		}
		if (path != "/")
		{
			Console.WriteLine("GET " + path + " not found");
			Send(context, 404, "text/plain", new byte[0]);
			return;
		}
		// The request is http://ip:port/?data={json}, as DataHander.HandleSendDataHTTP writes it.
		string raw = context.Request.RawUrl;
		int at = raw.IndexOf("data=");
		JsonData request = null;
		try
		{
			request = JsonMapper.ToObject(Uri.UnescapeDataString(raw.Substring(at + 5)));
		}
		catch { }
		JsonData reply = new JsonData();
		if (at < 0 || request == null || !Json.Has(request, "cmd"))
		{
			// ServerManager.CheckNetCanUse only asks whether the server answers.
			Console.WriteLine("? not a command: " + Uri.UnescapeDataString(raw));
			reply["cmd"] = -1;
			reply["state"] = UNKNOWN_COMMAND;
		}
		else
		{
			int cmd = (int)Json.Long(request, "cmd", -1);
			JsonData data = Json.Has(request, "data") ? request["data"] : null;
			string note;
			int state = 0;
			JsonData answer = null;
			try
			{
				answer = Answer(cmd, data, out note);
			}
			catch (ServerError e)
			{
				state = e.state;
				note = e.Message;
			}
			reply["cmd"] = cmd;
			reply["state"] = state;
			reply["data"] = answer;
			reply["args"] = Json.Array(new JsonData[0]);
			string name;
			Console.WriteLine(cmd + " " + (NAMES.TryGetValue(cmd, out name) ? name : "?") + " state " + state + ": " + note);
		}
		Send(context, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToJson()));
	}

	static void Send(HttpListenerContext context, int status, string type, byte[] body)
	{
		context.Response.StatusCode = status;
		context.Response.ContentType = type;
		context.Response.ContentLength64 = body.Length;
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}

	JsonData Answer(int cmd, JsonData req, out string note)
	{
		JsonData d = new JsonData();
		d.SetJsonType(JsonType.Object);
		Player p;
		long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
		switch (cmd)
		{
			case 100:
				// One server, this one, is the logic server (HandlerGetServerList takes list[0]).
				JsonData server = new JsonData();
				server["server_ip"] = IP;
				server["server_name"] = "local";
				server["tcp_port"] = port;
				server["http_port"] = port;
				server["server_id"] = 1;
				server["is_new"] = 0;
				server["area_id"] = Json.Long(req, "area_id", 1);
				server["server_state"] = 0;
				d["list"] = Json.Array(new[] { server });
				note = "logic server " + IP + ":" + port;
				return d;
			case 101:
				d["data_server_ip"] = IP;
				d["data_server_port"] = port;
				// The newest file's version, so that the file list is asked for when any file is newer than the client's.
				int newest = FileVersions().Values.Concat(new[] { version }).Max();
				d["version"] = newest;
				d["version_name"] = "V" + newest;
				note = "version " + newest + ", data server " + IP + ":" + port;
				return d;
			case 302:
				d["url"] = "http://" + IP + ":" + port + "/filelist";
				note = "file list " + d["url"];
				return d;
			case 303:
				// Each asked key gets the url it downloads from, in the asked order (HandlerDownloadFile).
				List<JsonData> urls = new List<JsonData>();
				foreach (JsonData key in req["list"])
				{
					JsonData url = new JsonData();
					url["url"] = "http://" + IP + ":" + port + "/files/" + string.Join("/", Json.Str(key, "key").Split('/').Select(Uri.EscapeDataString).ToArray());
					urls.Add(url);
				}
				d["list"] = Json.Array(urls);
				note = urls.Count + " download urls";
				return d;
			case 103:
				string account = Json.Str(req, "account");
				string accountKey = Json.Long(req, "platform_id", 0) + ":" + account;
				if (!accounts.TryGetValue(accountKey, out p))
				{
					// An account's code stays the same, also after a restart; HandlerMessage renews a lost session
					// (SESSION_NOT_FOUND) by logging in again and sends the request again with the code it gets.
					string code = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(accountKey))).Replace("-", "").ToLower();
					p = new Player { userId = nextUserId++, authorizationCode = code };
					accounts[accountKey] = p;
					players[p.userId] = p;
					codes[p.authorizationCode] = p;
				}
				d["authorization_code"] = p.authorizationCode;
				d["user_id"] = p.userId;
				note = (Json.Long(req, "is_guest", 0) == 1 ? "guest " : "account ") + account + " -> user " + p.userId;
				return d;
			case 104:
				if (!codes.TryGetValue(Json.Str(req, "authorization_code"), out p))
					throw new ServerError(SESSION_NOT_FOUND, "unknown authorization code");
				sessions[p.authorizationCode] = p;
				d["is_new"] = p.HasData ? 0 : 1;
				d["user_id"] = p.userId;
				note = "session for user " + p.userId + (p.HasData ? "" : ", new");
				return d;
			case 1005:
				p = Session(req);
				p.EnergyToNow(now);
				note = "user " + p.userId + (p.HasData ? " data synced at " + p.dataSyncTime : " has no data");
				return p.UserData();
			case 1003:
				p = Session(req);
				long clientSyncTime = Json.Long(req, "data_sync_time", long.MaxValue);
				if (p.HasData && clientSyncTime < p.dataSyncTime && Json.Long(req, "is_force", 0) != 1)
					throw new ServerError(DATA_CHANGED_ELSEWHERE, "user " + p.userId + " synced at " + p.dataSyncTime + " elsewhere, client has " + clientSyncTime);
				p.Apply(req, false, now);
				p.EnergyToNow(now);
				d["data_sync_time"] = p.dataSyncTime;
				d["current_energy"] = p.Energy("current_energy", null);
				d["current_energy_time"] = p.Energy("current_energy_time", null);
				note = "user " + p.userId + " synced, " + p.package.Count + " package entries, " + p.checkpoints.Count + " levels, " + p.operationCount + " operations";
				return d;
			case 1004:
				p = Session(req);
				if (Json.Has(req, "list") && req["list"].IsArray) p.AddLevelData(req["list"]);
				d["list"] = Json.Array(p.levelData.Values);
				note = "user " + p.userId + " level data for " + p.levelData.Count + " levels";
				return d;
			case 1002:
				p = Session(req);
				// The whole local data when the account is new on the server, else its levels only (HandlerCombinData).
				bool all = Json.Has(req, "package");
				if (all) p.Apply(req, true, now);
				else
				{
					p.MergeCheckpoints(req, true);
					if (p.HasData) p.dataSyncTime = now;
				}
				Player guest;
				long guestId = Json.Long(req, "guest_id", -1);
				if (guestId != p.userId && players.TryGetValue(guestId, out guest) && guest.HasData && p.HasData)
				{
					// The guest's levels move to the account, so the guest leaves the rank.
					JsonData levels = new JsonData();
					levels["checkpoint"] = Json.Array(guest.checkpoints.Values);
					p.MergeCheckpoints(levels, true);
					guest.ClearData();
				}
				p.EnergyToNow(now);
				note = "user " + p.userId + (all ? " takes the local data" : " merges levels") + (guestId != -1 ? " of guest " + guestId : "");
				return p.UserData();
			case 1007:
				// The client's energy comes back counted to now, kept on the player that the session names.
				p = Json.Has(req, "authorization_code") ? Session(req) : null;
				long energy = Player.EnergyAt(Json.Long(req, "current_energy", 0), Json.Long(req, "current_energy_time", 0), now);
				if (p != null)
				{
					p.profile["current_energy"] = energy;
					p.profile["current_energy_time"] = now;
					if (p.HasData) p.dataSyncTime = now;
				}
				d["data_sync_time"] = p != null && p.HasData ? p.dataSyncTime : Json.Long(req, "data_sync_time", -1);
				d["current_energy"] = energy;
				d["current_energy_time"] = now;
				note = "energy " + d["current_energy"] + (p != null ? " for user " + p.userId : "");
				return d;
			case 1001:
				DateTime today = DateTime.Now;
				d["year"] = today.Year;
				d["month"] = today.Month;
				d["day"] = today.Day;
				note = "today " + today.ToString("yyyy-MM-dd");
				return d;
			case 1000:
				p = Session(req);
				List<Player> ranked = players.Values.Where(x => x.HasData).OrderByDescending(x => x.StarCount()).ThenBy(x => x.userId).ToList();
				d["list"] = Json.Array(ranked.Take(50).Select(x => x.RankInfo()));
				d["my_rank"] = ranked.IndexOf(p) < 0 ? -1 : ranked.IndexOf(p) + 1;
				note = ranked.Count + " players ranked, user " + p.userId + " is " + d["my_rank"];
				return d;
			case 1:
				note = "alive";
				return d;
			case 1006:
				note = "acknowledged";
				return d;
		}
		throw new ServerError(UNKNOWN_COMMAND, "unknown command");
	}

	/// <summary>The player whose session the request names (user_id and authorization_code, HandlerMessage.HandlerData).</summary>
	Player Session(JsonData req)
	{
		Player p;
		if (sessions.TryGetValue(Json.Str(req, "authorization_code"), out p) && p.userId == Json.Long(req, "user_id", -1))
			return p;
		throw new ServerError(SESSION_NOT_FOUND, "no session for user " + Json.Str(req, "user_id"));
	}

	/// <summary>
	/// Every file under the served folder as AssetsUpdate.FileList reads it: key, version and size in KB.
	/// A file's version is its "key version" line in the folder's version.txt (AssetsLoader's format), else the folder's version.
	/// </summary>
	JsonData FileList()
	{
		List<JsonData> files = new List<JsonData>();
		Dictionary<string, int> versions = FileVersions();
		if (folder != null && Directory.Exists(folder))
		{
			foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
			{
				string key = file.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
				if (key == VERSION_FILE) continue;
				JsonData entry = new JsonData();
				entry["key"] = key;
				entry["version"] = versions.ContainsKey(key) ? versions[key] : version;
				entry["size"] = (int)((new FileInfo(file).Length + 1023) / 1024);
				files.Add(entry);
			}
		}
		JsonData d = new JsonData();
		d["version"] = versions.Values.Concat(new[] { version }).Max();
		d["files"] = Json.Array(files);
		return d;
	}

	/// <summary>The lines "key version" after the first line of the served folder's version.txt.</summary>
	Dictionary<string, int> FileVersions()
	{
		Dictionary<string, int> versions = new Dictionary<string, int>();
		string path = folder == null ? null : Path.Combine(folder, VERSION_FILE);
		if (path == null || !File.Exists(path)) return versions;
		foreach (string line in File.ReadAllLines(path).Skip(1))
		{
			string[] parts = line.Trim().Split(' ');
			int v;
			if (parts.Length == 2 && int.TryParse(parts[1], out v)) versions[parts[0]] = v;
		}
		return versions;
	}
}

class ServerError : Exception
{
	public readonly int state;
	public ServerError(int state, string message) : base(message) { this.state = state; }
}

static class Json
{
	public static bool Has(JsonData d, string key)
	{
		return d != null && d.IsObject && d.ContainsKey(key) && d[key] != null;
	}

	public static string Str(JsonData d, string key = null)
	{
		if (key != null) d = Has(d, key) ? d[key] : null;
		return d == null ? string.Empty : d.IsString ? (string)d : d.ToString();
	}

	public static long Long(JsonData d, string key, long def)
	{
		long value;
		return Has(d, key) && long.TryParse(Str(d[key]), out value) ? value : def;
	}

	public static long Long(JsonData d)
	{
		long value;
		return d != null && long.TryParse(Str(d), out value) ? value : 0;
	}

	public static JsonData Array(IEnumerable<JsonData> items)
	{
		JsonData a = new JsonData();
		a.SetJsonType(JsonType.Array);
		foreach (JsonData item in items) a.Add(item);
		return a;
	}
}
