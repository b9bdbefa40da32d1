// Stands in for the Unity engine: its own part, which loads the scenes, runs the frames and passes
// the user's taps to the scripts. A host drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingScene;

        private static readonly Dictionary<int, Action> builds = new Dictionary<int, Action>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static readonly HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
        private static GameObject pressed;

        /// <summary>
        /// What the GUI drew in the last frame.
        /// </summary>
        public static IReadOnlyList<string> Drawn => GUI.drawn;

        /// <summary>
        /// The build settings: the scene that a build index loads.
        /// </summary>
        public static void AddScene(int buildIndex, Action build)
        {
            builds[buildIndex] = build;
        }

        /// <summary>
        /// Starts the game as the engine does: time from zero, scene 0 loaded.
        /// </summary>
        public static void Launch()
        {
            Time.time = 0;
            SceneManager.LoadScene(0);
            LoadPendingScene();
        }

        public static void Frame()
        {
            Time.time += FrameTime;
            StartNewScripts();
            Send("Update");
            CheckTriggers();
            GUI.drawn.Clear();
            Send("OnGUI");
            GUI.typed = null;
            GUI.clicked = null;
            LoadPendingScene();
        }

        public static void Press(GameObject target, float x)
        {
            Input.held = true;
            MoveMouse(x);
            pressed = target;
            Send(target, "OnMouseDown");
        }

        public static void MoveMouse(float x)
        {
            Input.mousePosition = new Vector3(x, 0, 0);
        }

        public static void Release()
        {
            Input.held = false;

            if (pressed != null)
            {
                Send(pressed, "OnMouseUp");
            }

            pressed = null;
            LoadPendingScene();
        }

        /// <summary>
        /// What the user types into the text field, seen by the next frame.
        /// </summary>
        public static void Type(string text)
        {
            GUI.typed = text;
        }

        /// <summary>
        /// A click on the GUI button with that label, seen by the next frame.
        /// </summary>
        public static void Click(string label)
        {
            GUI.clicked = label;
        }

        private static void LoadPendingScene()
        {
            while (pendingScene is int index)
            {
                pendingScene = null;
                objects.Clear();
                started.Clear();
                overlapping.Clear();
                pressed = null;
                builds[index]();
                StartNewScripts();
            }
        }

        private static void StartNewScripts()
        {
            foreach (MonoBehaviour script in objects.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList())
            {
                if (started.Add(script))
                {
                    Invoke(script, "Start");
                }
            }
        }

        /// <summary>
        /// Two colliders whose spans on x begin to overlap both get OnTriggerEnter2D.
        /// </summary>
        private static void CheckTriggers()
        {
            List<Collider2D> colliders = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();

            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    float distance = Math.Abs(a.transform.position.x - b.transform.position.x);

                    if (distance >= (a.width + b.width) / 2)
                    {
                        overlapping.Remove((a, b));
                    }
                    else if (overlapping.Add((a, b)))
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                }
            }
        }

        private static void Send(string message)
        {
            foreach (GameObject target in objects.ToList())
            {
                Send(target, message);
            }
        }

        /// <summary>
        /// Messages are found by name on every script of the object, private or not.
        /// </summary>
        private static void Send(GameObject target, string message, params object[] arguments)
        {
            foreach (MonoBehaviour script in target.Components.OfType<MonoBehaviour>().ToList())
            {
                Invoke(script, message, arguments);
            }
        }

        private static void Invoke(MonoBehaviour script, string message, params object[] arguments)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
