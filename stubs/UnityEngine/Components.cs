/* Name of original file: Components.cs
 * Date it was created: 12-13-2026
 * Date Modified: N/A
 * Description of purpose: A plain stand-in for the engine, not the engine. It holds the components, the UI text and
 *     the scene events that the scripts use. It makes no sound and no picture: audio sources only keep what they play.
 */

using System;

namespace UnityEngine
{
    /// <summary>
    /// Moves its object by its velocity each frame.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        // The default force mode: one physics step on a mass of 1, in world space.
        public void AddForce(Vector3 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }

        // The same, in the object's own space.
        public void AddRelativeForce(Vector3 force)
        {
            AddForce(transform.rotation * force);
        }
    }

    /// <summary>
    /// Plays clips; the host reads what it plays and how many times it was started.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip playing;
        public int plays;

        public bool isPlaying
        {
            get { return playing != null; }
        }

        // Plays a clip on a new object at a point, which is dropped once the clip has played out.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(go, clip.length);
        }

        public void Play()
        {
            PlayOneShot(clip);
        }

        // A disabled source refuses to play.
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                playing = clip;
                plays++;
            }
        }

        public void Stop()
        {
            playing = null;
        }
    }

    /// <summary>
    /// A sound, known by its name, and its length in seconds.
    /// </summary>
    public class AudioClip : Object
    {
        public float length;
    }

    /// <summary>
    /// Draws its object while enabled.
    /// </summary>
    public class MeshRenderer : Behaviour
    {
    }

    /// <summary>
    /// A UI layer, shown while enabled.
    /// </summary>
    public class Canvas : Behaviour
    {
    }

    /// <summary>
    /// Marks an object that takes part in contacts.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// A contact between two solid objects, naming the other one.
    /// </summary>
    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A line of text in a canvas.
    /// </summary>
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Tells the scripts that a scene was loaded.
    /// </summary>
    public static class SceneManager
    {
        public static Action<Scene, LoadSceneMode> sceneLoaded;
    }

    /// <summary>
    /// A scene of the build list.
    /// </summary>
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    /// <summary>
    /// How a scene was loaded: it replaced the one before it.
    /// </summary>
    public enum LoadSceneMode
    {
        Single
    }
}
