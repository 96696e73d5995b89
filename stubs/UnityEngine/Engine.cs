// Stand-in for the Unity engine: the frame loop, the scene and prefab registry, coroutines,
// Invoke, Destroy and Instantiate. Not part of Unity's API: the example (the start) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Real seconds of one frame; game time advances by this times Time.timeScale.</summary>
        public const float FrameStep = 0.02f;
        public const int RandomSeed = 20161;
        internal const int DontDestroyScene = -1;

        private static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<GameObject> all = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        private static readonly List<Exception> exceptions = new List<Exception>();
        private static readonly List<AnimationCall> animationCalls = new List<AnimationCall>();

        private static int loadingDepth;
        private static bool buildingAsset;
        private static PendingLoad pendingLoad;
        private static int frame;
        private static double time, realTime;

        public static int CurrentScene { get; private set; } = -1;
        public static int FrameCount { get { return frame; } }
        public static bool QuitRequested { get; internal set; }
        public static RuntimePlatform Platform { get; set; } = RuntimePlatform.WindowsPlayer;

        /// <summary>Exceptions that scripts threw; Unity logs them and goes on, and so does this.</summary>
        public static IList<Exception> Exceptions { get { return exceptions; } }

        internal static double GameTime { get { return time; } }
        internal static double RealTime { get { return realTime; } }

        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }
        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }

        /// <summary>Ends every object and clears time, input and the registries, as a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in all.ToArray()) DestroyNow(go);
            roots.Clear(); all.Clear(); behaviours.Clear(); routines.Clear(); invokes.Clear();
            destroyQueue.Clear(); scenes.Clear(); prefabs.Clear(); assets.Clear(); exceptions.Clear(); animationCalls.Clear();
            pendingLoad = null; loadingDepth = 0; buildingAsset = false;
            frame = 0; time = 0; realTime = 0; CurrentScene = -1; QuitRequested = false;
            Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f;
            Input.Clear();
            Physics.Clear();
            Screen.Reset();
            QualitySettings.shadows = ShadowQuality.All;
            Cursor.visible = true;
            // Unity seeds Random differently at each start. Here every reset uses the fixed
            // RandomSeed, so each run draws the same sequence.
            Random.InitState(RandomSeed);
            PlayerPrefs.Reload();
        }

        /// <summary>Loads a scene at once, as Unity loads build index 0 on start.</summary>
        public static void LoadScene(int buildIndex)
        {
            pendingLoad = null;
            PerformLoad(buildIndex);
            ProcessDestroys();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++) Step();
        }

        public static void RunFor(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds / FrameStep - 1e-4));
        }

        public static IEnumerable<GameObject> LiveObjects()
        {
            foreach (GameObject go in all.ToArray())
            {
                if (!go.destroyed && !go.isAsset) yield return go;
            }
        }

        public static IList<GameObject> Roots { get { return roots.AsReadOnly(); } }

        /// <summary>The player presses a key: it is down in the next frame and up in the one after.</summary>
        public static void PressKey(KeyCode key) { Input.Press(key); }
        public static void SetAxis(string name, float value) { Input.SetAxis(name, value); }
        public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }
        public static void SetJoysticks(params string[] names) { Input.SetJoysticks(names); }

        // ---------------------------------------------------------------- frame loop

        public static void Step()
        {
            frame++;
            // Each frame lasts exactly FrameStep of real time, so Time.deltaTime is always 0.02
            // times Time.timeScale. In Unity, deltaTime follows the measured length of each frame.
            realTime += FrameStep;
            double dt = FrameStep * Time.timeScale;
            time += dt;
            Time.deltaTime = (float)dt;
            Input.BeginFrame();

            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.startCalled && mb.awakeCalled && !mb.destroyQueued && IsRunning(mb))
                {
                    mb.startCalled = true;
                    object r = Call(mb, "Start");
                    if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r);
                }
            }

            // FixedUpdate and the physics step run once per frame with that frame's scaled step,
            // not at Time.fixedDeltaTime intervals. Unity may run them zero, one or several times
            // in a frame to keep the fixed rate, and it steps physics by fixedDeltaTime. With
            // timeScale 0.5, this gives one step of 0.01 every frame, where Unity would give a
            // 0.02 step every other frame.
            if (Time.timeScale > 0f)
            {
                Broadcast("FixedUpdate");
                Physics.Simulate((float)dt);
                ResumeRoutines(Wait.FixedUpdate);
            }

            Broadcast("Update");
            ResumeRoutines(Wait.Frame);
            RunInvokes();
            RunAnimationCalls();
            Broadcast("LateUpdate");
            ResumeRoutines(Wait.EndOfFrame);
            ProcessDestroys();
            Input.EndFrame();
            ProcessLoad();
        }

        private static bool IsRunning(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.owner != null && mb.enabled && mb.owner.activeInHierarchy;
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.startCalled && IsRunning(mb)) Call(mb, message);
            }
        }

        // ---------------------------------------------------------------- registry

        internal static void Register(GameObject go)
        {
            all.Add(go);
            go.isAsset = buildingAsset;
            go.scene = CurrentScene;
            roots.Add(go);
        }

        internal static void AddRoot(GameObject go) { if (!roots.Contains(go)) roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { roots.Remove(go); }
        internal static int RootIndex(GameObject go) { return roots.IndexOf(go); }

        internal static void Attach(GameObject go, Component c)
        {
            c.owner = go;
            go.components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            if (!go.isAsset) behaviours.Add(mb);
            if (loadingDepth == 0 && go.activeInHierarchy) WakeUp(mb);
        }

        private static void WakeUp(MonoBehaviour mb)
        {
            if (!mb.awakeCalled)
            {
                mb.awakeCalled = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.enabledCalled && !mb.destroyed && mb.owner.activeInHierarchy)
            {
                mb.enabledCalled = true;
                Call(mb, "OnEnable");
            }
        }

        internal static void Activate(GameObject go)
        {
            if (loadingDepth > 0 || go.isAsset) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed) WakeUp(mb);
                Animator animator = c as Animator;
                if (animator != null && animator.enabled) animator.Fire(null);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelfFlag && go.activeInHierarchy) Activate(child.gameObject);
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                StopAllCoroutines(mb);
                DisableBehaviour(mb);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelfFlag) Deactivate(child.gameObject);
            }
        }

        internal static void EnableBehaviour(MonoBehaviour mb)
        {
            if (loadingDepth > 0) return;
            WakeUp(mb);
        }

        internal static void DisableBehaviour(MonoBehaviour mb)
        {
            if (!mb.enabledCalled) return;
            mb.enabledCalled = false;
            Call(mb, "OnDisable");
        }

        // ---------------------------------------------------------------- messages

        private static MethodInfo FindMethod(Type type, string name, int arity)
        {
            string key = type.FullName + "|" + name + "|" + arity;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == name && candidate.GetParameters().Length == arity && !candidate.IsGenericMethodDefinition)
                    {
                        m = candidate;
                        break;
                    }
                }
                if (m != null) break;
            }
            methods[key] = m;
            return m;
        }

        internal static object Call(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1 && args[0] != null && !ps[0].ParameterType.IsInstanceOfType(args[0])) return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException ?? e);
                return null;
            }
        }

        internal static void CallMessage(MonoBehaviour target, string name, params object[] args)
        {
            Call(target, name, args);
        }

        /// <summary>Sends a message (OnTriggerEnter...) to every script of the object.</summary>
        internal static void SendToScripts(GameObject go, string name, object arg)
        {
            if (go == null) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed && mb.awakeCalled) Call(mb, name, arg);
            }
        }

        internal static void Report(Exception e)
        {
            exceptions.Add(e);
            Console.Error.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        // ---------------------------------------------------------------- coroutines

        private enum Wait { None, Frame, FixedUpdate, EndOfFrame }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator root;
            public Coroutine handle;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public Wait wait;
            public int sinceFrame;
            public double untilTime = -1;
            public Coroutine waitRoutine;
            public AsyncOperation waitOperation;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.owner == null || !owner.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = owner, root = routine, handle = new Coroutine() };
            r.stack.Push(routine);
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        private static void Advance(Routine r)
        {
            r.wait = Wait.None;
            r.untilTime = -1;
            r.waitRoutine = null;
            r.waitOperation = null;
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    Finish(r);
                    return;
                }
                if (r.handle.done) return;
                if (!more)
                {
                    r.stack.Pop();
                    continue;
                }
                object y = top.Current;
                r.sinceFrame = frame;
                if (y is IEnumerator)
                {
                    r.stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is WaitForSeconds)
                {
                    r.wait = Wait.Frame;
                    r.untilTime = time + ((WaitForSeconds)y).seconds - 1e-7;
                }
                else if (y is WaitForFixedUpdate) r.wait = Wait.FixedUpdate;
                else if (y is WaitForEndOfFrame) r.wait = Wait.EndOfFrame;
                else if (y is Coroutine)
                {
                    r.wait = Wait.Frame;
                    r.waitRoutine = (Coroutine)y;
                }
                else if (y is AsyncOperation)
                {
                    r.wait = Wait.Frame;
                    r.waitOperation = (AsyncOperation)y;
                }
                else r.wait = Wait.Frame;
                return;
            }
            Finish(r);
        }

        private static void Finish(Routine r)
        {
            r.handle.done = true;
            routines.Remove(r);
        }

        private static void ResumeRoutines(Wait phase)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.handle.done || r.wait != phase) continue;
                if (phase == Wait.Frame && r.sinceFrame >= frame) continue;
                if (r.untilTime >= 0 && time < r.untilTime) continue;
                if (r.waitRoutine != null && !r.waitRoutine.done) continue;
                if (r.waitOperation != null && !r.waitOperation.isDone) continue;
                if (r.owner.destroyed) { Finish(r); continue; }
                Advance(r);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner == owner && r.root == routine) Finish(r);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine routine)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner == owner && r.handle == routine) Finish(r);
            }
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner == owner) Finish(r);
            }
        }

        // ---------------------------------------------------------------- Invoke

        private sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Exists(i => i.owner == owner && i.method == method);
        }

        private static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || time + 1e-7 < i.due) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat > 0f) i.due += i.repeat;
                else invokes.Remove(i);
                Call(i.owner, i.method);
            }
        }

        // ---------------------------------------------------------------- animation events

        private sealed class AnimationCall
        {
            public Animator animator;
            public double due;
            public string method;
        }

        /// <summary>Binds a call to a moment of a clip, as an animation event in the scene's data does; trigger null is the clip played on showing the object.</summary>
        public static void AddAnimationEvent(Animator animator, string trigger, float time, string method)
        {
            animator.AddClipEvent(trigger, time, method);
        }

        internal static void ScheduleAnimationEvent(Animator animator, float time, string method)
        {
            // Animation events are timed on unscaled real time, so they still fire while
            // Time.timeScale is 0. In Unity, an Animator in its default Normal update mode runs on
            // scaled time.
            animationCalls.Add(new AnimationCall { animator = animator, due = realTime + time, method = method });
        }

        private static void RunAnimationCalls()
        {
            foreach (AnimationCall call in animationCalls.ToArray())
            {
                if (realTime + 1e-7 < call.due) continue;
                animationCalls.Remove(call);
                if (call.animator == null || !call.animator.isActiveAndEnabled) continue;
                call.animator.gameObject.SendMessage(call.method);
            }
        }

        // ---------------------------------------------------------------- Destroy

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj.destroyQueued && delay <= 0f) return;
            if (delay <= 0f) obj.destroyQueued = true;
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, (float)(time + delay)));
        }

        private static void ProcessDestroys()
        {
            foreach (var entry in destroyQueue.ToArray())
            {
                if (time + 1e-7 < entry.Value) continue;
                destroyQueue.Remove(entry);
                DestroyNow(entry.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                bool wasActive = go.activeInHierarchy;
                if (wasActive) Deactivate(go);
                DestroyTree(go);
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                roots.Remove(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    DisableBehaviour(mb);
                    EndBehaviour(mb);
                }
                c.destroyed = true;
                if (c.owner != null) c.owner.components.Remove(c);
                return;
            }
            obj.destroyed = true;
        }

        /// <summary>OnDestroy runs for the whole tree first, so the scripts can still reach each other.</summary>
        private static void DestroyTree(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) EndBehaviour(mb);
                }
            }
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.components) c.destroyed = true;
                g.destroyed = true;
                all.Remove(g);
            }
        }

        private static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.children.ToArray()) CollectTree(child.gameObject, tree);
        }

        private static void EndBehaviour(MonoBehaviour mb)
        {
            StopAllCoroutines(mb);
            invokes.RemoveAll(i => i.owner == mb);
            if (mb.awakeCalled) Call(mb, "OnDestroy");
            behaviours.Remove(mb);
            Physics.Forget(mb.owner);
        }

        // ---------------------------------------------------------------- scenes

        internal sealed class PendingLoad
        {
            public int index;
            public AsyncOperation operation;
            public int framesLeft;
        }

        internal static void RequestLoad(int index, AsyncOperation operation)
        {
            // An asynchronous load always waits exactly one frame at progress 0.9, or longer while
            // allowSceneActivation is false, and then completes. In Unity, the wait depends on how
            // long the scene takes to load.
            pendingLoad = new PendingLoad { index = index, operation = operation, framesLeft = operation == null ? 0 : 1 };
        }

        private static void ProcessLoad()
        {
            PendingLoad p = pendingLoad;
            if (p == null) return;
            if (p.framesLeft > 0 || (p.operation != null && !p.operation.allowSceneActivation))
            {
                p.framesLeft--;
                if (p.operation != null) p.operation.progress = 0.9f;
                return;
            }
            pendingLoad = null;
            PerformLoad(p.index);
            ProcessDestroys();
            if (p.operation != null)
            {
                p.operation.progress = 1f;
                p.operation.done = true;
            }
        }

        private static void PerformLoad(int index)
        {
            Action build;
            if (!scenes.TryGetValue(index, out build))
            {
                Debug.LogError("Scene with build index " + index + " is not in the build.");
                return;
            }
            foreach (GameObject go in roots.ToArray())
            {
                if (go.scene != DontDestroyScene && !go.isAsset) DestroyNow(go);
            }
            CurrentScene = index;
            int first = all.Count;
            loadingDepth++;
            try
            {
                build();
            }
            catch (Exception e)
            {
                Report(e);
            }
            finally
            {
                loadingDepth--;
            }
            foreach (GameObject go in all.GetRange(first, all.Count - first))
            {
                if (go.transform.parentTransform == null && go.activeInHierarchy) Activate(go);
            }
        }

        // ---------------------------------------------------------------- resources

        internal static T LoadAsset<T>(string path) where T : Object
        {
            Object asset = LoadAsset(path, typeof(T));
            if (asset is GameObject && typeof(Component).IsAssignableFrom(typeof(T)))
            {
                return ((GameObject)asset).GetComponent(typeof(T)) as T;
            }
            return asset as T;
        }

        internal static Object LoadAsset(string path, Type type)
        {
            Object asset;
            Func<GameObject> build;
            if (prefabs.TryGetValue(path, out build))
            {
                if (!assets.TryGetValue(path, out asset))
                {
                    bool was = buildingAsset;
                    buildingAsset = true;
                    try { asset = build(); }
                    finally { buildingAsset = was; }
                    assets[path] = asset;
                }
                return asset;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object)) return null;
            string key = type.FullName + ":" + path;
            if (!assets.TryGetValue(key, out asset))
            {
                // Resources.Load in Unity gives null for a path with no asset. Here any
                // unregistered path of a non-GameObject, non-Component type yields a new empty
                // asset, cached per type and path and named after the last path segment. An
                // AudioClip made this way has a fixed length of one second.
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
                if (asset is AudioClip) ((AudioClip)asset).length = 1f;
                assets[key] = asset;
            }
            return asset;
        }

        internal static IEnumerable<Object> AllObjects()
        {
            foreach (GameObject go in all.ToArray())
            {
                yield return go;
                foreach (Component c in go.components.ToArray()) yield return c;
            }
        }

        // ---------------------------------------------------------------- Instantiate

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            bool was = buildingAsset;
            buildingAsset = false;
            loadingDepth++;
            GameObject copy;
            try
            {
                copy = CopyTree(source, null, map);
                foreach (var pair in map)
                {
                    if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
                }
            }
            finally
            {
                loadingDepth--;
                buildingAsset = was;
            }
            copy.name = source.name + "(Clone)";
            Vector3 pos = source.transform.localPosition;
            Quaternion rot = source.transform.localRotation;
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = pos;
            copy.transform.localRotation = rot;
            if (copy.activeInHierarchy) Activate(copy);
            return map[original];
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfFlag = source.activeSelfFlag;
            if (source.transform is RectTransform) copy.AddComponent<RectTransform>();
            Transform t = copy.transform;
            CopyFields(source.transform, t, map);
            map[source] = copy;
            map[source.transform] = t;
            if (parent != null)
            {
                roots.Remove(copy);
                t.parentTransform = parent;
                parent.children.Add(t);
            }
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(copy, cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, t, map);
            return copy;
        }

        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!engineType && !f.IsPublic && f.GetCustomAttribute(typeof(SerializeField)) == null) continue;
                    if (!engineType && !Serializable(f.FieldType)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        private static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType) return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            IList list = value as IList;
            if (list != null && t.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (value is Delegate) return null;
            object clone = Activator.CreateInstance(t, true);
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
            {
                foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Fields of a nested plain object are copied whether public or private, and
                    // whether or not they carry SerializeField. Unity's serializer copies only
                    // public or SerializeField fields of such classes when it instantiates.
                    if (!f.IsNotSerialized) f.SetValue(clone, CopyValue(f.GetValue(value), map));
                }
            }
            return clone;
        }

        private sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return o.instanceId; }
        }
    }
}
