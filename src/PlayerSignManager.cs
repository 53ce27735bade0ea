/*
 * Runs the scripted tutorial for levels 1 to 9 of scene 0. Init locks every UI button and sets
 * clickMust, and Join starts one coroutine per level; each coroutine is a loop over numbered steps
 * that ends when step becomes -1. Steps show guide tips and highlight screen regions through
 * GameLogic.instance.signClipManager. They also spawn marker objects into roads, then block until
 * either a left mouse release (clickDone, set in Update) or a "sign_step_done" message (stepDone)
 * arrives. Every Broadcase helper and BroadcastFigerClickPoint resets stepDone before a wait, so a
 * wait only ends on a message that arrives after its prompt.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class PlayerSignManager : MonoBehaviour
{
    /// <summary>
    /// Highest level Init prepares; levels above it are left untouched by Init.
    /// </summary>
    private const int SIGN_LEVEL = 9;
    /// <summary>
    /// Highest level IsSignLevel reports as a tutorial level.
    /// </summary>
    private const int SIGN_LEVEL_MATERIAL = 5;

    /// <summary>
    /// Assigned in Awake, so it holds whichever instance woke last.
    /// </summary>
    public static PlayerSignManager instance;
	/// <summary>
	/// Copied from the needLong argument of the most recent BroadcastFigerClickPoint call.
	/// </summary>
	public static bool needLongClick = false;

    /// <summary>
    /// Set to a target cell by BroadcastFigerClickPoint, to (-1,-1) by Init and between targets,
    /// and to null when a flow finishes or no flow applies.
    /// </summary>
    public static Point clickMust = null;

    /// <summary>
    /// Every object WithSortCreatObject creates, in creation order; flows index into it by that
    /// order, so roads[n] is the n-th object created since the last Clear. Adding or reordering
    /// creations shifts those indexes.
    /// </summary>
    private List<GameObject> roads = new List<GameObject>();

    /// <summary>
    /// Set only by the sign_step_done message and cleared by each prompt helper;
    /// YieldWaittingUIStepDone polls it.
    /// </summary>
    private bool stepDone = false;
	/// <summary>
	/// Read by the delayed reminder in YieldWaittingPlayerLongClick to decide whether the reminder
	/// is still needed.
	/// </summary>
	private bool hasDoneThisStep = false;
    private bool clickDone = false;
    /// <summary>
    /// Current step of the running flow. -1 ends the loop and stops Update from recording clicks;
    /// it starts at 0, so clicks are recorded before any Join too.
    /// </summary>
    private int step;

	void Awake() { 
        instance = this;
        // The listener stays registered for the object's life, so the message sets stepDone at any
        // time; it only matters while a wait is polling.
        HMessage.AddListenMessage("sign_step_done", SignStepDone);
	}

    /// <summary>
    /// Scene 0 only. Levels 1 to 5 always start their flow. Levels 6 to 9 return early once the
    /// PASTORALISM model at index level-1 has a startCount above zero; for example, level 7 reads
    /// index 6. Any other level, including 0, just clears clickMust. A second call while a flow
    /// runs would share step, the flags and roads with it.
    /// </summary>
    public void Join(int scene, int level = 0)
    {
        if (scene != 0)
        {
            clickMust = null;
            return;
        }

        switch (level)
        {			
            case 1:
                step = 1;
                StartCoroutine(ShowStepLevel1());
                break;

            case 2:
                step = 1;
                StartCoroutine(ShowStepLevel2());
                break;
            case 3:
                step = 1;
                StartCoroutine(ShowStepLevel3());
                break;
            case 4:
                step = 1;
                StartCoroutine(ShowStepLevel4());
                break;

            case 5:
                step = 1;
                StartCoroutine(ShowStepLevel5());
                break;

            case 6:
                if(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][5].startCount > 0)
                    return;                    

                step = 1;
                StartCoroutine(ShowStepLevel6());
                break;

            case 7:
                if(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][6].startCount > 0)
                    return;                

                step = 1;
                StartCoroutine(ShowStepLevel7());
                break;

            case 8:
                if(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][7].startCount > 0)
                    return;
                 
                step = 1;
                StartCoroutine(ShowStepLevel8());
                break;

            case 9:
                if(DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][8].startCount > 0)
                    return;                    
                
                step = 1;
                StartCoroutine(ShowStepLevel9());
                break;
            default:
                clickMust = null;
                break;
        }
    }

    /// <summary>
    /// True for scene 0 with any level up to 5, including 0 and negative values; false for every
    /// other scene and for levels 6 and above, even though Join runs flows up to level 9.
    /// </summary>
    public bool IsSignLevel(int scene, int level = 0)
    {
        if (scene != 0)
        {
            return false;
        }

        if (level <= SIGN_LEVEL_MATERIAL)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// For scene 0 and levels up to 9, this sets clickMust to (-1,-1), forbids every button and
    /// empties roads. For levels 6 to 9, the same startCount check as Join skips all of it. Other
    /// scenes and higher levels are ignored.
    /// </summary>
    public void Init(int scene, int level = 0)
    {
        if (scene != 0)
        {
            return;
        }        

        if (level <= SIGN_LEVEL)
        {
            // Index level-1 matches Join: level 6 checks index 5.
            if (level >= 6 && DataManager.uiModel.sceneLevelModel[SceneType.PASTORALISM][level - 1].startCount > 0)
                return;            

            clickMust = new Point(-1, -1);
            UITool.forbidEveryBtn();            
            roads.Clear();
        }
    }

    IEnumerator ShowStepLevel1()
    { 
        while(step != -1)
        {
            switch(step)
            { 
                case 1:
                    // Character movement stays off until roads are about to spawn in step 2.
                    GameLogic.instance.roleManager.cRole.role2MoveReady = false;
					yield return new WaitForSeconds(3F);
                    // Both this popup and the task prompt reset stepDone, so only a later message
                    // ends the wait.
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS1_1"), -1, -1);

                    yield return new WaitForSeconds(0.3F);
                    BroadcaseUIClickTask();

                    yield return StartCoroutine(YieldWaittingUIStepDone());                    
                    step = 2;
                    break;

                case 2:
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS1_2"), -1, -1);
                    GameLogic.instance.signClipManager.ShowClipAll();

					// Any left mouse release anywhere continues.
					yield return StartCoroutine(YieldWaittingClickDone());					
                    GameLogic.instance.signClipManager.HideClip();
                    UITool.hideGuideTips();					

                    // Three roads are created first and the box at point 3 fourth, so roads[0..2]
                    // are roads and roads[3] is the box marker.
                    Point[] points = {DataManager.mapData.roadPoints[0], DataManager.mapData.roadPoints[1], DataManager.mapData.roadPoints[2]};						
					GameLogic.instance.roleManager.cRole.role2MoveReady = true;

					yield return new WaitForSeconds(0.5F);
                    yield return StartCoroutine(WithSortCreatObject(points, AllNeedCreatType.SIGN_ROAD));
                    // isUp raises the box marker to 0.42 instead of 0.02, and the 0.4 s delay runs
                    // after it is placed.
                    yield return StartCoroutine(WithSortCreatObject(new Point[] { DataManager.mapData.roadPoints[3] }, AllNeedCreatType.SIGN_BOX, 0.4F, true));

                    GameLogic.instance.signClipManager.ShowClipAll();
                    yield return new WaitForSeconds(0.3F);
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS1_3"), -1, -1);

					yield return StartCoroutine(YieldWaittingClickDone());                    
                    step = 3;
                    break;

                case 3:
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS1_4"), -1, -1);                    
                    GameLogic.instance.signClipManager.HideClip();

                    BroadcaseUIUseProp(GoodsType.PROP_SPEAR);
                    yield return StartCoroutine(YieldWaittingUIStepDone());                    

					GameLogic.instance.signClipManager.ShowClickBox1_1Clip(0.5F);

					step = 4;
                    break;

                case 4:
                    BroadcastFigerClickPoint(DataManager.mapData.roadPoints[3], false, true);
                    yield return StartCoroutine(YieldWaittingUIStepDone());
                    // roads[3] is the box marker created at roadPoints[3] in step 2.
                    roads[3].SetActive(false);
					GameLogic.instance.signClipManager.HideClip();
					UITool.hideFinger();
					UITool.hideGuideTips();
					step = 5;
                    break;

				case 5:
                    yield return new WaitForSeconds(3F);

			        // These append after the four earlier objects; all are dropped by the Clear
			        // below.
			        yield return StartCoroutine(WithSortCreatObject(new Point[] {
			          DataManager.mapData.roadPoints[3], DataManager.mapData.roadPoints[4], 
			            DataManager.mapData.roadPoints[5], DataManager.mapData.roadPoints[6]}, AllNeedCreatType.SIGN_ROAD));

                    step = -1;
                    // Finishing resets clickMust, releases the buttons forbidden in Init and
                    // empties roads; the loop exits after the end-of-frame yield below.
                    clickMust = null;

                    UITool.releaseForbidedBtn();
                    roads.Clear();
                    break;
            }

            // One frame passes between steps.
            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel2()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
					yield return new WaitForSeconds(2F);
					GameLogic.instance.signClipManager.ShowClipAll();                    

					yield return new WaitForSeconds(0.3F);
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_1"), -1, 1);

					// A 0.01 s delay still yields after each object, so the seven roads appear one
					// by one; a delay of 0 creates all of them in the same frame.
					Point[] points = {new Point(1, 3), new Point(2, 3), new Point(1, 4), new Point(3, 4), new Point(1, 5), new Point(2, 5), new Point(3, 5)};
					yield return StartCoroutine(WithSortCreatObject(points, AllNeedCreatType.SIGN_ROAD, 0.01F));
					// Seven roads come first, so this raised road at (3,3) is roads[7].
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 3) }, AllNeedCreatType.SIGN_ROAD, 0F, true));
     
					yield return StartCoroutine(YieldWaittingClickDone());          
          			step = 2;
                    break;

                case 2:
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_2"), -1, 1);
					GameLogic.instance.signClipManager.ShowNumber1Clip();
					// Hides the raised (3,3) road before a box marker is created on the same cell.
					roads[7].SetActive(false);
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 3) }, AllNeedCreatType.SIGN_BOX, 0F, true));
					yield return StartCoroutine(YieldWaittingClickDone());
					step = 3;
                    break;

                case 3:
                    GameLogic.instance.signClipManager.ShowPickUpSpearClip();
                    BroadcastFigerClickPoint(new Point(2, 5));

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_3"), -1, 1);
					yield return StartCoroutine(YieldWaittingUIStepDone());
                    UITool.hideFinger();

					yield return new WaitForSeconds(2F);
					step = 4;
                    break;

                case 4:
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_4"), -1, 1);
					GameLogic.instance.signClipManager.HideClip();

					BroadcaseUIUseProp(GoodsType.PROP_SPEAR);
					yield return StartCoroutine(YieldWaittingUIStepDone());

					GameLogic.instance.signClipManager.ShowClickBoxClip(0.5F);

                    BroadcastFigerClickPoint(new Point(3, 3), false, true);
                    yield return StartCoroutine(YieldWaittingUIStepDone());
                    HideCreatTip();

					GameLogic.instance.signClipManager.HideClip();
					UITool.hideFinger();

					yield return new WaitForSeconds(2F);
					step = 5;
                    break;

                case 5:
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_5"), -1, 1);

					Point[] points5 = { new Point(1, 1), new Point(1, 2), new Point(3, 2), new Point(1, 3), new Point(2, 3), new Point(3, 3) };
					// roads is not cleared after step 1, so these append after index 8;
					// HideCreatTip later hides every object created in this flow.
					yield return StartCoroutine(WithSortCreatObject(points5, AllNeedCreatType.SIGN_ROAD, 0F));
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(2, 1), new Point(3, 1) }, AllNeedCreatType.SIGN_BOX, 0F, true));
					yield return StartCoroutine(YieldWaittingClickDone());  

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_6"), -1, 1);
					BroadcastFigerClickPoint(new Point(4, 2));

					yield return StartCoroutine(YieldWaittingUIStepDone());
					// BroadcastFigerClickPoint left clickMust on (4,2); once that click reports
					// done, it goes back to (-1,-1) until the next target.
					clickMust = new Point(-1, -1);
					UITool.hideFinger();     
					yield return new WaitForSeconds(2.5F);        

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS2_7"), -1, 1);
					BroadcaseUIUseProp(GoodsType.PROP_SPEAR);
					yield return StartCoroutine(YieldWaittingUIStepDone());

					BroadcastFigerClickPoint(new Point(3, 1), false, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());
					HideCreatTip();

					UITool.hideFinger();
					UITool.hideGuideTips();

					yield return new WaitForSeconds(2F);
					// Same finishing sequence as level 1.
					clickMust = null;
					UITool.releaseForbidedBtn();
					roads.Clear();
					step = -1;
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel3()
    {

        while (step != -1)
        {
            switch (step)
            {
                case 1:
					yield return new WaitForSeconds(2F);

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_1"));					
					// Seven roads first, then the box at (4,2) as roads[7].
					Point[] points = {new Point(4, 0), new Point(5, 0), new Point(6, 0), new Point(4, 1), 
										new Point(6, 1), new Point(5, 2), new Point(6, 2)};
					yield return StartCoroutine(WithSortCreatObject(points, AllNeedCreatType.SIGN_ROAD, 0F));
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(4, 2) }, AllNeedCreatType.SIGN_BOX, 0F, true));

					BroadcastFigerClickPoint(new Point(5, 0));
					yield return StartCoroutine(YieldWaittingUIStepDone());
					UITool.hideFinger();
					clickMust = new Point(-1, -1);
					step = 2;
                    break;

                case 2:
					yield return new WaitForSeconds(2F);
					BroadcaseUIUseProp(GoodsType.PROP_SPEAR);
					yield return StartCoroutine(YieldWaittingUIStepDone());

					BroadcastFigerClickPoint(new Point(4, 2), false, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());
					HideCreatTip();
					UITool.hideFinger();

					yield return new WaitForSeconds(1F);

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_2"));					
					Point[] points2 = { new Point(3, 0), new Point(4, 0), new Point(5, 0), new Point(3, 1),
										new Point(5, 1), new Point(4, 2), new Point(5, 2)};
					yield return StartCoroutine(WithSortCreatObject(points2, AllNeedCreatType.SIGN_ROAD, 0F));
					// isMark false: the box marker is placed without playing Marked on the goods
					// at (3,2).
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 2) }, AllNeedCreatType.SIGN_BOX, 0F, true, false));

                    yield return StartCoroutine(YieldWaittingClickDone());
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_3"));
					BroadcastFigerClickPoint(new Point(3, 2), true, true);

					// The reminder coroutine runs alongside the wait. If the step is not done
					// within 8 s, it shows TIPS3_3_1 at (0,1); if it is done at, say, 5 s, the
					// flag is already true at 8 s and nothing is shown.
					hasDoneThisStep = false;
					StartCoroutine(YieldWaittingPlayerLongClick(8F, LanguageResources.get("NEW_GUIDE_TIPS3_3_1"), 0, 1));

					yield return StartCoroutine(YieldWaittingUIStepDone());
					// Must be set right after the wait so a pending reminder stays silent.
					hasDoneThisStep = true;

					clickMust = new Point(-1, -1);
					HideCreatTip();
					UITool.hideFinger();
					step = 3;
                    break;

                case 3:
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_4"));					
					Point[] points3 = {new Point(4, 3), new Point(5, 3), new Point(6, 3), new Point(6, 4)};

					yield return StartCoroutine(WithSortCreatObject(points3, AllNeedCreatType.SIGN_ROAD, 0F));
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(4, 4) }, AllNeedCreatType.SIGN_BOX, 0F, true, false));
					BroadcastFigerClickPoint(new Point(4, 4), true, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());

					clickMust = new Point(-1, -1);
					HideCreatTip();
					// Emptied here so step 4's creations start again at index 0.
					roads.Clear();
					UITool.hideFinger();
					step = 4;
                    break;

                case 4:
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_5"));					
					Point[] points4 = {new Point(4, 2), new Point(5, 2), new Point(5, 3), new Point(5, 4)};

					yield return StartCoroutine(WithSortCreatObject(points4, AllNeedCreatType.SIGN_ROAD, 0.01F));
					// The four points4 roads take indexes 0 to 3, so the raised (3,3) road is
					// roads[4] and (3,4) is roads[5].
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 3), new Point(3, 4)}, AllNeedCreatType.SIGN_ROAD, 0F, true));
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 2), new Point(4, 4) }, AllNeedCreatType.SIGN_BOX, 0F, true, false));
					yield return StartCoroutine(YieldWaittingClickDone());

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_6"));
					BroadcastFigerClickPoint(new Point(3, 3), false, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());
					UITool.hideFinger();
					// roads[4] is the raised road at (3,3) just clicked.
					roads[4].SetActive(false);
					yield return new WaitForSeconds(1F);

					BroadcastFigerClickPoint(new Point(3, 4), false, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());

					clickMust = new Point(-1, -1);
					UITool.hideFinger();
					HideCreatTip();

					// Popup coordinates (0,1) are passed straight to UITool.showGuideTips.
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_7"), 0, 1);
					yield return StartCoroutine(YieldWaittingClickDone());

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_8"), 0, 1);
					// Resets stepDone and broadcasts the help prompt; the wait ends on the next
					// step-done message.
					BroadcaseUIClickHelp();
					yield return StartCoroutine(YieldWaittingUIStepDone());
					UITool.hideFinger();

					roads.Clear();
					clickMust = null;

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS3_9"), 0, 1);
					yield return new WaitForSeconds(1F);

					UITool.releaseForbidedBtn();
					yield return new WaitForSeconds(2F);
					step = -1;
					UITool.hideGuideTips();
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel4()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                    // Set before the finger, which sets the same cell again.
                    clickMust = new Point(1, 2);
                    // Movement is re-enabled only at the end of the flow.
                    GameLogic.instance.roleManager.cRole.role2MoveReady = false;                    
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS4_1"));                    
                    BroadcastFigerClickPoint(new Point(1, 2));

                    yield return StartCoroutine(YieldWaittingUIStepDone());
                    UITool.hideFinger();
                    yield return new WaitForSeconds(1F);

                    UITool.hideGuideTips();
                    clickMust = new Point(-1, -1);
                    step = 2;
                    break;

                case 2:
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS4_2"));                    
                    BroadcaseUIUseProp(GoodsType.PROP_SIGHTGLASS);
                    yield return StartCoroutine(YieldWaittingUIStepDone());

					// roads has been empty since Init, so this box marker is roads[0].
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(3, 2) }, AllNeedCreatType.SIGN_BOX, 0.4F, true, false));
					BroadcastFigerClickPoint(new Point(3, 2), false, true);
					yield return StartCoroutine(YieldWaittingUIStepDone());
					roads[0].SetActive(false);
					HideCreatTip();					
					UITool.hideFinger();
					clickMust = null;

                    UITool.releaseForbidedBtn();
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS4_3"));                    

					yield return new WaitForSeconds(2F);
					GameLogic.instance.roleManager.cRole.role2MoveReady = true;
					UITool.hideGuideTips();
					step = -1;
                    roads.Clear();
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel5()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                    BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS5_1"), -1, 1);
                    BroadcaseUIUseProp(GoodsType.PROP_BOMB);
                    yield return StartCoroutine(YieldWaittingUIStepDone());

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS5_2"), 0, -1);

					// The finger and target are set before the marker exists; marker creation then
					// takes 0.4 s before the wait starts.
					BroadcastFigerClickPoint(new Point(2, 2), false, true);
					yield return StartCoroutine(WithSortCreatObject(new Point[] { new Point(2, 2) }, AllNeedCreatType.SIGN_BOX, 0.4F, true, false));
					yield return StartCoroutine(YieldWaittingUIStepDone());
					// roads[0] is the box marker at (2,2).
					roads[0].SetActive(false);

					UITool.hideFinger();
					clickMust = null;
					// Buttons are freed before the last two timed tips, which need no input.
					UITool.releaseForbidedBtn();

					yield return new WaitForSeconds(1F);

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS5_3"), 0, -1);
					yield return new WaitForSeconds(2F);

					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS5_4"), 0, -1);
					yield return new WaitForSeconds(2F);
					UITool.hideGuideTips();

                    step = -1;
					roads.Clear();
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel6()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                   // Set here and not reset anywhere in this class.
                   CameraTool.signState = 1;                   

                    // Extend finger shown until the step-done message arrives.
                    UITool.showExtendFinger();
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS6_1"), -1, 1);
					hasDoneThisStep = false;
					// Same delayed reminder pattern as level 3: TIPS6_2 appears after 8 s only if
					// the step is still not done.
					StartCoroutine(YieldWaittingPlayerLongClick(8F, LanguageResources.get("NEW_GUIDE_TIPS6_2"), 0, 1));
                    yield return StartCoroutine(YieldWaittingUIStepDone());
                    clickMust = null;

					hasDoneThisStep = true;
					UITool.hideGuideTips();
                    UITool.hideExtendFinger();
                    UITool.releaseForbidedBtn();                   

					yield return new WaitForSeconds(3F);
					BroadcaseUIOpenPopWindow(LanguageResources.get("NEW_GUIDE_TIPS6_3"), -1, 1);
					yield return new WaitForSeconds(3F);

					UITool.hideGuideTips();
					step = -1;
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel7()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                    // Levels 7 to 9 run one step: show a tip whose callback is ClickBack, release
                    // the buttons, and block Esc until that callback runs.
                    UITool.showTips(LanguageResources.get("NEW_GUIDE_TIPS7_1"), 2, ClickBack);
                    UITool.releaseForbidedBtn();
                    WindowManager.instance.forbiddenEscBtn();
                    step = -1;
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel8()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                    UITool.showTips(LanguageResources.get("NEW_GUIDE_TIPS8_1"), 2, ClickBack);
                    UITool.releaseForbidedBtn();
                    WindowManager.instance.forbiddenEscBtn();

                    step = -1;
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator ShowStepLevel9()
    {
        while (step != -1)
        {
            switch (step)
            {
                case 1:
                    UITool.showTips(LanguageResources.get("NEW_GUIDE_TIPS9_1"), 2, ClickBack);
                    UITool.releaseForbidedBtn();
                    WindowManager.instance.forbiddenEscBtn();
                    step = -1;
                    break;
            }

            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Re-enables Esc, then clears clickMust 0.2 s later through ForbiddenClick, so clickMust stays
    /// set briefly after the tip is dismissed.
    /// </summary>
    void ClickBack()
    {
        WindowManager.instance.releaseForbiddenEscBtn();
        StartCoroutine(ForbiddenClick());
    }

    IEnumerator ForbiddenClick()
    {
        yield return new WaitForSeconds(0.2F);
        clickMust = null;
    }

    /// <summary>
    /// Records a left mouse release as clickDone while step is not -1.
    /// </summary>
    void Update()
    { 
        if(step == -1)
            return;

        if(Input.GetMouseButtonUp(0))
            clickDone = true;
    }

    /// <summary>
    /// The payload is ignored; any sign_step_done message counts.
    /// </summary>
    void SignStepDone(JsonData data)
    {
        stepDone = true;
    }

    /// <summary>
    /// Does not reset stepDone itself and relies on the prompt helper called before it. If the flag
    /// is already true, it returns without waiting a frame.
    /// </summary>
    IEnumerator YieldWaittingUIStepDone()
    { 
        while(!stepDone)
            yield return new WaitForEndOfFrame();
    }

	/// <summary>
	/// Waits time seconds, then shows msg at (x,y) only if hasDoneThisStep is still false; callers
	/// start it without yielding so it runs beside the real wait.
	/// </summary>
	IEnumerator YieldWaittingPlayerLongClick(float time, string msg, int x, int y)
	{
        yield return new WaitForSeconds(time);

        if(!hasDoneThisStep)
			BroadcaseUIOpenPopWindow(msg, x, y);
	}

    /// <summary>
    /// Clears clickDone first so a release that happened before this wait does not count.
    /// </summary>
    IEnumerator YieldWaittingClickDone()
    {        
        clickDone = false;
        
        while(!clickDone)
            yield return new WaitForEndOfFrame();
    }

    void BroadcaseUIUseProp(GoodsType type)
    {
        stepDone = false;
        JsonData data = new JsonData();
        // The prop type is sent as its integer value under "goodsType".
        data["goodsType"] = (int)type;
        HMessage.BroadcastMessage("sign_ui_click_prop", data);
    }

    void BroadcaseUIClickHelp()
    {
        stepDone = false;
        HMessage.BroadcastMessage("sign_ui_click_help", null);
    }

    void BroadcaseUIClickTask()
    {
        stepDone = false;
        HMessage.BroadcastMessage("sign_ui_click_task", null);
    }

    void BroadcaseUICancelClickPosition()
    {
        stepDone = false;
        HMessage.BroadcastMessage("sign_ui_click_position_cancel", null);
    }

    /// <summary>
    /// Unlike the other helpers, this shows the tip directly instead of broadcasting, but it still
    /// resets stepDone, so any popup call also re-arms the step wait.
    /// </summary>
    void BroadcaseUIOpenPopWindow(string msg, int x = -1, int y = -1)
    {
        UITool.showGuideTips(msg, x, y);
        stepDone = false;
    }

    void BroadcaseUIClosePopWindow()
    { 
        stepDone = false;
        HMessage.BroadcastMessage("sign_ui_close_pop_window", null);
    }

    /// <summary>
    /// Creates one prefab per point, parents it under GameLogic.instance.parentEffect, places it on
    /// the cell and appends it to roads. For SIGN_BOX with isMark true, the goods on that cell are
    /// marked first.
    /// </summary>
    IEnumerator WithSortCreatObject(Point[] points, AllNeedCreatType prefab, float delay = 0.4F, bool isUp = false, bool isMark = true)
	{
        for (int i = 0; i < points.Length; i++)        
        {
        	if (isMark && prefab == AllNeedCreatType.SIGN_BOX)
				MuckMineBox(points[i]);

            GameObject o = GameObjectTool.CreatGameObject(prefab);
            o.transform.parent = GameLogic.instance.parentEffect;
            // isUp places the object at height 0.42; otherwise it sits at 0.02.
            float y = isUp ? 0.42F : 0.02F;
            GameObjectTool.SetGameObjectPosition(o, points[i], y);
            roads.Add(o);
            
            // A delay of exactly 0 skips the yield, so every object is created in the same frame.
            if (delay != 0F)
            	yield return new WaitForSeconds(delay);
        }		
	}

    void MuckMineBox(Point point)
    {
        // Looks up the goods object by MapTool.GetPTI's index for the cell and plays its Marked
        // action.
        DataManager.allGoods[MapTool.GetPTI(point)].GetComponent<Goods>().PlayAction(GoodsActionType.Marked);
    }

    void BroadcastFigerClickPoint(Point p, bool needLong = false, bool up = false)
    {
        // The finger's pixel position comes from the goods object at the cell; with up set, y is
        // raised 10 pixels, e.g. a computed y of 300 becomes 310.
        int x = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(p)].transform.position).x;
        int y = (int)MagicTool.GetPoint2PixPosition(DataManager.allGoods[MapTool.GetPTI(p)].transform.position).y;

        if(up)
            y += 10;

        UITool.showFinger(1, x, y, needLong);
        // The target cell becomes clickMust, and stepDone is reset so the following wait ends on
        // the next message.
        clickMust = p;
        stepDone = false;

        needLongClick = needLong;
    }

    /// <summary>
    /// Deactivates every object in roads without removing any, so later roads[n] indexes stay
    /// valid.
    /// </summary>
    void HideCreatTip()
    {
        for (int i = 0; i < roads.Count; i++)
            roads[i].SetActive(false);
    }
}
