// Part of the engine stand-in (UnityEngine): the frame loop a host drives, with life cycle, messages, coroutines and Destroy.
//
// Host API (what the engine player does):
//   EngineLoop.RunFrame(float deltaSeconds)   runs one frame: Time advances by deltaSeconds (time and deltaTime scaled by
//                                              Time.timeScale, realtimeSinceStartup/unscaledTime not), then the SDK's answers,
//                                              WaitForFixedUpdate, trigger contacts, Start for new behaviours, Update,
//                                              coroutines (null, WaitForSeconds, WWW, finished nested routines), LateUpdate,
//                                              WaitForEndOfFrame, then the frame's Destroy calls; Input's one-frame events clear.
//   Input.SetMousePosition(Vector3), Input.PressMouseButton(b)/ReleaseMouseButton(b), Input.PressKey(KeyCode)/ReleaseKey(KeyCode),
//   Input.SetTouches(params Touch[]): input seen by the next frame(s); a press or release shows as
//                                              GetXxxDown/GetXxxUp during the next RunFrame only.
//   EngineLoop.Reset(): a fresh start for the next test in the same process (objects, coroutines, Time, Input, trigger
//                                              contacts); settings the host made (paths, SDK flags, reachability) stay.
//   EngineLoop.MakePrefab(GameObject root): the asset loader's templates; out of the scene, Instantiate gives live copies.
//   EngineLoop.SetApplicationPaused(bool): the app goes to the background or comes back (OnApplicationPause).
//   Screen.SetResolution(width, height, fullscreen): screen size (default 960x640).
//   Application.persistentDataPath / streamingAssetsPath / dataPath / temporaryCachePath: settable folders;
//   Application.internetReachability settable; Application.isQuitting tells that Application.Quit was called.
//   PlayerPrefs.filePath: the prefs file (default persistentDataPath/PlayerPrefs.txt), loaded lazily, saved on each Set and Save.
//   Resources.Register(path, Object) / Resources.RegisterLoader(Func<string, Type, Object[]>): what Resources.Load/LoadAll find.
//   AndroidJavaObject.receiverName, .paySucceeds, .loginSucceeds, .loginAccount: the SDK bridge (see Android.cs).
//   Application.levelBuilder = index => {...}: makes level index's objects after Application.LoadLevel cleared the old ones.
//   Application.logMessageReceived: every Debug.Log/LogWarning/LogError/LogException (all also written to stderr).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();

        internal enum Wait { Frame, Seconds, EndOfFrame, FixedUpdate, Routine, WWW }

        public static void RunFrame(float deltaSeconds)
        {
            Time.BeginFrame(deltaSeconds);
            AndroidJavaObject.Deliver();
            Resume(Wait.FixedUpdate);
            Physics.Step();
            ForEachBehaviour(RunStart);
            ForEachBehaviour(mb => { RunStart(mb); if (mb.isActiveAndEnabled && !mb.isDestroyed) CallMessage(mb, "Update"); });
            Resume(Wait.Frame);
            ForEachBehaviour(mb => { if (mb.started) CallMessage(mb, "LateUpdate"); });
            Resume(Wait.EndOfFrame);
            ProcessDestroys();
            if (Application.levelToLoad >= 0) LoadLevel();
            Input.EndFrame();
        }

        // Host side (tests): a fresh start in the same process; every object, prefab and coroutine goes, Time, Input
        // and the SDK's pending answers start over. The game's own static fields are the host's to reset.
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            Application.levelToLoad = -1;
            Application.isQuitting = false;
            Time.Reset();
            Input.Reset();
            AndroidJavaObject.Deliver(false);
            Physics.Reset();
        }

        // Host side: the device sends the app to the background (true) or brings it back (false).
        public static void SetApplicationPaused(bool paused)
        {
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy) SendMessageTo(go, "OnApplicationPause", paused);
        }

        static void LoadLevel()
        {
            int index = Application.levelToLoad;
            Application.levelToLoad = -1;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.isPrefab) DestroyNow(go);
            pendingDestroy.Clear();
            if (Application.levelBuilder != null) Application.levelBuilder(index);
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy) SendMessageTo(go, "OnLevelWasLoaded", index);
        }

        // Host side (the asset loader): makes root a prefab, as the engine's loaded assets are: out of the scene, its
        // objects are never active in the hierarchy (no Awake, Update, Find), and Object.Instantiate gives live copies.
        public static void MakePrefab(GameObject root)
        {
            if (root.transform.parent != null) root.transform.SetParent(null, false);
            bool was = root.activeInHierarchy;
            root.isPrefab = true;
            if (was) ActivationChanged(root, false);
        }

        // ---- registry
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static GameObject[] AllGameObjects() { return objects.ToArray(); }

        static void ForEachBehaviour(Action<MonoBehaviour> action)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.isDestroyed && mb.m_Enabled && go.activeInHierarchy) action(mb);
                }
            }
        }

        static void RunStart(MonoBehaviour mb)
        {
            if (mb.started) return;
            mb.started = true;
            object r = CallMessage(mb, "Start");
            if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, null);
        }

        // ---- life cycle
        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || !c.gameObject.activeInHierarchy) return;
            Awaken(mb);
            if (mb.m_Enabled && !mb.isDestroyed && mb.gameObject.activeInHierarchy) CallMessage(mb, "OnEnable");
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            CallMessage(mb, "Awake");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.isDestroyed || !mb.gameObject.activeInHierarchy) return;
            if (mb.m_Enabled) { Awaken(mb); if (mb.m_Enabled) CallMessage(mb, "OnEnable"); }
            else if (mb.awoken) CallMessage(mb, "OnDisable");
        }

        // go (and its descendants that are active in themselves) just became active or inactive in the hierarchy.
        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            List<GameObject> changed = new List<GameObject>();
            CollectActivation(go.transform, changed, true);
            foreach (GameObject g in changed)
            {
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.isDestroyed) continue;
                    if (nowActive)
                    {
                        if (!g.activeInHierarchy) break;
                        Awaken(mb);
                        if (mb.m_Enabled && !mb.isDestroyed && g.activeInHierarchy) CallMessage(mb, "OnEnable");
                    }
                    else
                    {
                        if (mb.awoken && mb.m_Enabled) CallMessage(mb, "OnDisable");
                        StopCoroutines(mb, x => true);
                    }
                }
            }
        }
        static void CollectActivation(Transform t, List<GameObject> into, bool root)
        {
            if (!root && !t.gameObject.m_ActiveSelf) return;
            into.Add(t.gameObject);
            foreach (Transform c in t.children.ToArray()) CollectActivation(c, into, false);
        }

        // ---- destroy
        internal static void ScheduleDestroy(Object obj, float t)
        {
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : -1f));
        }
        static void ProcessDestroys()
        {
            foreach (KeyValuePair<Object, float> p in pendingDestroy.ToArray())
            {
                if (p.Value >= 0f && Time.time < p.Value) continue;
                pendingDestroy.Remove(p);
                DestroyNow(p.Key);
            }
        }
        internal static void DestroyNow(Object obj)
        {
            if (obj.isDestroyed) return;
            if (obj is GameObject) DestroyGameObject((GameObject)obj);
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj is Component)
            {
                Component c = (Component)obj;
                BeforeDestroy(c);
                if (c.gameObject != null) c.gameObject.components.RemoveAll(x => ReferenceEquals(x, c));
                c.isDestroyed = true;
            }
            else obj.isDestroyed = true;
        }
        static void DestroyGameObject(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                go.m_ActiveSelf = false;
                ActivationChanged(go, false);
            }
            List<Transform> all = new List<Transform>(go.transform.SelfAndDescendants());
            foreach (Transform t in all)
                foreach (Component c in t.gameObject.components.ToArray()) BeforeDestroy(c);
            Transform parent = go.transform.m_Parent;
            if (parent != null) { parent.children.RemoveAll(x => ReferenceEquals(x, go.transform)); go.transform.m_Parent = null; }
            foreach (Transform t in all)
            {
                GameObject g = t.gameObject;
                objects.RemoveAll(x => ReferenceEquals(x, g));
                foreach (Component c in g.components) c.isDestroyed = true;
                g.isDestroyed = true;
            }
        }
        static void BeforeDestroy(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.isDestroyed || mb.destroying) return;
            mb.destroying = true;
            if (mb.awoken && mb.m_Enabled && mb.gameObject.activeInHierarchy) CallMessage(mb, "OnDisable");
            if (mb.awoken) CallMessage(mb, "OnDestroy");
            StopCoroutines(mb, x => true);
        }

        // ---- messages by name (private methods too)
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        // The method a message by this name reaches on the type (private and inherited ones too): with an argument, one
        // taking it, else one taking nothing; without, one taking nothing, else one taking a reference.
        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            Dictionary<string, MethodInfo> byName;
            if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo>();
            string key = arg == null ? name : name + ":" + arg.GetType().FullName;
            MethodInfo found;
            if (byName.TryGetValue(key, out found)) return found;
            MethodInfo noArg = null, oneArg = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && noArg == null) noArg = m;
                    else if (ps.Length == 1 && oneArg == null && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) oneArg = m;
                }
                if (noArg != null || oneArg != null) break;
            }
            found = (arg != null ? oneArg ?? noArg : noArg ?? oneArg);
            byName[key] = found;
            return found;
        }

        internal static object Call(object target, MethodInfo m, object arg)
        {
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        static object CallMessage(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, null);
            return m == null ? null : Call(mb, m, null);
        }

        internal static bool SendMessageTo(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.isDestroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value);
                if (m == null) continue;
                any = true;
                object r = Call(mb, m, value);
                if (r is IEnumerator && mb.gameObject.activeInHierarchy) StartCoroutine(mb, (IEnumerator)r, name);
            }
            return any;
        }

        // ---- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.isDestroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.finished) return;
            c.stepFrame = Time.frameCount;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (c.finished) return;
            if (!more) { Finish(c); return; }
            object y = c.routine.Current;
            c.waitingOn = y;
            if (y is IEnumerator) y = c.waitingOn = StartCoroutine(c.owner, (IEnumerator)y, null);
            if (c.finished) return;
            if (y is WaitForSeconds) { c.wait = Wait.Seconds; c.resumeAt = Time.time + ((WaitForSeconds)y).seconds; }
            else if (y is WaitForEndOfFrame) c.wait = Wait.EndOfFrame;
            else if (y is WaitForFixedUpdate) c.wait = Wait.FixedUpdate;
            else if (y is WWW) c.wait = Wait.WWW;
            else if (y is Coroutine && !((Coroutine)y).finished) { c.wait = Wait.Routine; ((Coroutine)y).waiter = c; }
            else c.wait = Wait.Frame;
        }

        static void Finish(Coroutine c)
        {
            c.finished = true;
            coroutines.Remove(c);
            Coroutine w = c.waiter;
            if (w != null && !w.finished && w.wait == Wait.Routine && w.waitingOn == c) Step(w);
        }

        static void Resume(Wait kind)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.finished || c.wait != kind) continue;
                bool go;
                switch (kind)
                {
                    case Wait.Seconds: go = c.stepFrame < Time.frameCount && Time.time >= c.resumeAt; break;
                    case Wait.WWW: go = ((WWW)c.waitingOn).isDone; break;
                    case Wait.EndOfFrame: go = true; break;
                    default: go = c.stepFrame < Time.frameCount; break;
                }
                if (go) Step(c);
            }
            if (kind == Wait.Frame) { Resume(Wait.Seconds); Resume(Wait.WWW); }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.owner == (object)owner && which(c)) { c.finished = true; coroutines.Remove(c); }
        }
    }
}
