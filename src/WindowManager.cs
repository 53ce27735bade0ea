/*
 * Singleton that instantiates UI windows from template objects, tracks the live instances by
 * WindowType, and manages the shared dimming shade, game-pause broadcasts and the Escape key. Init
 * must run before any window call, since it indexes the templates. Creating or showing a window
 * shows the shade, may broadcast open_popWindow and pushes the type onto openHandlers; destroying
 * or hiding reverses these steps. Escape pops openHandlers and closes that window. When the stack
 * is empty it falls back to settings, exit or the checkpoint screen, depending on escState.
 */
using System;
using System.Collections.Generic;
using LitJson;
using GameModel;
using UnityEngine;

public class WindowManager : MonoBehaviour
{
		/// <summary>
		/// escState values: PAUSE (the initial state) ignores Escape, NORMAL_UI and CHECKPOINT_UI
		/// choose which windows get stacked, and FORBIDDEN parks the real mode in realState.
		/// </summary>
		public const int NORMAL_UI = 0;
		public const int CHECKPOINT_UI = 1;
		public const int PAUSE = -1;
		private const int FORBIDDEN = 2;

		public UnityEngine.GameObject[] uiGameObjects;
		public UnityEngine.GameObject activeItem;
		public UnityEngine.GameObject publicShade;
		/// <summary>
		/// Opening one of these windows broadcasts open_popWindow with isInvincible 0, while the
		/// second list sends isInvincible 1; closing a window from either list sends
		/// close_popWindow.
		/// </summary>
		public static WindowType[] needPauseGameWindow1 = new WindowType[] {
			WindowType.backGame,
			WindowType.help,
			WindowType.buyProp,
			WindowType.shop
		};
		public static WindowType[] needPauseGameWindow2 = new WindowType[] {
			WindowType.firstGetProp,
			WindowType.deadPanel,
			WindowType.passPanel
		};
		public static WindowManager instance;
		public Dictionary<WindowType,UnityEngine.GameObject> currentWindows;
		public Dictionary<WindowType,UnityEngine.GameObject> allWindows;

		/// <summary>
		/// Stack of windows that Escape can close, most recent last, with no duplicates.
		/// </summary>
		private List<WindowType> openHandlers = new List<WindowType> ();
		private int escState = PAUSE;
		private int realState = PAUSE;
		private void Awake ()
		{
				// Set in Awake so that other components can reach the manager through
				// WindowManager.instance.
				instance = this;
		}

		/// <summary>
		/// The once-a-second tick that the energy countdowns (UITool.eventOnSecond) listen for; they
		/// need the scene list window, which registers them.
		/// </summary>
		private System.Collections.IEnumerator Start ()
		{
				while (true) {
						yield return new WaitForSeconds (1f);
						// currentWindows is null until Init runs, hence the check.
						if (currentWindows != null && currentWindows.ContainsKey (WindowType.sceneLevel)) {
								HMessage.BroadcastMessage (EventMessage.UPDATE_EVERY_SECOND, null);
						}
				}
		}

		public void Init ()
		{
				openHandlers.Clear ();
				currentWindows = new Dictionary<WindowType,UnityEngine.GameObject> ();
				allWindows = new Dictionary<WindowType,UnityEngine.GameObject> ();
				foreach (UnityEngine.GameObject item in uiGameObjects) {
						// Every template must carry a UIHandler; a duplicate window type makes
						// Dictionary.Add throw.
						if (item == null || item.name.Equals ("Loading")) {
								continue;
						}
						UIHandler handler = item.GetComponent <UIHandler> ();
						allWindows.Add (handler.getWindowType (), item);
				}
		}

