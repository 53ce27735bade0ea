/*
 * A pet that follows the main role around the tile map. ChangePosition is the entry point: it
 * caches the role, places the pet one tile beside it, connects MoveTool's end callback and starts
 * the CheckMove polling loop. Every 1.5 seconds the loop asks CheckCanMove whether the pet has
 * fallen behind and, if so, walks it toward the role. MoveEnd then turns the pet to match the role
 * and returns it to stand animations. The isMove flag is shared by the polling loop and the click
 * handler, so a click only plays its animation while the pet is standing still.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;
//宠物
using System.Collections.Generic;

public class Pet : Goods{

    /// <summary>
    /// Seconds between CheckMove polls, so the pet reacts to the role with up to this much delay.
    /// </summary>
    private const float responseTime = 1.5f;
    private const float HAPPY_TIME = 10f;
    private MoveTool moveTool;
    private Role mainRole;
    private bool isMove = false;
    /// <summary>
    /// How many ShowRandomStandAni calls occur between sound plays. It starts at 3, and after each
    /// sound it is re-rolled with MagicTool.GetRandomNumber(5, 15).
    /// </summary>
    private int voisNum = 3;
    private int playRandomNum = 0;
    /// <summary>
    /// Until the first walk finishes, sharing the role's tile does not trigger a move. This matters
    /// because SetBornPosition records the role's own tile as the pet's point.
    /// </summary>
    private bool isFirstMoveDone = false;

    public override void ChangePosition(Point point)
    {
        base.ChangePosition(point);
        ShowShadow(0.0265f);
        // The role must be cached before SetBornPosition and CheckMove read mainRole.point.
        mainRole = GameLogic.instance.roleManager.mRole;
        // Clears any CheckMove loop left from an earlier ChangePosition call, so only the loop
        // started below keeps polling.
        base.StopAllCoroutines();
        SetBornPosition();
        moveTool = TAnimationTool.CheckComponent<MoveTool>(gameObject) as MoveTool;
        moveTool.callMoveEnd = MoveEnd;
        moveTool.clockAixY = true;
        ShowRandomStandAni();
        StartCoroutine(CheckMove());
    }

    public override void ShowShadow(float scale = 0.04f)
    {
        base.ShowShadow(scale);

        // On rigs that have a Bip001 bone, the shadow is reparented under its footsteps child so
        // it moves with the animated feet.
        if(gameObject.transform.FindChild("Bip001")!=null)
        {
            shadow.transform.parent = gameObject.transform.FindChild("Bip001").FindChild("Bip001 Footsteps");
        }
        if(goodsType == GoodsType.PET_RABBIT)
        {
            shadow.transform.localPosition = new Vector3(0,-0.47f,0);
        }
    }

    void OnMouseDown()
    {
        if (!isMove)
        {
            StartCoroutine(IHapply());
        }
    }
    IEnumerator IHapply()
    {
        // Stand04 plays once, and the coroutine waits the returned duration before going back to
        // the looping stand animations.
        float time = ShowAniamtion(gameObject, MagicTool.ParseToEnum<GoodsActionType>("Stand0" + 4), false, 1);
        yield return new WaitForSeconds(time);
        ShowRandomStandAni();
    }
    
    /// <summary>
    /// Draws the pet one tile from the role, on the side chosen by the role's facing, but stores
    /// the role's own tile as the logical point. Example: the role is at (5,5) with yaw 100, which
    /// gives angle 90, so the pet is drawn at (4,5) and its point is (5,5).
    /// </summary>
    void SetBornPosition()
    {
        int angle = GetFollowAngle();
        point = GetDirAfterPoint(mainRole.point, angle);
        transform.localPosition = MagicTool.GetPositionFromPoint(point, GetY());
        point = new Point(mainRole.point.x, mainRole.point.y);
    }

    int GetFollowAngle()
    {
        // As a side effect, this copies the role's rotation onto the pet.
        transform.localEulerAngles = GetFollowTransform().localEulerAngles;
        int angle = (int)transform.localEulerAngles.y;
        angle = GetDirAngle(angle);
        return angle;
    }
        
    /// <summary>
    /// Only "fly" starts FlyAnimation. "false" returns early, and any other value does nothing.
    /// </summary>
    void Move(JsonData programs)
    {
        if (programs["isMove"].Equals("false"))
        {
            return;
        }
        if (programs["isMove"].Equals("fly"))
        {
            StartCoroutine(FlyAnimation());
            return;
        }
    }

    IEnumerator CheckMove()
    {
        while (!GameLogic.instance.gameOverManager.isGameOver)
        {
            if (!isMove && CheckCanMove())
            {
                isMove = true;
                ShowAniamtion(gameObject, GoodsActionType.Move, true, 1);
                // The target tile comes from MapTool around the role's tile, and the pet walks at
                // 2 below the role's speed.
                moveTool.PlayMove(MapTool.GetPointUDLRCanMove(moveTool, mainRole.point, DataManager.walkAbleFlags), mainRole.speed-2, DataManager.walkAbleFlags, false);
            }
            yield return new WaitForSeconds(responseTime);
        }
 
    }

    /// <summary>
    /// The pet stays put at distance exactly 1. It moves at distance 2 or more, or at 0 once the
    /// first walk is done, so it steps off the role's tile.
    /// </summary>
    bool CheckCanMove()
    {
        if (MapTool.Get2PointDistance(mainRole.point, point)>1)
        {
            return true;
        }
        if(MapTool.Get2PointDistance(mainRole.point, point)==0 && isFirstMoveDone)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// This is the MoveTool end callback. Clearing isMove here lets the next poll start another
    /// walk.
    /// </summary>
    void MoveEnd()
    {
        transform.localEulerAngles = GetFollowTransform().localEulerAngles;
        ShowRandomStandAni();
        isMove = false;
        isFirstMoveDone = true;
    }

    /// <summary>
    /// Counts calls. On the voisNum-th call it plays the sound, re-rolls the threshold and loops
    /// Stand04. Otherwise Random.Range(1, 4) excludes 4, so one of Stand01 to Stand03 loops.
    /// </summary>
    void ShowRandomStandAni()
    {
        playRandomNum++;
        if (playRandomNum == voisNum)
        {
            PlaySound();
            playRandomNum = 0;
            voisNum = MagicTool.GetRandomNumber(5, 15);
            PlaySound();
            ShowAniamtion(gameObject, MagicTool.ParseToEnum<GoodsActionType>("Stand0" + 4), true, 1);
            return;
        }
        int action = UnityEngine.Random.Range(1, 4);
        ShowAniamtion(gameObject, MagicTool.ParseToEnum<GoodsActionType>("Stand0" + action), true, 1f);
    }

    void PlaySound()
    {
        switch (goodsType)
        {
            case GoodsType.PET_DOG:
                SoundManager.PlayOneShotSound(AudioType.小狗, 1f);
                break;
            case GoodsType.PET_PIG:
                SoundManager.PlayOneShotSound(AudioType.猪, 1f);
                break;
            case GoodsType.PET_RABBIT:
                SoundManager.PlayOneShotSound(AudioType.兔子, 1f);
                break;
            case GoodsType.PET_SQUIRREL:
                SoundManager.PlayOneShotSound(AudioType.狐狸, 1f);
                break;
        }
    }

    Transform GetFollowTransform()
    {
        return GameLogic.instance.roleManager.mainRole.transform;
    }

    /// <summary>
    /// Moves one tile per snapped angle: 90 gives x-1, 270 gives x+1, 0 gives y+1 and 180 gives
    /// y-1. Any other angle returns an unchanged copy.
    /// </summary>
    Point GetDirAfterPoint(Point point, int angle)
    {
        Point newPoint = new Point(point.x, point.y);
        switch (angle)
        {
            case 90:
                newPoint.x--;
                break;
            case 270:
                newPoint.x++;
                break;
            case 0:
                newPoint.y++;
                break;
            case 180:
                newPoint.y--;
                break;
        }
        return newPoint;
    }
    /// <summary>
    /// Rabbits are lifted 0.5 above the tile; every other pet sits at 0.
    /// </summary>
    float GetY()
    {
        if (goodsType == GoodsType.PET_RABBIT)
        {
            return 0.5f;
        }
        return 0;
    }
    /// <summary>
    /// Snaps a yaw into 45-degree slices using integer division. Yaws 45 to 134 give 90, 135 to 224
    /// give 180, 225 to 314 give 270, and 0 to 44 or 315 and above give 0. Example: 200 / 45 = 4,
    /// which gives 180.
    /// </summary>
    int GetDirAngle(int angle)
    {
        int state = angle / 45;
        int newAngle = 0;
        if (state >= 1 && state <= 2)
        {
            newAngle = 90;
        }
        else if (state > 2 && state <= 4)
        {
            newAngle = 180;
        }
        else if (state > 4 && state <= 6)
        {
            newAngle = 270;
        }
        else
        {
            newAngle = 0;
        }
        return newAngle;
    }

    /// <summary>
    /// Plays the shader color animation with isClock true, re-places the pet beside the role, then
    /// plays it again with isClock false. The relocation therefore happens between the two plays.
    /// </summary>
    IEnumerator FlyAnimation()
    {
        ShaderColorAnimation sca = GetComponent<ShaderColorAnimation>();
        sca.duration = 0.2f;
        sca.isClock = true;
        yield return StartCoroutine(sca.YieldPlay());
        SetBornPosition();
        sca.isClock = false;
        yield return StartCoroutine(sca.YieldPlay());
    }

}
