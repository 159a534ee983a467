// Stand-in for the Unity player loop (Unity is not here): the scene in build order, frames of a
// fixed step, the scripts' messages, coroutines, Invoke, trigger overlaps, deferred Destroy and
// scene loads. Not Unity's API: the part of the engine that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame adds exactly this much to Time.time, unlike Unity's varying frame time, so a
        /// run always repeats the same timings.
        /// </summary>
        public const float FrameTime = 0.02f;

        internal class Routine
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator steps;
            public float resumeAt;
            public int resumeFrame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        static bool building;
        static int pendingScene = -1;

        static int frameCount;
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>
        /// Registers the next scene of the build order under its name.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        internal static int SceneIndex(string name)
        {
            return scenes.FindIndex(s => s.name == name);
        }

        /// <summary>
        /// Forgets every scene, object and timer, for a new game in the same process.
        /// </summary>
        public static void Reset()
        {
            scenes.Clear();
            Clear();
            frameCount = 0;
            Time.time = 0;
            pendingScene = -1;
        }

        static void Clear()
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = true;
            }
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            overlaps.Clear();
        }

        internal static void Load(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Console.WriteLine("scene " + index + " is not built");
                return;
            }
            pendingScene = index;
        }

        /// <summary>
        /// Builds the scene of that build index now, in place of the current one.
        /// </summary>
        public static void LoadNow(int index)
        {
            Clear();
            Application.loadedLevel = index;
            Console.WriteLine("scene " + scenes[index].name);
            building = true;
            scenes[index].build();
            building = false;
            AwakeAll();
        }

        internal static void AwakeAll()
        {
            if (building)
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken && s.gameObject.activeInHierarchy).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => !s.destroyed);
        }

        static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;
        }

        public static void Frame()
        {
            frameCount++;
            Time.time = frameCount * FrameTime;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started && s.enabled && Live(s)).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            Broadcast("Update");
            foreach (Routine routine in routines.ToList())
            {
                if (!routines.Contains(routine) || frameCount < routine.resumeFrame || Time.time < routine.resumeAt - 0.0001f)
                {
                    continue;
                }
                if (!Live(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (routine.steps == null)
                {
                    routines.Remove(routine);
                    Call(routine.owner, routine.method);
                }
                else
                {
                    Step(routine);
                }
            }
            Broadcast("LateUpdate");
            // Trigger messages come after LateUpdate here; Unity sends them in its physics step,
            // before Update.
            Triggers();
            foreach (Object obj in destroyQueue.ToList())
            {
                Remove(obj);
            }
            destroyQueue.Clear();
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadNow(index);
            }
        }

        /// <summary>
        /// Calls the method on every started script that is still live and enabled when its turn
        /// comes.
        /// </summary>
        static void Broadcast(string method)
        {
            foreach (MonoBehaviour script in Scripts().Where(s => s.started).ToList())
            {
                if (Live(script) && script.enabled)
                {
                    Call(script, method);
                }
            }
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            {
                Frame();
            }
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToList())
                {
                    Remove(child.gameObject);
                }
                gameObject.destroyed = true;
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                objects.Remove(gameObject);
                routines.RemoveAll(r => r.owner.gameObject == gameObject);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                routines.RemoveAll(r => r.owner == component);
            }
        }

        /// <summary>
        /// Sends a message to every script on the object: a method that returns IEnumerator runs
        /// as a coroutine.
        /// </summary>
        public static void SendMessage(GameObject gameObject, string method, params object[] args)
        {
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, method, args);
            }
        }

        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.Message(method, args.Length);
            if (info == null)
            {
                return;
            }
            object result;
            try
            {
                result = info.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(script, method, e.InnerException);
                return;
            }
            if (result is IEnumerator steps)
            {
                Routine routine = new Routine { owner = script, method = method, steps = steps };
                routines.Add(routine);
                Step(routine);
            }
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.steps.MoveNext();
            }
            catch (Exception e)
            {
                Report(routine.owner, routine.method, e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.resumeFrame = frameCount + 1;
            routine.resumeAt = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        static void Report(MonoBehaviour script, string method, Exception e)
        {
            Report(script.GetType().Name + "." + method + " on " + script.gameObject.name, e);
        }

        internal static void Report(string source, Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + source + ")");
        }

        static bool Present(Collider collider)
        {
            return !collider.destroyed && !collider.gameObject.destroyed && collider.gameObject.activeInHierarchy && collider.enabled;
        }

        /// <summary>
        /// Two enabled box colliders of active objects, at least one a trigger, overlapping in x-y.
        /// </summary>
        static void Triggers()
        {
            // Unlike Unity, no Rigidbody is needed, z is ignored and no OnTriggerStay is sent.
            // Pairs are stored lower collider id first, so each overlap is one entry and enter
            // messages go out in id order.
            List<(Collider collider, Vector3 min, Vector3 max)> boxes = objects
                .Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<BoxCollider>())
                .Where(c => c.enabled)
                .Select(c => (collider: (Collider)c, centre: c.transform.position, extents: c.Extents()))
                .Select(b => (b.collider, min: b.centre - b.extents, max: b.centre + b.extents))
                .OrderBy(b => b.min.x)
                .ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count && boxes[j].min.x < boxes[i].max.x; j++)
                {
                    if ((boxes[i].collider.isTrigger || boxes[j].collider.isTrigger) && boxes[i].min.y < boxes[j].max.y && boxes[j].min.y < boxes[i].max.y)
                    {
                        now.Add(boxes[i].collider.id < boxes[j].collider.id ? (boxes[i].collider, boxes[j].collider) : (boxes[j].collider, boxes[i].collider));
                    }
                }
            }
            HashSet<(Collider, Collider)> before = overlaps;
            overlaps = now;
            foreach ((Collider a, Collider b) in now.Where(p => !before.Contains(p)).OrderBy(p => p.Item1.id).ThenBy(p => p.Item2.id))
            {
                SendMessage(a.gameObject, "OnTriggerEnter", b);
                SendMessage(b.gameObject, "OnTriggerEnter", a);
            }
            foreach ((Collider a, Collider b) in before.Where(p => !now.Contains(p) && Present(p.Item1) && Present(p.Item2)))
            {
                SendMessage(a.gameObject, "OnTriggerExit", b);
                SendMessage(b.gameObject, "OnTriggerExit", a);
            }
        }
    }
}
