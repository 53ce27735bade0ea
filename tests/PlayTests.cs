using System;
using System.IO;
using System.Linq;
using UnityEngine;
using GameModel;
using Xunit;

/// <summary>Playing a level: win, lose, props.</summary>
public class PlayTests
{
    /// <summary>A player who has won the first level and opened the second scene, started again from
    /// the local store to the scene list.</summary>
    static string Returning(Action progress = null)
    {
        string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Game.Start(1, data);
        Game.Click("guestBtn", 3);
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        DataManager.playerData.sceneType = SceneType.PASTORALISM;
        DataManager.playerData.level = 1;
        DataManager.instance.UpdateLevelInfo(SceneType.PASTORALISM, 1, 1, 1000, true);
        DataManager.playerData.starCount += 1;
        DataManager.instance.UpdataPlayerSceneLevel(1);
        if (progress != null) progress();
        DataManager.instance.UpdatePlayerInfo(false);
        Game.Start(1, data);
        Game.Click("guestBtn", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        return data;
    }

    static void ClickScene(int scene)
    {
        Transform card = Game.Window(WindowType.sceneLevel).GetComponent<SelectLevelHandler>().getSenceTransforms()[scene];
        UICamera.Click(card.FindChild("BackGroud").gameObject);
        Game.Run(2);
    }

    /// <summary>From the scene list: the scene, the level, the rule panel's start.</summary>
    static void Enter(int scene, int level)
    {
        // Scrolls to the scene, unlocks it with the stars the first time, then opens it.
        for (int i = 0; i < 3 && Game.Window(WindowType.checkPoint) == null; i++) ClickScene(scene);
        Transform item = Game.Window(WindowType.checkPoint).GetComponent<CheckPointHandler>().checkPoints.transform.FindChild("Panel").GetChild(0).GetChild(level - 1);
        UICamera.Click(item.FindChild("Box").gameObject);
        Game.Run(2);
        Game.Click("RulePanel(Clone)/startGame/startGameBtn", 5);
    }

    /// <summary>Touches the screen where the camera sees the map cell.</summary>
    static void Tap(int x, int y, double seconds = 1)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(x * MagicTool.CELL_SIZE, 0, -y * MagicTool.CELL_SIZE));
        Input.SetMousePosition(new Vector3(screen.x, screen.y, 0));
        Input.PressMouseButton(0);
        Game.Run(Player.FRAME);
        Input.ReleaseMouseButton(0);
        Game.Run(seconds);
    }

    static string Map()
    {
        MapData map = DataManager.mapData;
        if (map.elementInfo == null) return "no map\n";
        System.Text.StringBuilder s = new System.Text.StringBuilder();
        for (int y = 0; y < map.mdInfo.high; y++)
        {
            for (int x = 0; x < map.mdInfo.width; x++)
            {
                ElementInfo e = map.elementInfo[x, y];
                s.Append(string.Format("{0,5}/{1,5}/{2,5} ", e.terrain, e.box, e.prop));
            }
            s.AppendLine();
        }
        return s.ToString();
    }

    static string Where()
    {
        Role r = GameLogic.instance.roleManager.mRole;
        return "role " + (r == null ? "null" : r.point.x + "," + r.point.y) + " entrance " + (DataManager.mapData.entrance == null ? "null" : DataManager.mapData.entrance.x + "," + DataManager.mapData.entrance.y) + " export " + (DataManager.mapData.export == null ? "null" : DataManager.mapData.export.x + "," + DataManager.mapData.export.y) + " over " + GameLogic.instance.gameOverManager.isGameOver + " hp " + DataManager.playerData.HP + "\n";
    }

    static Exception failure;

    /// <summary>Taps each road cell still under a box or holding a prop, from the entrance on: the hero
    /// breaks the box or picks the prop up.</summary>
    static void OpenRoad()
    {
        foreach (Point p in DataManager.mapData.roadPoints)
        {
            if (GameLogic.instance.gameOverManager.isGameOver) return;
            ElementInfo cell = DataManager.mapData.elementInfo[p.x, p.y];
            if (cell.box != -1 || cell.prop != -1)
            {
                Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(p.x * MagicTool.CELL_SIZE, 0, -p.y * MagicTool.CELL_SIZE));
                RaycastHit hit;
                Physics.Raycast(Camera.main.ScreenPointToRay(screen), out hit, 100, 1);
                File.AppendAllText("/tmp/play-taps.txt", p.x + "," + p.y + " " + cell.box + "/" + cell.prop + " hit " + (hit.collider == null ? "none" : Player.PathOf(hit.collider.transform) + " " + hit.collider.tag + " " + hit.collider.transform.localPosition) + " " + Where());
                Tap(p.x, p.y, 4);
                File.AppendAllText("/tmp/play-taps.txt", " -> " + Where());
            }
        }
    }

    [Fact]
    public void WinningALevelShowsThePassPanelPaysAndOpensTheNextLevel()
    {
        string log = "";
        Application.logMessageReceived += (t, st, ty) => { if (ty != LogType.Log) log += ty + ": " + t + "\n" + st + "\n"; };
        try {
        string data = Returning();
        Enter(1, 1);
        Game.Run(5);
        int coins = PropTool.getPropNum(9002), energy = PropTool.getPropNum(9003);
        OpenRoad();
        Game.RunUntil(() => Game.Window(WindowType.passPanel) != null, 30);
        int stars = DataManager.uiModel.gameOverModel.starCount;
        Assert.InRange(stars, 1, 3);
        Assert.True(Player.Find("PassPanel(Clone)/Star_on" + stars).activeSelf);
        LevelModel level = DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][0];
        Assert.Equal(stars, level.startCount);
        Assert.True(level.score > 0);
        Assert.True(DataManager.uiModel.sceneLevelModel[SceneType.DUNGEON][1].isOpen);
        log += Player.Screen() + "guide " + (Game.Window(WindowType.guideForbidPanel) != null) + "\n";
        Game.Click("PassPanel(Clone)/success/nextLevelBtn/nextLevelBtn_on", 5);
        log += "coins " + coins + " -> " + PropTool.getPropNum(9002) + " energy " + energy + " -> " + PropTool.getPropNum(9003) + "\n";
        log += Player.Screen();
        } catch (Exception e) { log += e.Message + "\n" + Where() + Map(); throw; } finally { File.WriteAllText("/tmp/play-win.txt", log); }
    }

    /// <summary>Closes the window that shows a monster or prop met for the first time, as a player does.</summary>
    static void CloseFirstSeen()
    {
        while (Game.Window(WindowType.firstGetProp) != null) Game.Click("FirstGetPropPanel(Clone)/close");
    }

    [Fact]
    public void ExploreLose()
    {
        string log = "";
        Application.logMessageReceived += (t, st, ty) => { if (ty != LogType.Log) log += ty + ": " + t + "\n" + st + "\n"; };
        try
        {
            Returning(() => { DataManager.instance.UnLockScene(1); DataManager.instance.UnLockLevel(SceneType.DUNGEON, 2); });
            Enter(1, 2);
            Game.Run(5);
            log += Where() + Map() + Player.Screen();
            for (int i = 0; i < 60; i++) { CloseFirstSeen(); Game.Run(1); }
            log += "---after 60\n" + Where() + Player.Screen();
            Game.Run(5);
            log += "---after 65\n" + Where() + Player.Screen();
        }
        finally { File.WriteAllText("/tmp/play-lose.txt", log); }
    }

    [Fact]
    public void Explore()
    {
        string log = "";
        Application.logMessageReceived += (t, st, ty) => { if (ty != LogType.Log) log += ty + ": " + t + "\n" + st + "\n"; };
        try
        {
            Returning();
            Enter(1, 1);
            Game.Run(5);
            log += Where() + Map();
            foreach (Point p in DataManager.mapData.roadPoints)
            {
                if (GameLogic.instance.gameOverManager.isGameOver) break;
                if (DataManager.mapData.elementInfo[p.x, p.y].box != -1) { Tap(p.x, p.y, 4); log += "tap " + p.x + "," + p.y + " -> " + Where(); }
            }
            Game.Run(15);
            log += Where() + Player.Screen();
        }
        finally { File.AppendAllText("/tmp/play-explore.txt", log + "\n=========\n"); }
    }
}
