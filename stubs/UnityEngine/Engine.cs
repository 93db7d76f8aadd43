/* Name of original file: Engine.cs
 * Date it was created: 12-13-2026
 * Date Modified: N/A
 * Description of purpose: A plain stand-in for the engine, not the engine. It runs the frames, sends the messages,
 *     loads the scenes of the build list and keeps the time and the input that the host sets.
 */

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop, driven by the host: the build list, frames, contacts and the mouse.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Scene scene;
        public static bool quit;
        public static GameObject hovered;
        internal static (string name, Action build)[] scenes;
        internal static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        internal static int pendingLoad = -1;
        internal static double time;
        internal static double step;
        static readonly GameObject[] pressedOn = new GameObject[3];

        // Starts the host afresh with a build list and loads its first scene.
        public static void Start(params (string name, Action build)[] buildList)
        {
            objects.Clear();
            doomed.Clear();
            scenes = buildList;
            time = 0;
            Time.timeScale = 1;
            quit = false;
            hovered = null;
            Input.Clear();
            SceneManager.sceneLoaded = null;
            Load(0);
        }

        // One frame of 1/60 s: Start, physics, the mouse, Update, then destroys and a scene load.
        public static void Frame()
        {
            step = Time.timeScale / 60.0;
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started && IsLive(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var go in objects)
            {
                var rb = go.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    go.transform.position += rb.velocity * (float) step;
                }
            }
            if (objects.Contains(hovered))
            {
                SendAll(hovered, "OnMouseOver");
            }
            foreach (var behaviour in behaviours)
            {
                if (IsLive(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            Input.buttonsDown.Clear();
            time += step;
            // The small margin keeps float steps from putting a delayed destroy one frame late.
            foreach (var d in doomed.Where(d => d.due <= time + 1e-6).ToList())
            {
                doomed.Remove(d);
                Remove(d.obj);
            }
            if (pendingLoad >= 0)
            {
                Load(pendingLoad);
            }
        }

        // A trigger message (one object entering or leaving the other's trigger) or a collision, sent to both.
        public static bool Contact(string message, GameObject a, GameObject b)
        {
            var colliderA = a.GetComponent<Collider>();
            var colliderB = b.GetComponent<Collider>();
            if (colliderA == null || colliderB == null)
            {
                return false;
            }
            bool hit = message == "OnCollisionEnter";
            SendAll(b, message, hit ? new Collision { gameObject = a } : colliderA);
            SendAll(a, message, hit ? new Collision { gameObject = b } : colliderB);
            return true;
        }

        // A mouse button goes down or up; released over the object it was pressed on, that object gets OnMouseUp.
        public static void Mouse(int button, bool down)
        {
            Input.mouse[button] = down;
            if (down)
            {
                pressedOn[button] = hovered;
            }
            else if (hovered == pressedOn[button] && objects.Contains(hovered))
            {
                SendAll(hovered, "OnMouseUp");
            }
        }

        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (var component in original.components)
            {
                Attach(clone, component.Copy());
            }
            return clone;
        }

        internal static void Attach(GameObject go, Component component)
        {
            component.gameObject = go;
            component.transform = go.transform;
            if (component is MonoBehaviour behaviour)
            {
                behaviour.started = false;
            }
            go.components.Add(component);
            if (objects.Contains(go))
            {
                Send(component, "OnEnable");
            }
        }

        static void Load(int index)
        {
            pendingLoad = -1;
            foreach (var go in objects.Where(o => !IsKept(o.transform)).ToList())
            {
                Remove(go);
            }
            scene = new Scene { buildIndex = index, name = scenes[index].name };
            scenes[index].build();
            try
            {
                SceneManager.sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
            }
            catch (Exception e)
            {
                Report("sceneLoaded", e);
            }
        }

        // An object is kept by DontDestroyOnLoad on itself or on one of its parents.
        static bool IsKept(Transform t)
        {
            return t != null && (t.gameObject.kept || IsKept(t.parent));
        }

        static bool IsUnder(Transform t, GameObject top)
        {
            return t != null && (t.gameObject == top || IsUnder(t.parent, top));
        }

        static bool IsLive(MonoBehaviour behaviour)
        {
            return behaviour.enabled && objects.Contains(behaviour.gameObject) && behaviour.gameObject.components.Contains(behaviour);
        }

        // Destroys a component, or an object with its children.
        static void Remove(Object obj)
        {
            if (obj is Component component)
            {
                if (component.gameObject.components.Remove(component) && objects.Contains(component.gameObject))
                {
                    Send(component, "OnDisable");
                }
                return;
            }
            foreach (var go in objects.Where(o => IsUnder(o.transform, (GameObject) obj)).ToList())
            {
                objects.Remove(go);
                SendAll(go, "OnDisable");
            }
        }

        static void SendAll(GameObject go, string message, object arg = null)
        {
            foreach (var component in go.components.ToList())
            {
                Send(component, message, arg);
            }
        }

        // Finds the message by name, private or public, with or without its one parameter.
        static void Send(Component component, string message, object arg = null)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(component, method.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Report(component.GetType().Name + "." + message, e.InnerException);
            }
        }

        // Writes an exception out, as the engine's console does, and the frame goes on.
        static void Report(string where, Exception e)
        {
            Console.WriteLine("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// The game's clock: the time at the frame's start, and how fast it runs.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public const float fixedDeltaTime = 0.02f;

        // The length of this frame, scaled.
        public static float deltaTime
        {
            get { return (float) Engine.step; }
        }

        public static float time
        {
            get { return (float) Engine.time; }
        }
    }

    /// <summary>
    /// The input that the host holds or presses: axes, named buttons and mouse buttons.
    /// </summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttonsDown = new HashSet<string>();
        public static readonly string[] buttonNames = { "Pause" };
        internal static readonly bool[] mouse = new bool[3];

        public static float GetAxis(string axisName)
        {
            return axes[axisName];
        }

        public static bool GetMouseButton(int button)
        {
            return mouse[button];
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }

        internal static void Clear()
        {
            axes["Horizontal"] = 0;
            axes["Vertical"] = 0;
            buttonsDown.Clear();
            System.Array.Clear(mouse);
        }
    }

    /// <summary>
    /// Scene loading and quitting.
    /// </summary>
    public static class Application
    {
        // The scene loads at the end of the frame that asked for it.
        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.scenes.Length)
            {
                throw new ArgumentException("scene " + index + " is not in the build list");
            }
            Engine.pendingLoad = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.FindIndex(Engine.scenes, s => s.name == name));
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Writes to the console, which is standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
