/* Name of original file: Object.cs
 * Date it was created: 12-13-2026
 * Date Modified: N/A
 * Description of purpose: A plain stand-in for the engine, not the engine. It holds the object model that the scripts
 *     use: objects, components, behaviours, game objects and transforms.
 */

using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object: a name, and the static calls that destroy, copy and find objects.
    /// </summary>
    public class Object
    {
        public string name;

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null)
            {
                Engine.doomed.Add((obj, Engine.time + t));
            }
        }

        // A copy of the original, of the original's own type.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Copy(original as GameObject, position, rotation) as T;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            // Newest object first, so a freshly loaded scene's objects come before kept ones.
            for (int i = Engine.objects.Count - 1; i >= 0; i--)
            {
                foreach (var component in Engine.objects[i].components)
                {
                    if (component is T found && !(component is Behaviour behaviour && !behaviour.enabled))
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject) obj).kept = true;
        }
    }

    /// <summary>
    /// A part of a game object.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component) MemberwiseClone();
        }
    }

    /// <summary>
    /// A component that can be switched on and off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Base of the scripts; the engine sends them its messages by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    /// <summary>
    /// An object of a scene, or a prefab kept out of the scene, with its components.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public readonly List<Component> components = new List<Component>();
        internal bool kept;

        // A prefab is not part of the scene: no messages, and Find and FindObjectOfType skip it.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            transform.transform = transform;
            if (!prefab)
            {
                Engine.objects.Add(this);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Engine.Attach(this, component);
            return component;
        }

        // "A/B" finds the object B whose parent is named A.
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            return Engine.objects.FirstOrDefault(o => Matches(o.transform, path, path.Length - 1));
        }

        static bool Matches(Transform t, string[] path, int i)
        {
            return t.gameObject.name == path[i] && (i == 0 || t.parent != null && Matches(t.parent, path, i - 1));
        }
    }

    /// <summary>
    /// Position, rotation and scale of a game object, and its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            // The inverse of a unit quaternion is its conjugate.
            return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w) * direction;
        }
    }
}
