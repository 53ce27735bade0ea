/*
 * Spawns short-lived particle effects at map points through a scene-wide singleton set in Awake.
 * Each Show method creates its effect with CreatParticalEffect. That method parents the effect
 * under the shared effect node, places it at the tile and sets its height by type. Most Show
 * methods then wait a fixed time and destroy the effect; ShowClick schedules no destroy.
 */
using UnityEngine;
using System.Collections;

public class GameEffect : MonoBehaviour 
{
    public static GameEffect instance;

    void Awake()
    {
        instance = this;
    }
       #region 扔炸弹
    public void ShowThrowBomb(Point p = null)
    {
        // The caller gets no handle; the effect is destroyed after five seconds.
        StartCoroutine(ThrowBomb(p));
    }

    IEnumerator ThrowBomb(Point p = null)
    {
        GameObject go = CreatParticalEffect(AllNeedCreatType.EFFECT_THROWBOMB, transform, p);
        yield return new WaitForSeconds(5.0f);
        Destroy(go);
    }
    #endregion
    #region 出生粒子爆炸效果
    /// <summary>
    /// Callers run this as a coroutine; the effect lives three seconds.
    /// </summary>
    public IEnumerator ShowRoleBorn(Point p)
    {
        GameObject go = CreatParticalEffect(AllNeedCreatType.EFFECT_BORNROLE, transform, p);
        yield return new WaitForSeconds(3.0f);
        Destroy(go);
    }
    #endregion
    #region 点击火花
    public void ShowClick(Point p)
    {
        CreatParticalEffect(AllNeedCreatType.EFFECT_CLICK, transform, p);
    }
    #endregion
    #region 沙漏出现
    public IEnumerator ShowSightGlass(Point p)
    {
        GameObject go = CreatParticalEffect(AllNeedCreatType.EFFECT_SIGHTGLASS, transform, p);
        yield return new WaitForSeconds(4.0f);
        Destroy(go);
    }
    #endregion
    #region 水波纹
    public IEnumerator ShowWoterWawe(Point p)
    {
        GameObject go = CreatParticalEffect(AllNeedCreatType.EFFECT_WATERWAVE,transform, p);
        yield return new WaitForSeconds(4.0f);

        Destroy(go);
    }
    #endregion
    #region 重生效果
    public IEnumerator ShowRoleReborn(Point p)
    {
        GameObject go = CreatParticalEffect(AllNeedCreatType.EFFECT_REBORN, transform, p);
        yield return new WaitForSeconds(4.0f);

        Destroy(go);
    }
    #endregion
    #region 通用
    public GameObject CreatParticalEffect(AllNeedCreatType type, Transform parent, Point p)
    {
        GameObject  go = GameObjectTool.CreatGameObject(type);
        go.transform.parent = GameLogic.instance.parentEffect;
        // The height from the point conversion is overwritten next by ChangePosition.
        go.transform.localPosition=MagicTool.GetPositionFromPoint(p,0);
        ChangePosition(go, type);
        return go;
    }

    void ChangePosition(GameObject g,AllNeedCreatType type)
    {
        Vector3 v0 = g.transform.localPosition;
        // Box explosions are raised to 0.4 and water ripples lowered to -0.1. Every other type
        // sits at 0.03; x and z keep the tile position.
        switch (type)
        {
            case AllNeedCreatType.EFFECT_BOXEXPLODE:
                v0.y = 0.4f;
                break;
            case AllNeedCreatType.EFFECT_WATERWAVE:
                v0.y = -0.1f;
                break;
            default:
                v0.y = 0.03f;
                break;

        }
        g.transform.localPosition = v0;
    }
    #endregion
}
