using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Playing a level: win, lose, props.</summary>
public class PlayTests
{
    /// <summary>A player who has won the first level and opened the second scene, started again from
    /// the local store to the scene list.</summary>
    static string Returning()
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

    [Fact]
    public void Explore()
    {
        string log = "";
        Application.logMessageReceived += (t, st, ty) => { if (ty != LogType.Log) log += ty + ": " + t + "\n" + st + "\n"; };
        Returning();
        Enter(1, 1);
        Game.Run(5);
        log += Where() + Map();
        int[][] road = { new[]{7,6}, new[]{6,6}, new[]{5,6}, new[]{4,6}, new[]{3,6}, new[]{3,5}, new[]{3,4}, new[]{3,3}, new[]{3,2}, new[]{2,2}, new[]{1,2}, new[]{0,2} };
        foreach (int[] c in road)
        {
            Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(c[0] * MagicTool.CELL_SIZE, 0, -c[1] * MagicTool.CELL_SIZE));
            RaycastHit hit;
            Physics.Raycast(Camera.main.ScreenPointToRay(screen), out hit, 100, 1);
            log += "screen " + screen + " hit " + (hit.collider == null ? "none" : Player.PathOf(hit.collider.transform) + " " + hit.collider.transform.localPosition) + "\n";
            Tap(c[0], c[1], 3); log += "tap " + c[0] + "," + c[1] + " -> " + Where() + Map();
        }
        Game.Run(10);
        log += Where() + Player.Screen();
        File.WriteAllText("/tmp/play-explore.txt", log);
    }
}
