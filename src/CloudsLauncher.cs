/*
 * Drives a monster that spits clouds onto the nearest tile without one. Join takes one of two
 * paths. For an explosion birth it goes straight to the flash-and-destroy sequence that
 * PlayAttacked also uses; otherwise Init reads the firing interval and the firing loop starts. On
 * each tick FireClouds calls CheckFirePoint to fill firePoint, plays the launch animation, then
 * calls CreatEffect. CreatEffect registers the cloud in the static GoodsManager.allClouds, the
 * same registry CheckFirePoint reads to skip tiles that already have a cloud.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


//云雾发射器
public class CloudsLauncher : Monster
{
    private Point firePoint = null;
    private float fireSpaceTime = 5;
    private int checkDis = 1;

    public override void Join(Point point, BornWay bornWay)
    {
        base.Join(point, bornWay);
        if (bornWay == BornWay.explode)
        {
            StartCoroutine(IAttacked());
        }
        else
        {
             Init();
             StartCoroutine(FireClouds());  
        }
    }

    private void Init()
    {
        string str = MapTool.GetMapPointElement(this.point).propProperty;
        if (str!=null && str.Length >= 2)
        {
            // The first two characters are read as tenths of a second, so a property starting with
            // 35 gives 3.5 seconds. int.Parse throws if those two characters are not an integer.
            fireSpaceTime = int.Parse(str.Substring(0, 2)) * 0.1f;          
        }
        else
        {
            fireSpaceTime = DataManager.goodsProperty.cloudsLauncherSpaceTime * 0.1f;
        }
    }

    public override void PlayAttacked()
    {
        StartCoroutine(IAttacked());
    }

    private IEnumerator IAttacked()
    {
        yield return StartCoroutine(PlayFlashAnimation(this.transform.FindChild("ClondLauncher 1").gameObject, 4, 0.15f, 1.0f));
        MapTool.UpdateMapInfo(point);
        Destroy(this.gameObject);
    }

    private IEnumerator FireClouds()
    {
        while (true)     //每隔设定时间进行一次检测，并创建云雾
        {
            // The wait comes first, so the first cloud appears only after one full interval. While
            // the game is stopped, a tick is skipped rather than queued.
            yield return new WaitForSeconds(fireSpaceTime);
            if (!GameLogic.instance.isStop)
            {
                CheckFirePoint();
                if (firePoint != null)
                {
                    // Waiting for the returned animation length makes the cloud appear as the
                    // launch animation ends. firePoint is reset afterwards so the next tick
                    // searches again.
                    float t = ShowAniamtion(this.gameObject, GoodsActionType.Stand01, false);
                    yield return new WaitForSeconds(t);
                    CreatEffect(firePoint);
                    firePoint = null;
                }
            }

        
        }
    }

    public override void PlayDestory()
    {
        // Stops the firing loop so no cloud is created after the launcher is gone.
        StopAllCoroutines();
        base.PlayDestory();
    }

    private void CreatEffect(Point p)
    {
        SoundManager3D.PlaySound(this.gameObject, AudioType.云雾发射器吐云音效, false, 1.0f);

        // A tile that gains a cloud while the launch animation plays keeps its first cloud; no
        // new object is created for it.
        if (GoodsManager.allClouds.ContainsKey(MapTool.GetPTI(p)))
        {
            return;
        }
        GameObject g = GameObjectTool.CreatGameObject(AllNeedCreatType.EFFECT_CLOUDS);
        g.transform.parent = GameLogic.instance.parentEffect;
        GameObjectTool.SetGameObjectPosition(g, p, 0.02f);
        if (!GoodsManager.allClouds.ContainsKey(MapTool.GetPTI(p)))
        {
            GoodsManager.allClouds.Add(MapTool.GetPTI(p), g); 
        }
    }

    private void CheckFirePoint()
    {
        // Searches outward ring by ring from distance 1 and takes the first tile without a cloud.
        // Past max(width, high) it gives up and leaves firePoint null; on a 5x8 map, for example,
        // it stops after ring 8.
        checkDis = 1;
        while (firePoint == null)
        {
            List<Point> ps = MapTool.GetPointsFixDistance(point, checkDis);
            if (ps.Count > 0)
            {
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!GoodsManager.allClouds.ContainsKey(MapTool.GetPTI(ps[i])))
                    {
                        firePoint = new Point(ps[i].x, ps[i].y);
                        return;
                    }
                }
            }
            checkDis++;
            if (checkDis > Mathf.Max(DataManager.mapData.mdInfo.width, DataManager.mapData.mdInfo.high))
            {
                return;
            }
        }
    }
}
