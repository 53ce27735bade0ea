/*
 * Asks the data server for download URLs for a list of keys and stores them in downFileUrlMap by
 * key. Join sends the keys as {list: [{key}]}, and the reply's list is matched to the keys by
 * position.
 */
using LitJson;
using System.Collections.Generic;

public class HandlerDownloadFile : HandlerMessage
{

    string[] keys;

    public class UrlKey
    {
        public string key;
        public UrlKey()
        {

        }
        public UrlKey(string key)
        {
            this.key = key;
        }
    }
    public class DownUrlKey
    {
        public UrlKey[] list;
        public DownUrlKey()
        {

        }
    }

    public class UrlValue
    {
        public string url;
        public UrlValue()
        {

        }
    }
    public class DownUrlValue
    {
        public UrlValue[] list;
        public DownUrlValue()
        {

        }
    }

    public Dictionary<string, string> downFileUrlMap = new Dictionary<string, string>();

	public HandlerDownloadFile(){
		
	}

	public override void OnStart(int cmd = -1) {
        // Clearing here lets the handler run again without Dictionary.Add throwing on keys from
        // the last run.
        downFileUrlMap.Clear();
		base.OnStart (Command.DOWNLOAD_START);
	}

	public override void RegisterSelf(HandlerMessage handler) {
		
		base.RegisterSelf(this);
	}

	public override void Join (object[] bisData = null)
	{
		Init();
        keys = (string[])bisData;
        RequestServerData(cmd, GetUrlKey(keys), ServerType.DataServer, ConnectType.HTTP, false);
	}

	public override void HandleReceiveMessage(int cmd, JsonData data) {
		if(isDone){
			return;
		}
        DownUrlValue downUrlValue = JsonMapper.ToObject<DownUrlValue>(JsonMapper.ToJson(data));
        for (int i = 0; i < downUrlValue.list.Length; i++)
        {
            // URLs are paired by index, so the reply must keep the key order and be no longer than
            // keys; duplicate keys make Add throw.
            downFileUrlMap.Add(keys[i], downUrlValue.list[i].url);
        }
		SuccessDone ();
	}

    public override void HandleError(int cmd, int errorCode, string[] args)
    {
        isDone = true;
    }

    JsonData GetUrlKey(string[] keys)
    {
        List<UrlKey> urlKeys = new List<UrlKey>();
        for (int i = 0; i < keys.Length; i++)
        {
            urlKeys.Add(new UrlKey(keys[i]));
        }
        DownUrlKey downUrlKey = new DownUrlKey();
        downUrlKey.list = urlKeys.ToArray();
        // Round-trips through JSON text to turn the typed object into a JsonData for the request.
        return JsonMapper.ToObject(JsonMapper.ToJson(downUrlKey));
    }
}
