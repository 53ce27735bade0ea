/*
 * Plays a scripted intro across two groups of child objects and then opens the role-selection
 * window. init wires two buttons, builds an ordered list of show and hide effects, and starts the
 * show coroutine on the WindowManager instance. show walks the list, waiting each effect's delay
 * before starting its animation. When it reaches an effect built without a wait, it records that
 * position, shows the buttons and stops; clicking next resumes from there. Clicking jump, or
 * reaching the end of the list, closes this handler and creates the selectRole window.
 */
using UnityEngine;

using System.Collections;

/// <summary>
/// 出生动画
/// </summary>
public class IntroMovieHandler : UIHandler
{
    /// <summary>
    /// Made visible only when the sequence pauses. Clicking it hides both buttons and resumes the
    /// sequence.
    /// </summary>
    public GameObject nextBtn;

    /// <summary>
    /// Made visible together with nextBtn. Clicking it skips the remaining effects and goes
    /// straight to role selection.
    /// </summary>
    public GameObject jumpBtn;

    /// <summary>
    /// Played strictly in array order, so reordering entries changes the timing and the pause
    /// points, and currentIndex refers to positions in this array.
    /// </summary>
    private Effect[] effects;

    /// <summary>
    /// -1 means no pause has happened yet. Otherwise it holds the index of the effect that paused
    /// the sequence, which show starts first when it resumes.
    /// </summary>
    private int currentIndex = -1;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void init()
    {
        // Assigning with = replaces any handler already set on the listener rather than adding to
        // it.
        UIEventListener.Get(nextBtn).onClick = clickNextBtn;
        UIEventListener.Get(jumpBtn).onClick = clickJumpBtn;
        // Entries with two frame numbers are (wait, duration): (31, 18) waits about 1.03 s, then
        // runs for about 0.6 s. Entries with one number use the pause constructor, so the sequence
        // stops before them until next is clicked. Each wait is counted from when the previous
        // effect started, not when it finished.
        effects = new Effect[] 
        { 
            //界面1：剧情幕布的左侧面板「探险开始」文字弹出
            new ShowEffect(getItem(1, 1), Effect.MOVE, 0, 8, new Vector3(0, 1080, 0)),

            //界面1：剧情幕布的左侧面板「展开左边面板」
            //界面1：剧情幕布的背景左右出现两道光波
            new ShowEffect(getItem(1, 2), Effect.MOVE, 31, 18, new Vector3(-500, 0, 0)), 

            //界面1：剧情幕布的右侧面板文字展开按顺次显示3行文字
            new ShowEffect(getItem(1, 3), Effect.SCALE, 19, 8, new Vector3(-500, 0, 0)), 

            //界面1：剧情幕布添加文字
            new ShowEffect(getItem(1, 4), Effect.ALPHA, 19, new Vector3(-500, 0, 0)), 

            //界面1：剧情幕布的黑色斜条缩入
            new ShowEffect(getItem(1, 5), Effect.ALPHA, 10, 9, new Vector3(-500, 0, 0)), 

            //界面1：剧情幕布的右侧面板的文字的底部线条划动
            new ShowEffect(getItem(1, 6), Effect.MOVE, 8, new Vector3(500, 0, 0)), 

            //界面1：剧情幕布添加文字
            new ShowEffect(getItem(1, 7), Effect.ALPHA, 30, 8, new Vector3(-500, 0, 0)),
                        
            //界面1：剧情幕布添加按钮,刚生成时为不透明度100%状态
            new ShowEffect(getItem(1,8), Effect.MOVE, 2, 10, new Vector3(0, -500, 0)),
            
             //播放2s，然后，界面1的幕布逐渐透明直到完全消失     
            new HideEffect(getItem(1, 1), Effect.ALPHA, 21, new Vector3(0, 1080, 0)),                       
            
            //界面1的背景图透明，4/30-5/30
            new HideEffect(getItem(1, 2), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)),
            
            //界面1的右侧面板文字透明，4/30-5/30
            new HideEffect(getItem(1, 3), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)),
            