		void Update ()
		{
				if (Input.GetKeyDown (KeyCode.Escape)) {
						// PAUSE and FORBIDDEN fall through both branches, so Escape does nothing
						// in those states.
						if (escState == NORMAL_UI) {
								int length = openHandlers.Count;
								if (length == 0) {
										// Empty stack: when Launcher.IS_EXIST_SELF is 1, settings
										// opens at the scene list's setting button, which must be
										// in currentWindows; otherwise MagicTool.ExistGame runs.
										if (Launcher.IS_EXIST_SELF == 1) {
												ShowWindow (WindowType.setting,
                                                    UITool.getPosition(currentWindows[WindowType.sceneLevel].GetComponent<SelectLevelHandler>().settingBtn.transform));
										} else {
												MagicTool.ExistGame ();
										}		
								} else {
										WindowType type = openHandlers [length - 1];
										// Popped before close, so the top entry is gone even when
										// that window is no longer in currentWindows.
										openHandlers.RemoveAt (length - 1);
										if (currentWindows.ContainsKey (type)) {
												currentWindows [type].GetComponent <UIHandler> ().close ();
										}
								}
						} else if (escState == CHECKPOINT_UI) {
								int length = openHandlers.Count;
								if (length == 0) {
										// In checkpoint mode, an empty stack triggers the scene
										// bottom bar's back action.
										currentWindows [WindowType.senceBottom].GetComponent <SceneForUiHandler> ().ClickRetunBack (null);
								} else {
										WindowType type = openHandlers [length - 1];
										openHandlers.RemoveAt (length - 1);
										if (currentWindows.ContainsKey (type)) {
												currentWindows [type].GetComponent <UIHandler> ().close ();
										}
								}
						}
				}
		}

		private void AddUIHandler (WindowType type)
		{
				// While forbidden, realState decides which list applies, so windows opened during
				// that time can still be closed with Escape after release.
				if (escState == CHECKPOINT_UI || (escState == FORBIDDEN && realState == CHECKPOINT_UI)) {
						if (type == WindowType.help
								|| type == WindowType.firstGetProp
								|| type == WindowType.deadPanel
								|| type == WindowType.backGame
								|| type == WindowType.passPanel
								|| type == WindowType.shop
								|| type == WindowType.buyProp
								|| type == WindowType.buyPackage) {
								// Reopening a type that is already stacked keeps its original
								// position.
								if (!openHandlers.Contains (type)) {
										openHandlers.Add (type);
								}
						}
				} else if (escState == NORMAL_UI || (escState == FORBIDDEN && realState == NORMAL_UI)) {
						if (type == WindowType.shop
								|| type == WindowType.buyProp
								|| type == WindowType.rank
								|| type == WindowType.role
								|| type == WindowType.signDaily
								|| type == WindowType.checkPoint
								|| type == WindowType.setting
								|| type == WindowType.tips
								|| type == WindowType.propBox
								|| type == WindowType.compose
								|| type == WindowType.buyPackage
								|| type == WindowType.starReward
								|| type == WindowType.powerNotEnough
								|| type == WindowType.unlockScene
								|| type == WindowType.rule
								|| type == WindowType.wattingPanel
								|| type == WindowType.help
								|| type == WindowType.petPropBox
								|| type == WindowType.TORVORIXRecharge
								|| type == WindowType.TORVORIXRechargeOver) {
								if (!openHandlers.Contains (type)) {
										openHandlers.Add (type);
								}								
						}
				}
		}

		/// <summary>
		/// Removes by value, so a window anywhere in the stack can leave it, not only the top one.
		/// </summary>
		private void RemoveUIHandler (WindowType type)
		{
				if (openHandlers.Contains (type)) {
						openHandlers.Remove (type);
				}
		}

		public void setEscBtnState (int value)
		{
				// Switching modes empties the stack. While forbidden, the mode is only recorded:
				// with realState NORMAL_UI, setEscBtnState(CHECKPOINT_UI) sets realState and keeps
				// the stack, and release then enters CHECKPOINT_UI.
				if (escState != value && escState != FORBIDDEN) {
						escState = value;
						openHandlers.Clear ();
				}
				if (escState == FORBIDDEN && value != FORBIDDEN) {
						realState = value;
				}
		}

		public void forbiddenEscBtn ()
		{
				if (escState != FORBIDDEN) {
						// Saved so releaseForbiddenEscBtn can restore it; repeated calls keep the
						// first saved mode.
						realState = escState;
						escState = FORBIDDEN;
				}
		}

