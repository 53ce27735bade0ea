/*
 * A dark-cloud organ placed just above its cell. When attacked, it stops its child particle
 * systems from looping, removes its BoxCollider, waits 15 seconds and destroys itself.
 * CreatEffects spawns cloud objects one by one on the cells around a point; each is parented to
 * the cloud and kept in effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DarkClouds : Organ
{

    List<GameObject> effects = new List<GameObject>();
    /// <summary>
    /// width is both the neighbourhood size passed to MapTool and the base of the centre index.
    /// creatTime is the delay before each spawn.
    /// </summary>
    int width = 3;
    float creatTime = 0.2f;
    public DarkClouds()
    {

    }

    public override void Join(Point point, BornWay bornWay)
    {
        ChangePosition(point);
        this.bornWay = bornWay;
    }

    public override void ChangePosition(Point point)
    {
        this.gameObject.transform.localPosition = MagicTool.GetPositionFromPoint(point, 0.2f);
        this.point = point;
    }

    public override void PlayPickUp()
    {

    }

    IEnumerator CreatEffects(Point p)
    {
        List<Point> arroundPoints = MapTool.GetAroundPointPoints(p, width);
        // With width 3 this is 9/2 = 4 by integer division, so spawning starts at index 5, wraps
        // after the last index, and ends with index 3, leaving out index 4.
        int startIndex = width * width / 2;
        for (int i = startIndex + 1; i < arroundPoints.Count;)
        {
            if (i == startIndex)
            {
                break;
            }
            // The index wraps to 0 after the last one is spawned, so the loop ends once the index
            // comes back round to the centre.
            yield return new WaitForSeconds(creatTime);
            CreatEffect(arroundPoints[i]);
            i++;
            if (i == arroundPoints.Count)
            {
                i = 0;
            }
        }
    }

    void CreatEffect(Point p)
    {
        GameObject effect = GameObjectTool.CreatGameObject(AllNeedCreatType.ORGAN_DARKCLOUDS);
        effect.transform.parent = this.transform;
        GameObjectTool.SetGameObjectPosition(effect, p);
        effects.Add(effect);

    }

    public override void PlayAttacked()
    {
        StartCoroutine(IAttacked());
    }

    IEnumerator IAttacked()
    {
        // The particles stop looping rather than being destroyed, so those already playing can run
        // out before the cloud is destroyed 15 seconds later.
        HidePatical(this.gameObject);
        yield return new WaitForSeconds(15);
        ClearEffect();
        StopAllCoroutines();
        PlayDestory();
    }

    void HidePatical(GameObject o)
    {
        for (int i = 0; i < o.transform.childCount; i++)
        {
            ParticleSystem ps = o.transform.GetChild(i).GetComponent<ParticleSystem>();
            if (ps != null)
            {
                ps.loop = false;
            }
            // This check sits inside the child loop, so the collider is removed on the first pass;
            // an object with no children keeps its collider.
            if (o.GetComponent<BoxCollider>() != null)
            {
                GameObject.Destroy(o.GetComponent<BoxCollider>());
            }
        }
    }


    void ClearEffect()
    {
    }
}
