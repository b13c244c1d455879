// The engine stand-in's own part, in place of the Unity player loop: scene builders registered by
// name, one frame at a time (fixed step, scaled by Time.timeScale), key presses, and a reset for
// tests. Lifecycle as Unity runs it: Awake then OnEnable when an object is first active, Start
// before its first Update, OnDisable and coroutines stopped when their object is deactivated or
// destroyed, Destroy and LoadScene applied at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        internal static string pendingScene;
        static bool building;
        static int frame;

        public static bool quitRequested;
        public static event Action resetting;

        public static IEnumerable<GameObject> Objects
        {
            get { return objects.ToArray(); }
        }

        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        public static void Frame()
        {
            frame++;
            // A fixed step, unlike Unity's measured frame time: at timeScale 0.5, each frame adds
            // 0.01 s.
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    if (behaviour.Call("Start") is IEnumerator routine)
                    {
                        behaviour.StartCoroutine(routine);
                    }
                }
            }
            // FixedUpdate runs once per frame here, just before Update; Unity runs it zero or more
            // times per frame on its own fixed timestep.
            foreach (string method in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in Live())
                {
                    if (behaviour.started && Runs(behaviour))
                    {
                        behaviour.Call(method);
                    }
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                Step(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
            EndOfFrame();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                Frame();
            }
        }

        public static void Press(KeyCode key)
        {
            held.Add(key);
            Frame();
            held.Remove(key);
            released.Add(key);
            Frame();
            released.Remove(key);
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                DestroyNow(go);
            }
            doomed.Clear();
            coroutines.Clear();
            held.Clear();
            released.Clear();
            pendingScene = null;
            quitRequested = false;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            SceneManager.Reset();
            resetting?.Invoke();
        }

        internal static void Step(Coroutine coroutine)
        {
            if (coroutine.done || coroutine.steppedFrame == frame || Time.time < coroutine.wakeAt)
            {
                return;
            }
            coroutine.steppedFrame = frame;
            if (!coroutine.routine.MoveNext())
            {
                coroutine.done = true;
                return;
            }
            // Any yield other than WaitForSeconds resumes next frame here. Unity's WaitUntil,
            // WaitForEndOfFrame or a nested coroutine waits for its own condition.
            coroutine.wakeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
        }

        internal static void Sync()
        {
            if (building)
            {
                return;
            }
            foreach (GameObject go in objects.ToArray())
            {
                bool active = go.activeInHierarchy;
                foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (active && !behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        behaviour.Call("Awake");
                    }
                    if (active && behaviour.enabled && !behaviour.wasEnabled)
                    {
                        behaviour.wasEnabled = true;
                        behaviour.Call("OnEnable");
                    }
                    else if (!active && behaviour.wasEnabled)
                    {
                        Disable(behaviour);
                    }
                }
            }
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.awoken && behaviour.gameObject.activeInHierarchy;
        }

        static void Disable(MonoBehaviour behaviour)
        {
            if (behaviour.wasEnabled)
            {
                behaviour.wasEnabled = false;
                behaviour.Call("OnDisable");
            }
            StopCoroutines(behaviour);
        }

        static void StopCoroutines(MonoBehaviour behaviour)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => ReferenceEquals(c.owner, behaviour)))
            {
                coroutine.done = true;
            }
        }

        static void EndOfFrame()
        {
            FlushDestroyed();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
                FlushDestroyed();
            }
        }

        static void Load(string scene)
        {
            if (!scenes.TryGetValue(scene, out Action build))
            {
                Debug.Log("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject go in objects.Where(o => !Root(o).persistent).ToArray())
            {
                DestroyNow(go);
            }
            SceneManager.SetActive(scene);
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            Sync();
            SceneManager.Loaded();
        }

        static void FlushDestroyed()
        {
            foreach (Object obj in doomed.ToArray())
            {
                if (obj is GameObject go)
                {
                    foreach (GameObject child in objects.Where(o => IsUnder(o, go)).ToArray())
                    {
                        DestroyNow(child);
                    }
                }
                else if (obj is MonoBehaviour behaviour)
                {
                    Disable(behaviour);
                    behaviour.destroyed = true;
                }
                else
                {
                    obj.destroyed = true;
                }
            }
            doomed.Clear();
        }

        static void DestroyNow(GameObject go)
        {
            go.destroyed = true;
            foreach (Component component in go.components)
            {
                if (component is MonoBehaviour behaviour)
                {
                    Disable(behaviour);
                }
                component.destroyed = true;
            }
            objects.Remove(go);
        }

        static GameObject Root(GameObject go)
        {
            return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
        }

        static bool IsUnder(GameObject go, GameObject ancestor)
        {
            return ReferenceEquals(go, ancestor) || (go.transform.parent != null && IsUnder(go.transform.parent.gameObject, ancestor));
        }
    }
}
