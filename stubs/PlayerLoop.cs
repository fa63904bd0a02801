// Stand-in for the Unity engine: a plain replacement written from this project's scripts, not the engine.
// The player loop: fixed frames, the scripts' messages, coroutines, falling and touching, destroying and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Every frame advances a fixed 1/60 second before scaling; Unity's frames vary in length.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        public static int frameCount;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        private static double clock;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double until;
        }

        /// <summary>
        /// Starts the player afresh at the given scene, as a built player starts at scene 0.
        /// </summary>
        public static void Boot(int sceneBuildIndex)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            touching.Clear();
            frameCount = 0;
            clock = 0;
            Time.time = 0f;
            Time.timeScale = 1f;
            Input.axes.Clear();
            Input.keysDown.Clear();
            Application.hasQuit = false;
            SceneManager.LoadScene(sceneBuildIndex);
            EndFrame();
        }

        public static void RunFrame()
        {
            frameCount++;
            float step = FrameTime * Time.timeScale;
            clock += step;
            Time.time = (float)clock;
            // Physics runs before Start, so a new script can get OnTriggerEnter2D before its
            // Start; Unity calls Start before the script's first physics step.
            Physics(step);
            List<MonoBehaviour> scripts = Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf))
            {
                Send(script, "Update");
            }
            foreach (Routine routine in routines.ToList())
            {
                // Only a destroyed owner ends a coroutine here; Unity also stops it when the
                // owner's object is deactivated.
                if (routine.owner == null)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame < frameCount && clock >= routine.until - 1e-6)
                {
                    Advance(routine);
                }
            }
            EndFrame();
            Input.keysDown.Clear();
        }

        internal static List<GameObject> Active()
        {
            return objects.Where(o => !o.destroyed && o.activeSelf).ToList();
        }

        internal static void Awake(GameObject gameObject)
        {
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, "Awake");
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, string methodName)
        {
            Routine routine = new Routine { owner = owner, steps = (IEnumerator)Send(owner, methodName) };
            routines.Add(routine);
            Advance(routine);
        }

        // Runs a coroutine to its next yield; a WaitForSeconds holds it for that much scaled time.
        private static void Advance(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frameCount;
            routine.until = clock + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        // Calls a script's own method by name, as the engine does, if the script has one.
        private static object Send(MonoBehaviour script, string methodName, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Bodies fall; two boxes that start to overlap, one of them falling, each get OnTriggerEnter2D once.
        private static void Physics(float step)
        {
            List<GameObject> live = Active();
            foreach (GameObject gameObject in live)
            {
                Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
                if (body != null)
                {
                    body.fallSpeed += Rigidbody2D.Gravity * step;
                    gameObject.transform.Translate(0f, -body.fallSpeed * step, 0f);
                }
            }
            List<Collider2D> boxes = live.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider2D a = boxes[i];
                    Collider2D b = boxes[j];
                    bool falling = a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null;
                    if (falling && a.Overlaps(b) && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        Touch(a, b);
                        Touch(b, a);
                    }
                }
            }
            touching = now;
        }

        private static void Touch(Collider2D self, Collider2D other)
        {
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, "OnTriggerEnter2D", other);
            }
        }

        // Destroyed objects go at the end of the frame, then a scene load asked for in the frame takes place.
        private static void EndFrame()
        {
            Flush();
            if (SceneManager.pending >= 0)
            {
                var scene = SceneManager.scenesInBuild[SceneManager.pending];
                SceneManager.pending = -1;
                objects.Where(o => !o.keptOnLoad).ToList().ForEach(o => o.destroyed = true);
                objects.RemoveAll(o => o.destroyed);
                int kept = objects.Count;
                SceneManager.activeSceneName = scene.name;
                scene.build();
                // Every new object gets Awake, hidden ones too; Unity wakes an inactive object
                // only when it is first activated.
                objects.Skip(kept).ToList().ForEach(Awake);
                Flush();
                SceneManager.sceneLoaded?.Invoke(scene.name);
            }
        }

        private static void Flush()
        {
            foreach (GameObject gameObject in destroyQueue)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            destroyQueue.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scenes in build order: a name and what makes the scene's objects.
        /// </summary>
        public static readonly List<(string name, Action build)> scenesInBuild = new List<(string name, Action build)>();
        public static string activeSceneName;
        public static Action<string> sceneLoaded;
        internal static int pending = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            // An unknown name gives -1, so nothing loads; Unity logs an error.
            pending = scenesInBuild.FindIndex(s => s.name == sceneName);
        }
    }
}
