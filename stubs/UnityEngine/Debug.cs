// Part of the engine stand-in (UnityEngine): Debug logging.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Log = 3, Exception = 4 }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace); }

        static void Write(LogType type, object message, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            // The player's log, like a device's, is not the screen: it goes to stderr.
            Console.Error.WriteLine((type == LogType.Log ? "" : type + ": ") + text + (stack != null ? Environment.NewLine + stack : ""));
            Application.Report(text, stack ?? "", type);
        }
    }
}
