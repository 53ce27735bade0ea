// Part of the engine stand-in (UnityEngine): AndroidJavaClass/AndroidJavaObject, the device SDK bridge. It answers as the
// device's SDK does, by a message to the game's receiver object on the next frame: Login/AccountSwitch -> CallLoginResult
// (an account when loginSucceeds, else "-1"), Pay -> CallLoadingMessage ("0" paid when paySucceeds, else "1" unpaid),
// Init -> CallInitSDKResult ("0"), ExitGame -> Application.Quit. Only a test's own call sets paySucceeds; loginSucceeds is
// set by a test or by the start's --account.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // The object the SDK's messages go to (by name); null sends them to every active object that has the method.
        public static string receiverName;
        public static bool paySucceeds;
        public static bool loginSucceeds;
        public static string loginAccount = "sdk_account";

        static readonly List<KeyValuePair<string, string>> pending = new List<KeyValuePair<string, string>>();

        public AndroidJavaObject(string className, params object[] args) { }

        public void CallStatic(string methodName, params object[] args) { Handle(methodName, args); }
        public void Dispose() { }

        void Handle(string methodName, object[] args)
        {
            switch (methodName)
            {
                case "Login":
                case "AccountSwitch":
                    Answer("CallLoginResult", loginSucceeds ? loginAccount : "-1"); break;
                case "Pay":
                    Answer("CallLoadingMessage", paySucceeds ? "0" : "1"); break;
                case "Init":
                case "InitSDK":
                    Answer("CallInitSDKResult", "0"); break;
                case "ExitGame":
                    Application.Quit(); break;
            }
        }

        static void Answer(string method, string value) { pending.Add(new KeyValuePair<string, string>(method, value)); }

        // Called by the frame loop: the device's messages reach the game at the start of a frame.
        internal static void Deliver(bool send = true)
        {
            if (pending.Count == 0) return;
            KeyValuePair<string, string>[] now = pending.ToArray();
            pending.Clear();
            if (!send) return;
            foreach (KeyValuePair<string, string> m in now)
            {
                if (receiverName != null)
                {
                    GameObject go = GameObject.Find(receiverName);
                    if (go != null) go.SendMessage(m.Key, m.Value, SendMessageOptions.DontRequireReceiver);
                    continue;
                }
                foreach (GameObject go in EngineLoop.AllGameObjects())
                    if (go.activeInHierarchy) EngineLoop.SendMessageTo(go, m.Key, m.Value);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
