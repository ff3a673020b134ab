// Stands in for the Unity engine, which can't run here: its objects and components, only the
// members that the game's scripts and the example call, written from those calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A copy of a prefab with its name, tag and position, placed in the scene.</summary>
        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.position = source.transform.position;
            Engine.objects.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            var gameObject = (GameObject)obj;
            Engine.objects.Remove(gameObject);
            gameObject.components.ForEach(c => c.destroyed = true);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        /// <summary>A new object, not in the scene until the engine's part adds it to Engine.objects.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>Adds the component and, for a script, calls its Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                Engine.Call(script, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield; the engine's frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public enum CameraClearFlags { Skybox, SolidColor }

    public class Camera : Component
    {
        public CameraClearFlags clearFlags;
        public Color backgroundColor;
    }

    public enum ForceMode { VelocityChange }

    /// <summary>No physics runs here: a force only changes the velocity it holds.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>Plays nothing: reports the state it would play.</summary>
    public class Animator : Component
    {
        public void Play(string stateName)
        {
            Engine.shown.Add("animation " + stateName);
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing: reports each clip it would play.</summary>
    public class AudioSource : Component
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            Engine.shown.Add("sound " + clip.name);
        }
    }

    public static class Resources
    {
        /// <summary>Blank placeholders of the prefabs, by name, which the example registers.</summary>
        public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Object Load(string path)
        {
            return prefabs[path];
        }
    }

    public static class Application
    {
        /// <summary>The save folder: the PERSISTENT_DATA_PATH setting, else the current folder.</summary>
        public static string persistentDataPath => Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? ".";
    }

    /// <summary>The engine's log, on standard error.</summary>
    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
