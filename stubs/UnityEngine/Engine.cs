// Stands in for the Unity engine's player loop, which can't run here: fixed frames of 1/60 s that
// start and update the scripts, step their coroutines and load scenes at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public bool endOfFrame;
        }

        /// <summary>The live objects of the scene, and those kept by DontDestroyOnLoad.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>What the engine would play or show (sounds, animations, ads), in order.</summary>
        public static readonly List<string> shown = new List<string>();
        /// <summary>Builds the scene of a build index, once LoadScene has taken effect.</summary>
        public static Action<int> buildScene;
        public static int scene = -1;
        internal static int? sceneToLoad;
        static int frame;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void Reset()
        {
            objects.ToList().ForEach(o => Object.Destroy(o));
            coroutines.Clear();
            shown.Clear();
            Input.fingers.Clear();
            Input.keysDown.Clear();
            sceneToLoad = null;
            scene = -1;
        }

        public static void Frame()
        {
            var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => !s.destroyed))
            {
                Call(script, "Update");
            }
            Step(false);
            Step(true);
            frame++;
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                objects.Where(o => !o.kept).ToList().ForEach(o => Object.Destroy(o));
                scene = index;
                buildScene(index);
            }
        }

        /// <summary>Calls the method on each script of the object, as the engine's messages do; false when none has it.</summary>
        public static bool Send(GameObject target, string method, params object[] args)
        {
            bool found = false;
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
            {
                found |= Call(script, method, args);
            }
            return found;
        }

        /// <summary>An exception thrown by a script is logged and the frame goes on.</summary>
        internal static bool Call(MonoBehaviour script, string method, params object[] args)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null)
            {
                return false;
            }
            try
            {
                found.Invoke(script, args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.InnerException ?? e);
            }
            return true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var coroutine = new Coroutine { owner = owner, body = body };
            coroutines.Add(coroutine);
            Resume(coroutine);
        }

        static void Resume(Coroutine coroutine)
        {
            bool more = false;
            try
            {
                more = coroutine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            var wait = coroutine.body.Current;
            coroutine.endOfFrame = wait is WaitForEndOfFrame;
            coroutine.frame = wait is WaitForSeconds seconds ? frame + (int)Math.Ceiling(seconds.seconds * 60 - 0.001)
                : coroutine.endOfFrame ? frame : frame + 1;
        }

        static void Step(bool endOfFrame)
        {
            coroutines.RemoveAll(c => c.owner.destroyed);
            foreach (var coroutine in coroutines.Where(c => c.endOfFrame == endOfFrame && c.frame <= frame).ToList())
            {
                Resume(coroutine);
            }
        }
    }
}
