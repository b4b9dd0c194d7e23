// A plain stand-in for the Unity engine: the engine's part (frames, coroutines, input, touches, scene loads),
// driven by a host program or a test. There is no physics and no rendering: touches come from the host.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Code that creates a scene's objects, run when LoadScene of that name completes.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static float horizontal;
        internal static string sceneToLoad;
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static float realtime;
        static int frameCount;

        /// <summary>No objects, time 0, timeScale 1, no keys, no scene.</summary>
        public static void Reset()
        {
            objects.Clear(); Scenes.Clear(); down.Clear(); up.Clear(); toDestroy.Clear(); coroutines.Clear();
            horizontal = 0; sceneToLoad = null; realtime = 0; frameCount = 0;
            Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0; Time.timeScale = 1;
            SceneManager.active = new Scene();
        }

        /// <summary>Takes the object out of the scene, as a prefab asset: not found by tag, no messages, untouched by loads.</summary>
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            return go;
        }

        public static void Press(KeyCode key) => down.Add(key);
        public static void Release(KeyCode key) => up.Add(key);
        public static void SetAxis(string axis, float value) => horizontal = axis == "Horizontal" ? value : horizontal;

        /// <summary>The physics engine's part: every behaviour of each object gets OnCollisionEnter2D for the other.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            foreach (var behaviour in Behaviours(a)) behaviour.Send("OnCollisionEnter2D", new Collision2D(b));
            foreach (var behaviour in Behaviours(b)) behaviour.Send("OnCollisionEnter2D", new Collision2D(a));
        }

        /// <summary>One frame of the given seconds of real time.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            realtime += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            var behaviours = new List<MonoBehaviour>();
            foreach (var go in objects.ToArray()) behaviours.AddRange(Behaviours(go));
            foreach (var b in behaviours) if (!b.awoken && Runs(b)) { b.awoken = true; b.Send("Awake"); }
            foreach (var b in behaviours) if (!b.started && Runs(b)) { b.started = true; b.Send("Start"); }
            foreach (var b in behaviours) if (b.started && Runs(b)) b.Send("Update");

            foreach (var c in coroutines.ToArray())
            {
                if (Runs(c.owner) && (c.frame == frameCount || realtime < c.resumeAt)) continue;
                coroutines.Remove(c);
                if (Runs(c.owner)) Step(c.owner, c.routine);
            }

            foreach (var d in toDestroy.ToArray())
                if (Time.time >= d.at)
                {
                    toDestroy.Remove(d);
                    Remove(d.obj);
                }

            if (sceneToLoad != null)
            {
                foreach (var go in objects.ToArray()) if (!go.kept) Remove(go);
                SceneManager.active = new Scene { name = sceneToLoad };
                Time.timeSinceLevelLoad = 0;
                var build = Scenes.GetValueOrDefault(sceneToLoad);
                sceneToLoad = null;
                build?.Invoke();
            }
            down.Clear();
            up.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Step(owner, routine);

        static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + " in a coroutine of " + owner.GetType().Name + ": " + e.Message);
                return;
            }
            float wait = routine.Current is WaitForSecondsRealtime w ? w.waitTime : 0;
            coroutines.Add((owner, routine, realtime + wait, frameCount));
        }

        internal static void Destroy(Object obj, float t) => toDestroy.Add((obj, Time.time + t));

        internal static void Keep(Object target)
        {
            var go = target is Component c ? c.gameObject : (GameObject)target;
            go.kept = true;
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go) objects.Remove(go);
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        static bool Runs(MonoBehaviour b) => b && b.gameObject.activeSelf && objects.Contains(b.gameObject);

        static IEnumerable<MonoBehaviour> Behaviours(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour b && Runs(b)) yield return b;
        }
    }
}