            //界面1的标题文字透明，4/30-5/30
            new HideEffect(getItem(1, 4), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)), 
            
            //界面1的黑色斜条透明，4/30-5/30
            new HideEffect(getItem(1, 5), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)), 
            
            //界面1的右侧面板文字底部线条透明，4/30-5/30
            new HideEffect(getItem(1, 6), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)), 

            //界面1：剧情幕布的标题文字展开透明，4/30-5/30
            new HideEffect(getItem(1, 7), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)),
            
            //界面1：剧情幕布的跳过按钮透明，4/30-5/30
            new HideEffect(getItem(1, 8), Effect.ALPHA, 0, 21, new Vector3(0, 1080, 0)),
            
            //////////////////////////////界面2///////////////////////////////////////////
            //界面2：面板「苏利文」从0%增大到100%
            new ShowEffect(getItem(2, 1), Effect.ALPHA, 10, 41, new Vector3(0, 0, 0)),
            
            //界面2：面板「伽洛」从0%增大到100%
            new ShowEffect(getItem(2, 2), Effect.ALPHA, 0, 41, new Vector3(0, 0, 0)),
            
            //界面2：剧情内容文字展开
            new ShowEffect(getItem(2, 3), Effect.ALPHA, 19, 22, new Vector3(0, 0, 0)),
            
            //界面2：面板「苏利文」的名字文字展开
            new ShowEffect(getItem(2, 4), Effect.ALPHA, 1, new Vector3(0, 0, 0)),
            
            //界面2：剧情内容文字暗淡
            new HideEffect(getItem(2, 3), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),
            
             //界面2：辅助面板展开
            new ShowEffect(getItem(2, 5), Effect.ALPHA, 10, 1, new Vector3(0, 0, 0)),
            
            //界面2：面板「苏利文」的名字文字暗淡
            new HideEffect(getItem(2, 2), Effect.ALPHA, 1, new Vector3(0, 0, 0)),
            
            //界面2：辅助面板暗淡
            new HideEffect(getItem(2, 5), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),
            
            //界面2：面板「伽洛」的名字文字展开
            new ShowEffect(getItem(2, 6), Effect.ALPHA, 1, 1, new Vector3(0, 0, 0)), 
            
             //界面2：辅助面板2展开
            new ShowEffect(getItem(2, 7), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),
            
            //界面2：面板「伽洛」的正面部分展开
            new ShowEffect(getItem(2, 8), Effect.ALPHA, 34, 5, new Vector3(0, 0, 0)),
            
            //界面2：面板「伽洛」的名字文字暗淡0%
            new HideEffect(getItem(2, 4), Effect.ALPHA, 5, 1, new Vector3(0, 0, 0)),
            
             //界面2：辅助面板暗淡
            new HideEffect(getItem(2, 7), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),
            
            //界面2：面板「伽洛」的正面部分暗淡
            new HideEffect(getItem(2, 8), Effect.ALPHA, 27, 23, new Vector3(0, 0, 0)),

            //界面2：面板「桌上的烤肉」展开
            new ShowEffect(getItem(2, 9), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),

            //界面2：面板「桌上的面包」展开
            new ShowEffect(getItem(2, 10), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),

            //界面2：面板「桌上的面包」展开
            new ShowEffect(getItem(2, 11), Effect.ALPHA, 0, 1, new Vector3(0, 0, 0)),

            //界面2：面包「桌上的杯子」展开
            new ShowEffect(getItem(2, 12), Effect.ALPHA, 20, new Vector3(0, 0, 0)),

            //界面2：面包「桌上的面包2」展开
            new ShowEffect(getItem(2, 13), Effect.ALPHA, 12, 11, new Vector3(0, 0, 0)),

            //界面2：面包「桌上的烤肉2」展开
            new ShowEffect(getItem(2, 14), Effect.SCALE, 12, 9, new Vector3(0, 0, 0)),
            
            //界面2：面包「桌上的烤肉2」暗淡
            new HideEffect(getItem(2, 14), Effect.ALPHA, 40, 1, new Vector3(0, 0, 0)),
            
            //界面2：面包「桌上的洗脸盆」展开
            new ShowEffect(getItem(2, 15), Effect.ALPHA, 1, 1, new Vector3(0, 0, 0)),
            
            //界面2：面包「桌上的洗脸盆」暗淡
            new HideEffect(getItem(2, 15), Effect.ALPHA, 56, 1, new Vector3(0, 0, 0)),
            
            //界面2：面包「睡眠的烤肉2」展开
            new ShowEffect(getItem(2, 16), Effect.ALPHA, 1, 1, new Vector3(0, 0, 0)),
            
            //界面2：面包「睡眠的烤肉2」暗淡
            new HideEffect(getItem(2, 16), Effect.ALPHA, 1, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 1), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 6), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 9), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 10), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 11), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 12), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),

            //界面2：剧情幕布及其组件暗淡
            new HideEffect(getItem(2, 13), Effect.ALPHA, 0, 5, new Vector3(0, 0, 0)),
        }; 

        // The coroutine runs on the WindowManager instance, not on this component.
        WindowManager.instance.StartCoroutine(show());
    }

    /// <summary>
    /// Finds the child named "Scene" plus the scene number, then that child's child named by the
    /// index digits; for example, getItem(2, 10) resolves "Scene2" and then "10".
    /// </summary>
    private Transform getItem(int scene, int index)
    {
        return transform.FindChild("Scene" + scene).FindChild(string.Empty + index);
    }

    /// <summary>
    /// Resumes the sequence after currentIndex and stops at the next pause effect or at the end of
    /// the array. Every call after the first comes from clickNextBtn.
    /// </summary>
    private IEnumerator show()
    {
        bool isBreak = false;
        // On resume, the pause effect is started at once with no delay, because the pause
        // constructor leaves waitTime at 0.
        if (currentIndex != -1)
        {
            IEnumerator result = effects[currentIndex].show();
            WindowManager.instance.StartCoroutine(result);
        }
        // On the first run currentIndex is -1, so the loop starts at 0.
        for (int i = currentIndex + 1; i < effects.Length; ++i)
        {
            Effect effect = effects[i];
            // The pause check comes before the wait, so this loop never starts a pause effect
            // itself; the next call to show starts it instead.
            if (effect.click2Next)
            {
                currentIndex = i;
                showNextBtn();
                isBreak = true;
                break;
            }
            // Waits run one after another, so an effect's start time is the sum of all earlier
            // waits since the last pause.
            yield return new WaitForSeconds(effect.waitTime);
            // Started and not awaited, so later effects can overlap this one.
            WindowManager.instance.StartCoroutine(effect.show());
        }
        // isBreak stays false only when the loop ran to the end without meeting a pause effect.
        if (!isBreak)
        {
            gotoNextHandler();
        }
    }

    private void showNextBtn() 
    {
        nextBtn.SetActive(true);
        jumpBtn.SetActive(true);
    }

    /// <summary>
    /// Hiding both buttons before restarting show stops them from staying visible during the rest
    /// of the sequence.
    /// </summary>
    private void clickNextBtn(GameObject o)
    {
        nextBtn.SetActive(false);
        jumpBtn.SetActive(false);
        WindowManager.instance.StartCoroutine(show());
    }
    /// <summary>
    /// Skips every remaining effect and goes directly to role selection.
    /// </summary>
    private void clickJumpBtn(GameObject o)
    {
        StopAllCoroutines();
        gotoNextHandler();
    }

    private void gotoNextHandler()
    {
        // Closes this handler first, then asks the manager for the selectRole window.
        close();
        WindowManager.instance.CreatWindow(WindowType.selectRole, 0f);
    }


    /// <summary>
    /// Holds one timed step: which item to animate, how long to wait before it (in seconds) and for
    /// how long it runs, with the frame counts given to the constructors converted to seconds.
    /// </summary>
    private class Effect
    {
        public const int MOVE = 1;

        public const int ALPHA = 2;

        public const int SCALE = 3;

        public int type;

        public float waitTime;

        public bool click2Next;

        public float duration;

        public Transform item;

        public Effect(Transform item, int type, int waitFrame, int durationFrame)
        {
            this.item = item;
            this.type = type;
            // Frames become seconds at 0.0333 s each, so 30 frames come to 0.999 s.
            waitTime = waitFrame * 0.0333f;
            duration = durationFrame * 0.0333f;
            click2Next = false;
        }

        /// <summary>
        /// Pause constructor: click2Next is true and waitTime keeps its default of 0.
        /// </summary>
        public Effect(Transform item, int type, int durationFrame)
        {
            this.item = item;
            this.type = type;
            click2Next = true;
            duration = durationFrame * 0.0333f;
        }

        /// <summary>
        /// Subclasses override this to return the enumerator that drives their animation.
        /// </summary>
        public virtual IEnumerator show()
        {
            return null;
        }
    }

    /// <summary>
    /// Brings an item in: it slides in from an offset, fades in from transparent, or grows from a
    /// small scale.
    /// </summary>
    private class ShowEffect : Effect
    {
        /// <summary>
        /// Used only for MOVE. It is the offset from the item's current position where the slide
        /// begins.
        /// </summary>
        public Vector3 movePosition;

        public ShowEffect(Transform item, int type, int waitFrame, int durationFrame, Vector3 oldPosition)
            : base(item, type, waitFrame, durationFrame)
        {
            movePosition = oldPosition;
        }

        public ShowEffect(Transform item, int type, int durationFrame, Vector3 oldPosition)
            : base(item, type, durationFrame)
        {
            movePosition = oldPosition;
        }

        /// <summary>
        /// Not an iterator, so all setup runs as soon as show() is called, and the animation's
        /// YieldPlay enumerator is returned for the caller to start.
        /// </summary>
        public override IEnumerator show()
        {
            if (type == MOVE)
            {
                LineAnimation ani = TAnimationTool.CheckComponent<LineAnimation>(item.gameObject) as LineAnimation;
                // The item's current position is the target. With localPosition (0,0,0) and offset
                // (0,1080,0) it jumps to y 1080 and slides back to 0.
                ani.from = item.localPosition + movePosition;
                ani.to = item.localPosition;
                ani.duration = duration;
                item.localPosition = ani.from;
                item.gameObject.SetActive(true);
                return ani.YieldPlay();
            }
            else if (type == ALPHA)
            {
                // Panel alpha is set to 0 before the object is activated, so the item does not
                // appear at full opacity before the fade begins.
                UIPanel panel = TAnimationTool.CheckComponent<UIPanel>(item.gameObject) as UIPanel;
                AlphaAnimation ani = TAnimationTool.CheckComponent<AlphaAnimation>(item.gameObject) as AlphaAnimation;
                ani.from = 0;
                ani.to = 1;
                ani.duration = duration;
                panel.alpha = 0;
                item.gameObject.SetActive(true);
                return ani.YieldPlay();
            }
            else
            {
                ScaleAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject) as ScaleAnimation;
                // localScale is read as the target before being overwritten, so the item grows
                // from 0.1 back to its authored scale.
                ani.from = Vector3.one * 0.1f;
                ani.to = item.localScale;
                ani.duration = duration;
                item.localScale = ani.from;
                item.gameObject.SetActive(true);
                return ani.YieldPlay();
            }
        }
    }

    /// <summary>
    /// Takes an item out: it slides away by an offset, fades out or shrinks, then is deactivated.
    /// </summary>
    private class HideEffect : Effect
    {
        public Vector3 movePosition;

        public HideEffect(Transform item, int type, int waitFrame, int durationFrame, Vector3 toPosition)
            : base(item, type, waitFrame, durationFrame)
        {
            movePosition = toPosition;
        }

        public HideEffect(Transform item, int type, int durationFrame, Vector3 oldPosition)
            : base(item, type, durationFrame)
        {
            movePosition = oldPosition;
        }

        /// <summary>
        /// An iterator, so nothing runs until the coroutine is started. It waits for the animation
        /// to finish before deactivating the item, and a later show of the same item reactivates
        /// it.
        /// </summary>
        public override IEnumerator show()
        {
            if (type == MOVE)
            {
                TAnimation ani = TAnimationTool.CheckComponent<LineAnimation>(item.gameObject);
                LineAnimation line = ani as LineAnimation;
                line.from = item.localPosition;
                // The destination is relative: from (0,0,0) with offset (0,1080,0) the item moves
                // to y 1080.
                line.to = line.from + movePosition;
                line.duration = duration;
                yield return WindowManager.instance.StartCoroutine(line.YieldPlay());
                item.gameObject.SetActive(false);
            }
            else if (type == ALPHA)
            {
                TAnimation ani = TAnimationTool.CheckComponent<AlphaAnimation>(item.gameObject);
                AlphaAnimation alpha = ani as AlphaAnimation;
                // Fades from full opacity, whatever the item's alpha was before the fade starts.
                alpha.from = 1;
                alpha.to = 0;
                alpha.duration = duration;
                yield return WindowManager.instance.StartCoroutine(alpha.YieldPlay());
                item.gameObject.SetActive(false);
            }
            else
            {
                TAnimation ani = TAnimationTool.CheckComponent<ScaleAnimation>(item.gameObject);
                ScaleAnimation scale = ani as ScaleAnimation;
                scale.from = item.localScale;
                // Shrinks to 0.1 of a unit scale, not relative to the current scale.
                scale.to = Vector3.one * 0.1f;
                scale.duration = duration;
                yield return WindowManager.instance.StartCoroutine(scale.YieldPlay());
                item.gameObject.SetActive(false);
            }
        }
    }
}
