using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Starts the game as the start program does (Launcher on the first scene's object), on a fresh
/// engine and a fresh persistent folder, and runs its frames on a stepped clock.
/// </summary>
public static class Game
{
    public static readonly string Root = FindRoot();

    static string FindRoot([System.Runtime.CompilerServices.CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(file));
    }

    /// <summary>Starts the game against the given server port (nothing listens there by default) and
    /// runs it until the login window is open.</summary>
    public static void Start(int port = 1, string data = null)
    {
        EngineLoop.Reset();
        ResetStatics();
        data = data ?? NewData();
        PlayerPrefs.filePath = Path.Combine(data, "PlayerPrefs.txt");
        Player.Start(Path.Combine(Root, "Assets"), data, "127.0.0.1:" + port);
        RunUntil(() => Window(WindowType.login) != null, 60);
    }

    public static string NewData()
    {
        return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    }

    /// <summary>A new player from the start to the scene list: guest login, skip the intro, choose
    /// the hero. Returns the data folder.</summary>
    public static string NewPlayer(int port = 1, string data = null)
    {
        data = data ?? NewData();
        Start(port, data);
        Click("guestBtn", 3);
        Click("jumpBtn", 3);
        Click("makegirlbuttongameObject", 5);
        RunUntil(() => Window(WindowType.sceneLevel) != null, 10);
        return data;
    }

    /// <summary>The game closed and started again on the same data: guest login to the scene list.</summary>
    public static void Restart(string data, int port = 1)
    {
        Start(port, data);
        Click("guestBtn", 5);
        RunUntil(() => Window(WindowType.sceneLevel) != null, 30);
    }

    /// <summary>What a first win of a level stores, as the game over rules do it.</summary>
    public static void Won(SceneType scene, int level, int stars)
    {
        DataManager.playerData.sceneType = scene;
        DataManager.playerData.level = level;
        DataManager.instance.UpdateLevelInfo(scene, level, stars, 1000, true);
        DataManager.playerData.starCount += stars;
        DataManager.instance.UpdataPlayerSceneLevel(level);
    }

    /// <summary>Puts the game's static fields back as a new process has them.</summary>
    static void ResetStatics()
    {
        Type[] types = typeof(Launcher).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).ToArray();
        foreach (Type type in types)
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        foreach (Type type in types)
            if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
    }

    /// <summary>Runs frames of 1/30 s of game time; the clock stops while a request is in flight.</summary>
    public static void Run(double seconds)
    {
        for (double t = 0; t < seconds; t += Player.FRAME)
        {
            EngineLoop.RunFrame(Player.FRAME);
            for (int wait = 0; WWW.pending > 0 && wait < 10000; wait++) Thread.Sleep(1);
        }
    }

    public static void RunUntil(Func<bool> done, double seconds)
    {
        for (double t = 0; t < seconds && !done(); t += 0.1) Run(0.1);
        if (!done()) throw new TimeoutException("not reached in " + seconds + " s of game time\n" + Player.Screen());
    }

    /// <summary>The open window of a type, or null.</summary>
    public static GameObject Window(WindowType type)
    {
        WindowManager windows = WindowManager.instance;
        GameObject window;
        return windows != null && windows.currentWindows != null && windows.currentWindows.TryGetValue(type, out window)
            && window != null && window.activeInHierarchy ? window : null;
    }

    /// <summary>Clicks the active object at the path, then lets the game answer.</summary>
    public static void Click(string path, double seconds = 1)
    {
        UICamera.Click(Player.Find(path));
        Run(seconds);
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts the server stand-in on a free loopback port, serving the given folder.</summary>
    public static Process StartServer(out int port, string folder = null)
    {
        port = FreePort();
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
        Process server = Process.Start(new ProcessStartInfo("mono", exe + " " + port + " " + (folder ?? Path.Combine(Root, "Assets")))
        {
            UseShellExecute = false, RedirectStandardOutput = true
        });
        server.StandardOutput.ReadLine();
        return server;
    }
}
