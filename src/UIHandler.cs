/*
 * Base window behaviour: Awake wires the close button and runs init, OnEnable starts the optional
 * wave effect and runs refresh, and three flags (init, refresh, effect) gate one pending callback
 * registered with registerInitFinishMethod. Once all three are set, delayInit runs once per
 * instance and the callback runs and is cleared. hide clears the refresh and effect flags so the
 * gate stays shut until the next OnEnable.
 */
using UnityEngine;
using System.Collections;

//所有界面显示元素基类，界面的显示和隐藏都是通过本脚本
public class UIHandler : MonoBehaviour {
	
	public WindowType type; //游戏界面种类
	public UILevel level; //界面ui层级
	public GameObject closeBtn; //关闭界面的按钮

	private bool hasInitOver = false;
	private bool hasRefreshOver = false;
	private bool hasEffectOver = false;
	private bool hasDelayInitOver = false;
	/// <summary>
	/// Only one pending callback is kept; a second registration before the gate opens replaces the
	/// first.
	/// </summary>
	private UITool.VoidDelegate initFinishMethod;

	private bool hasStopEventFirst = false;

	void Awake()
	{
		if (this.closeBtn != null)
		{
			UIEventListener.Get(this.closeBtn).onClick = close;
		}
		init();
		hasInitOver = true;
		excuteInitFinishMethod();
	}

	public virtual void registerInitFinishMethod(UITool.VoidDelegate initFinishMethod, bool needStopEventFirst = true)
	{
		if (canExcuteInitMethod())
		{
			initFinishMethod();
		}
		else
		{
			if (needStopEventFirst)
			{
				hasStopEventFirst = true;
				// When the callback is deferred, hasStopEventFirst makes UITool.releaseForbidedBtn
				// run just before the callback.
				UITool.justClickGuiedItem(null, null, false, true);
			}
			this.initFinishMethod = initFinishMethod;
		}
	}

	protected virtual bool canExcuteInitMethod()
	{
		return hasInitOver && hasRefreshOver && hasEffectOver;
	}

	protected void excuteInitFinishMethod()
	{
		if (canExcuteInitMethod())
		{
			forceExcuteDelayInit(false);
			if (this.initFinishMethod != null)
			{
				if (hasStopEventFirst)
				{
					UITool.releaseForbidedBtn();
				}
				initFinishMethod();
				initFinishMethod = null;
			}
		}
	}

	void Start()
	{
		onStart();
		playSound();
	}

	void OnEnable()
	{
		// If no effect plays, effectOver runs before refresh, so the gate opens on the
		// excuteInitFinishMethod call at the end of this method.
		if (needWaveEffect())
		{
			IEnumerator efect = showWaveEffect();
			if (efect != null)
			{
				// Hosted on WindowManager, the effect coroutine keeps running even if this
				// window's object is deactivated; an override returning null skips the effect.
				WindowManager.instance.StartCoroutine(efect);
			}
			else
			{
				effectOver();
			}
		}
		else
		{
			effectOver();
		}
		refresh();
		hasRefreshOver = true;
		excuteInitFinishMethod();
	}

	//子类重写此方法，指示是否需要水波纹
	public virtual bool needWaveEffect()
	{
		// Background and top-item levels get no wave effect by default.
		return this.level != UILevel.BACK_GROUD && this.level != UILevel.TOP_ITEM;
	}

	protected virtual void onStart()
	{

	}

	protected virtual void init()
	{
		
	}

	protected virtual void delayInit()
	{
		
	}

	protected void forceExcuteDelayInit(bool needRefresh = false)
	{
		if (!hasDelayInitOver)
		{
			delayInit();
			hasDelayInitOver = true;
			if (needRefresh)
			{
				refresh();
			}
		}
	}

	public virtual void refresh()
	{
		
	}

	public virtual void customRefresh()
	{
	
	}

	protected virtual IEnumerator showWaveEffect()
	{
		WaveEffect effect = gameObject.GetComponent<WaveEffect>();
		if (effect == null)
		{
			effect = TAnimationTool.CheckComponent<UIHandlerWaveEffect>(gameObject);
		}
		yield return WindowManager.instance.StartCoroutine(effect.yiledPlay());
		effectOver();
	}

	//播放声音
	protected virtual void playSound()
	{
        // Relies on UILevel order: levels above LEVEL2 get the prompt sound, LEVEL1 and LEVEL2 the
        // feature sound, and lower levels none.
        if (this.level > UILevel.LEVEL2)
        {
            SoundManager.PlayOneShotSound(AudioType._提示窗口弹出音效, 1.0f);
        }
        else if (this.level == UILevel.LEVEL1 || this.level == UILevel.LEVEL2)
        {
            SoundManager.PlayOneShotSound(AudioType._功能界面弹出音效, 1.0f);
        }
	}

	public WindowType getWindowType()
	{
		return type;
	}

	public UILevel getUILevel()
	{
		return level;
	}
	

	//界面弹出，可以把当前窗口用缓动的方式隐藏
	public virtual void hide()
	{
		this.hasRefreshOver = false;
		this.hasEffectOver = false;
		WindowManager.instance.Hide(type);
	}

	protected void close(GameObject o)
	{
		if (this.closeBtn != null)
		{
			ButtonClick button = this.closeBtn.GetComponent<ButtonClick>();
			// Disabling the ButtonClick makes repeated clicks close the window only once; a close
			// button without ButtonClick closes on every click.
			if (button == null || button.isEnabled)
			{
				if (button != null)
				{
					button.setEnabled(false);
				}
				close();
			}
		}
	}
	
	public virtual void close()
	{
		WindowManager.instance.DestoryWindow(type);
	}

	protected IEnumerator hideAndDelayClose(float duration)
	{
		WindowManager.instance.removeWindow(type);
		gameObject.SetActive(false);
		yield return new WaitForSeconds(duration);
		Destroy (gameObject);
	}

	protected IEnumerator yieldClose(float duration = 0.3f)
	{
		yield return new WaitForSeconds(duration);
		WindowManager.instance.DestoryWindow(type);
	}

	protected void effectOver()
	{
		this.hasEffectOver = true;
		excuteInitFinishMethod();
	}
}