		public void releaseForbiddenEscBtn ()
		{
				if (escState == FORBIDDEN) {
						escState = realState;
				}
		}

		public GameObject CreatWindow (WindowType type, float alphaDuration = 0)
		{
				if (!allWindows.ContainsKey (type)) {
						throw new HappyHammerException ("no this ui gameobject : " + type);
				}
				// Tips are always rebuilt: a live one is stopped, destroyed and replaced.
				if (type == WindowType.tips && currentWindows.ContainsKey (type)) {
						GameObject go = currentWindows [type];
						currentWindows.Remove (type);
						TipsHandler handler = go.GetComponent <TipsHandler> ();
						handler.StopAll ();
						Destroy (go);
				}
				if (!currentWindows.ContainsKey (type)) {
						// The shade runs before the push, so its stack scan sees only windows
						// opened earlier.
						showPublicShade (type);
						currentWindows.Add (type, CreatNewWindow (type, alphaDuration));
						checkNeedPauseGame (type);
						AddUIHandler (type);
				}
				// An existing window other than tips is returned as it is, without being
				// reactivated; ShowWindow handles reactivation.
				return currentWindows [type];
		}

		public GameObject CreatWindow (WindowType type, Vector3 from, float alphaDuration = 0)
		{
				if (!allWindows.ContainsKey (type)) {
						throw new HappyHammerException ("no this ui gameobject : " + type);
				}
				if (type == WindowType.tips && currentWindows.ContainsKey (type)) {
						GameObject go = currentWindows [type];
						currentWindows.Remove (type);
						TipsHandler handler = go.GetComponent <TipsHandler> ();
						handler.StopAll ();
						Destroy (go);
				}
				if (!currentWindows.ContainsKey (type)) {
						showPublicShade (type);
						currentWindows.Add (type, CreatNewWindow (type, from, alphaDuration));
						checkNeedPauseGame (type);
						AddUIHandler (type);
				}
				return currentWindows [type];
		}
		/// <summary>
		/// Returns null for types not currently instantiated, including destroyed ones.
		/// </summary>
		public GameObject GetWindow (WindowType type)
		{
				if (!currentWindows.ContainsKey (type)) {
						return null;
				}
				return currentWindows [type];
		}

		public void DestoryWindow (WindowType type, float alphaDuration = 0)
		{
				if (currentWindows.ContainsKey (type)) {
						if (alphaDuration == 0) {
								Destroy (currentWindows [type]);
						} else {
								// Fades out, but the entry leaves currentWindows at once, so
								// GetWindow returns null during the fade.
								StartCoroutine (TAnimationTool.YieldDestroyObjectWithAlpha (currentWindows [type], alphaDuration));
						}
						removeWindow (type);
				}		
		}

		public void removeWindow (WindowType type)
		{
				currentWindows.Remove (type);
				// Must come before RemoveUIHandler, because hidePublicShade finds the closing
				// window's place in the stack.
				hidePublicShade (type);
				checkNeedRestartGame (type);
				RemoveUIHandler (type);
		}

		public GameObject ShowWindow (WindowType type, float alphaDuration = 0)
		{
				GameObject o = null;
				if (!currentWindows.ContainsKey (type)) {
						o = CreatWindow (type, alphaDuration);
				} else {
						showPublicShade (type);
						// An existing instance is reactivated in place; AddUIHandler ignores it if
						// it is already stacked.
						if (alphaDuration <= 0) {
								currentWindows [type].SetActive (true);
						} else {
								TAnimationTool.ShowObjectWithAlpha (currentWindows [type], alphaDuration);
						}
						o = currentWindows [type];
						// Broadcast again on every show, so a hidden pause window pauses the game
						// again when it is shown.
						checkNeedPauseGame (type);
						AddUIHandler (type);
				}
				return o;
		}

