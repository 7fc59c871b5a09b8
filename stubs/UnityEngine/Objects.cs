// Stand-in for the Unity engine (not the engine itself): objects, components, behaviours and
// coroutines, with only the members that src/ and the other stubs call, plus EngineLoop, the
// frame loop that the engine itself would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Copies a GameObject: a new one in the scene with the same kinds of component.
        /// Position and rotation are not kept, as nothing here places objects in space.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            foreach (Component component in source.components)
            {
                if (!(component is Transform))
                {
                    // Only the component types are copied, so each new component starts with
                    // default field values, unlike Unity, which clones the original's field
                    // values; behaviours on the copy get Awake at once through AddComponent.
                    copy.AddComponent(component.GetType());
                }
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Destroy only sets flags here, so a destroyed object still compares unequal to null,
            // unlike Unity, whose == treats destroyed objects as null; the loop drops destroyed
            // behaviours at the end of the frame.
            obj.destroyed = true;
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>A prefab loaded from Resources: its behaviours never run.</summary>
        internal bool isAsset;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && !isAsset)
            {
                EngineLoop.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this);
        }
    }

    /// <summary>Holds a coroutine for this many seconds of scaled game time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The engine's frame loop, which the host drives: each frame Start for new behaviours, then
    /// FixedUpdate, Update, the coroutines that are due, and OnGUI.
    /// </summary>
    public static class EngineLoop
    {
        public const float FrameSeconds = 0.02f;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int yieldedFrame;
            public bool stopped;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int frame;

        /// <summary>Set by Application.Quit: the host ends the run.</summary>
        public static bool quitRequested { get; internal set; }

        /// <summary>A new run: no objects, no coroutines, time and input as at start, the
        /// PlayerPrefs file read again.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            routines.Clear();
            frame = 0;
            quitRequested = false;
            Time.timeScale = 1;
            Time.time = 0;
            Time.deltaTime = 0;
            Input.touches = new Touch[0];
            AudioListener.volume = 1;
            PlayerPrefs.Reload();
            GUI.BeginFrame();
        }

        public static void RunFrame()
        {
            frame++;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] current = behaviours.ToArray();
            foreach (MonoBehaviour behaviour in current)
            {
                if (!behaviour.started && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it zero or
            // more times a frame depending on elapsed time and its fixed timestep.
            CallAll(current, "FixedUpdate");
            CallAll(current, "Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.stopped && routine.yieldedFrame < frame && Time.time + 0.0001f >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
            GUI.BeginFrame();
            CallAll(current, "OnGUI");
            GUI.EndFrame();
            behaviours.RemoveAll(behaviour => behaviour.destroyed);
            routines.RemoveAll(routine => routine.stopped || routine.owner.destroyed);
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Call(behaviour, "Awake");
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Routine routine in routines)
            {
                if (routine.owner == owner)
                {
                    routine.stopped = true;
                }
            }
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routine.stopped = true;
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
            routine.yieldedFrame = frame;
        }

        static void CallAll(MonoBehaviour[] current, string method)
        {
            foreach (MonoBehaviour behaviour in current)
            {
                if (behaviour.started && !behaviour.destroyed)
                {
                    Call(behaviour, method);
                }
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            Type type = behaviour.GetType();
            string key = type.FullName + "." + method;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[key] = info;
            }
            if (info != null)
            {
                // DoNotWrapExceptions lets an exception from a message leave RunFrame to its
                // caller, unlike Unity, which logs it and carries on with the frame.
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
