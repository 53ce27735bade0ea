using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GuideTests
{
    static void ClickGuide(double seconds = 3)
    {
        UICamera.Click(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject);
        Game.Run(seconds);
    }

    static void Tap(Point p, double seconds = 1)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(p.x * MagicTool.CELL_SIZE, 0, -p.y * MagicTool.CELL_SIZE));
        Input.SetMousePosition(new Vector3(screen.x, screen.y, 0));
        Input.PressMouseButton(0);
        Game.Run(Player.FRAME);
        Input.ReleaseMouseButton(0);
        Game.Run(seconds);
    }

    [Fact]
    public void Explore()
    {
        string log = "";
        Application.logMessageReceived += (t, st, ty) => { if (ty != LogType.Log) { log += ty + ": " + t + "\n" + st + "\n"; try { GameObject o; DataManager.allGoods.TryGetValue(MapTool.GetPTI(DataManager.mapData.roadPoints[3]), out o); log += "box3 now " + (o == null ? "null" : o.name) + "\n"; } catch (Exception e) { log += e.Message; } } };
        try {
        Game.Start();
        Game.Click("guestBtn", 3);
        log += "== intro\n" + Player.Screen();
        Game.Click("jumpBtn", 3);
        Game.Click("makegirlbuttongameObject", 5);
        Game.RunUntil(() => Game.Window(WindowType.sceneLevel) != null, 10);
        log += "== scenes\n" + Player.Screen();
        ClickGuide();
        log += "== levels\n" + Player.Screen();
        ClickGuide();
        log += "== rule\n" + Player.Screen();
        ClickGuide(6);
        log += "== level1\n" + Player.Screen() + "must " + PlayerSignManager.clickMust + "\n";
        log += State() + Map();
        { GameObject o = DataManager.allGoods[MapTool.GetPTI(DataManager.mapData.roadPoints[3])]; log += "box3 " + o + " goods=" + o.GetComponent<Goods>() + " comps=" + string.Join(",", o.GetComponents<Component>().Select(c => c.GetType().Name)) + "\n"; }
        Game.Run(4); log += State();
        ClickGuide(1); log += "clicked task\n" + State();
        Game.Run(1); log += State();
        Tap(new Point(4, 4), 0); log += "tapped\n" + State();
        for (int f = 0; f < 120; f++) { Game.Run(Player.FRAME); GameObject b; DataManager.allGoods.TryGetValue(MapTool.GetPTI(DataManager.mapData.roadPoints[3]), out b); if (b == null) { log += "gone at " + Time.time + State() + Map(); break; } }
        Game.Run(4); log += State();
        Tap(new Point(4, 4), 1); log += "tapped\n" + State();
        Game.Run(2); log += State();
        ClickGuide(1); log += "clicked prop\n" + State();
        Game.Run(1); log += State();
        Tap(new Point(0, 0), 1); log += "tapped wrong\n" + State();
        Tap(DataManager.mapData.roadPoints[3], 1); log += "tapped box\n" + State();
        for (int i = 0; i < 6; i++) { Game.Run(1); log += State(); }
        } catch (Exception e) { log += e + "\n"; }
        File.WriteAllText("/tmp/guide/explore.txt", log);
    }

    static string State()
    {
        string s = "-- t=" + Time.time + " must=" + (PlayerSignManager.clickMust == null ? "null" : PlayerSignManager.clickMust.x + "," + PlayerSignManager.clickMust.y);
        GameObject tips = Game.Window(WindowType.guideTips);
        if (tips != null) s += " tip=" + tips.GetComponent<GuideTipsHandler>().desc.text;
        GameObject finger = Game.Window(WindowType.finger);
        if (finger != null) s += " finger@" + finger.transform.localPosition;
        GameObject forbid = Game.Window(WindowType.guideForbidPanel);
        if (forbid != null) s += " forbid" + (GuideForbidPanelHandlerHasTarget() ? "+target" : "");
        if (GameLogic.instance != null && GameLogic.instance.roleManager != null && GameLogic.instance.roleManager.mRole != null) s += " role=" + GameLogic.instance.roleManager.mRole.point.x + "," + GameLogic.instance.roleManager.mRole.point.y;
        return s + "\n";
    }

    static string Map()
    {
        MapData map = DataManager.mapData;
        var s = new System.Text.StringBuilder("roads " + string.Join(" ", map.roadPoints.Select(p => p.x + "," + p.y)) + " entrance " + map.entrance.x + "," + map.entrance.y + "\n");
        for (int y = 0; y < map.mdInfo.high; y++)
        {
            for (int x = 0; x < map.mdInfo.width; x++)
            {
                ElementInfo e = map.elementInfo[x, y];
                GameObject o;
                DataManager.allGoods.TryGetValue(MapTool.GetPTI(new Point(x, y)), out o);
                s.Append(string.Format("{0,4}/{1,4}/{2,4}:{3,-12}", e.terrain, e.box, e.prop, o == null ? "-" : o.name));
            }
            s.AppendLine();
        }
        return s.ToString();
    }

    static bool GuideForbidPanelHandlerHasTarget()
    {
        return UIEventListener.Get(Game.Window(WindowType.guideForbidPanel).transform.FindChild("SelectedFrame").gameObject).onClick != null;
    }
}