		public GameObject ShowWindow (WindowType type, Vector3 from, float alphaDuration = 0)
		{
				GameObject o = null;
				if (!currentWindows.ContainsKey (type)) {
						o = CreatWindow (type, from, alphaDuration);
				} else {
						showPublicShade (type);
						if (alphaDuration <= 0) {
								currentWindows [type].SetActive (true);
						} else {
								TAnimationTool.ShowObjectWithAlpha (currentWindows [type], alphaDuration);
						}
						o = currentWindows [type];
						checkNeedPauseGame (type);
						AddUIHandler (type);
				}
				return o;
		}

		public void Hide (WindowType type, float alphaDuration = 0)
		{
				// The instance stays in currentWindows for a later ShowWindow; the stack entry and
				// pause state are released even when the window is absent.
				if (currentWindows.ContainsKey (type)) {
						if (alphaDuration <= 0) {
								currentWindows [type].SetActive (false);
						} else {
								TAnimationTool.HideObjectWithAlpha (currentWindows [type], alphaDuration);
						}
						hidePublicShade (type);
				}
				RemoveUIHandler (type);
				checkNeedRestartGame (type);
		}

		public void HideWindow (WindowType type, float alphaDuration = 0.01f)
		{
				if (currentWindows.ContainsKey (type)) {
						// Leaves the hiding to the window's own UIHandler.
						currentWindows [type].GetComponent<UIHandler> ().hide ();
				}		
		}

		// 使用模板 生成新的UI对象
		//		alphaDuration = 0 立刻加载
		//					  > 0 渐渐
		private GameObject CreatNewWindow (WindowType type, float alphaDuration)
		{
				GameObject temple = allWindows [type];
				GameObject go = GameObjectTool.CreatGameObject (temple);
				// Parented under the manager, with position, rotation and scale copied from the
				// template before z is replaced by the level depth.
				go.transform.parent = this.transform;
				ReSetTransform (go, temple);
				
				Vector3 pos = go.transform.localPosition;
				GameObjectTool.SetObjectPosition (go, pos.x, pos.y, getZDeep (type));
				if (alphaDuration <= 0) {
						go.SetActive (true);
				} else {
						StartCoroutine (TAnimationTool.YieldShowObjectWithAlpha (go, alphaDuration));
				}
				UILevel level = temple.GetComponent<UIHandler> ().getUILevel ();
				// Levels below TIPS get a BoxCollider twice the game size, so 960×640 gives
				// 1920×1280.
				if (level < UILevel.TIPS) {
						BoxCollider collider = TAnimationTool.CheckComponent<BoxCollider> (go) as BoxCollider;
						collider.size = new Vector3 (DataManager.gameInfo.width * 2, DataManager.gameInfo.high * 2, 0);
				}
				return go;
		}

		private GameObject CreatNewWindow (WindowType type, Vector3 fromPosition, float alphaDuration)
		{
				GameObject temple = allWindows [type];
				GameObject go = GameObjectTool.CreatGameObject (temple);
				go.transform.parent = this.transform;
				ReSetTransform (go, temple);


				// x and y come from fromPosition instead of from the template.
				GameObjectTool.SetObjectPosition (go, fromPosition.x, fromPosition.y, getZDeep (type));
				if (alphaDuration <= 0) {
						go.SetActive (true);
				} else {
						StartCoroutine (TAnimationTool.YieldShowObjectWithAlpha (go, alphaDuration));
				}
				UILevel level = temple.GetComponent<UIHandler> ().getUILevel ();
				if (level < UILevel.TIPS) {
						BoxCollider collider = TAnimationTool.CheckComponent<BoxCollider> (go) as BoxCollider;
						collider.size = new Vector3 (DataManager.gameInfo.width * 2, DataManager.gameInfo.high * 2, 0);
				}
				return go;
		}

		private static void ReSetTransform (GameObject o, GameObject temple)
		{
				o.transform.localPosition = temple.transform.localPosition;
				o.transform.localEulerAngles = temple.transform.localEulerAngles;
				if (temple.GetComponent <UIHandler> ().needWaveEffect ()) {
						// Wave-effect windows start at the first entry of uiHandlerRange times the
						// template scale.
						o.transform.localScale = UIHandlerWaveEffect.uiHandlerRange [0] * temple.transform.localScale;
				} else {
						o.transform.localScale = temple.transform.localScale;
				}
		}

		private void checkNeedPauseGame (WindowType type)
		{
				// The first matching list wins; a type in neither list broadcasts nothing.
				foreach (WindowType item in needPauseGameWindow1) {
						if (item == type) {
								JsonData jsonData = new JsonData ();
								jsonData ["isInvincible"] = 0;
								// Only the help window asks for sliding to be enabled.
								if (type == WindowType.help) {
										jsonData ["isOpenSlide"] = 1;
								} else {
										jsonData ["isOpenSlide"] = 0;
								}
								HMessage.BroadcastMessage ("open_popWindow", jsonData);
								return;
						}
				}
				foreach (WindowType item in needPauseGameWindow2) {
						if (item == type) {
								JsonData jsonData = new JsonData ();
								jsonData ["isInvincible"] = 1;
								jsonData ["isOpenSlide"] = 0;
								HMessage.BroadcastMessage ("open_popWindow", jsonData);
								return;
						}
				}
		}

		private void checkNeedRestartGame (WindowType type)
		{
				foreach (WindowType item in needPauseGameWindow1) {
						if (item == type) {
								HMessage.BroadcastMessage ("close_popWindow", null);
								return;
						}
				}
				
				foreach (WindowType item in needPauseGameWindow2) {
						if (item == type) {
								HMessage.BroadcastMessage ("close_popWindow", null);
								return;
						}
				}

		}

		private void showPublicShade (WindowType type)
		{
				if (hasPublicShade (type)) {
						int length = openHandlers.Count;
						int count = length - 1;
						for (int i = count; i >= 0; i--) {
								// If another shaded window is already stacked, the shade just
								// moves to the new window's depth without fading in again.
								if (hasPublicShade (openHandlers [i])) {
										moveShade (type);
										publicShade.SetActive (true);
										return;
								}
						}
						publicShade.SetActive (true);
						// For the first shaded window, the shade fades from 0 to 0.8 alpha over
						// 0.15 s.
						publicShade.transform.localPosition = new Vector3 (0f, 0f, (getZDeep (type) + 1));
						AlphaAnimation animation = TAnimationTool.CheckComponent<AlphaAnimation> (publicShade) as AlphaAnimation;
						animation.from = 0f;
						animation.to = 0.8f;
						animation.duration = 0.15f;
						animation.Play ();
				}
		}

		public void hidePublicShade (WindowType type)
		{
				if (hasPublicShade (type)) {
						int length = openHandlers.Count;
						int count = length - 1;
						// Searches for the closing window from the top; if it is absent, count
						// stays at the top index and the search below skips the top entry.
						for (int i = count; i >= 0; i--) {
								if (openHandlers [i] == type) {
										count = i;
										break;
								}
						}
						// For a stack [A, B, C] with C closing, B is checked and then A; the first
						// shaded one gets the shade, and if none is shaded the shade is hidden.
						for (int i = count - 1; i >= 0; i--) {
								if (hasPublicShade (openHandlers [i])) {
										moveShade (openHandlers [i]);
										return;
								}
						}
						publicShade.SetActive (false);
				}
		}

		private void moveShade (WindowType type)
		{
				publicShade.transform.localPosition = new Vector3 (0, 0, getZDeep (type) + 1);
		}

		private float getZDeep (WindowType type)
		{
				UILevel level = allWindows [type].GetComponent<UIHandler> ().getUILevel ();
				// Each level sits 100 units lower in z than the one below it: level 3 with a
				// template z of 0 gives -300, and moveShade then puts the shade at -299.
				return -(int)level * 100 + allWindows [type].transform.localPosition.z;	
		}

		/// <summary>
		/// TIPS, BACK_GROUD, UI_DIALOG and TOP_ITEM levels never get the shared shade.
		/// </summary>
		private bool hasPublicShade (WindowType type)
		{
				UILevel level = allWindows [type].GetComponent<UIHandler> ().getUILevel ();
				return level != UILevel.TIPS && level != UILevel.BACK_GROUD && level != UILevel.UI_DIALOG && level != UILevel.TOP_ITEM;
		}


}
