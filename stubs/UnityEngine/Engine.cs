// Stands in for the Unity engine's player loop: Awake, OnEnable, OnDisable, Start, Update and coroutines,
// run as Unity runs them. Engine itself is the stand-in's own: the host calls it to load a scene and to run frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // A new scene: the objects of the last one are dropped and the clock starts again.
        public static void Reset()
        {
            objects.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
        }

        // Runs the frames of that much time, in fixed frames.
        public static void Run(float seconds)
        {
            for (float elapsed = 0; elapsed < seconds - frameTime / 2; elapsed += frameTime)
            {
                Frame();
            }
        }

        // One frame: Start once for each new behaviour, then Update on every active and enabled one, then the coroutines.
        public static void Frame()
        {
            Time.deltaTime = frameTime;
            Time.time += frameTime;
            List<MonoBehaviour> behaviours = Running();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && IsRunning(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (IsRunning(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                {
                    if (Time.time >= coroutine.resumeAt - frameTime / 2)
                    {
                        Step(behaviour, coroutine);
                    }
                }
            }
        }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.components.ToArray())
                    {
                        if (component is MonoBehaviour behaviour)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }

        static bool IsRunning(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Step(MonoBehaviour behaviour, Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                behaviour.coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
        }

        // Awake on the first activation, then OnEnable where the behaviour is enabled.
        internal static void Activate(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled)
            {
                Call(behaviour, "OnEnable");
            }
        }

        internal static void HierarchyChanged(GameObject gameObject, bool nowActive)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    if (nowActive)
                    {
                        Activate(behaviour);
                    }
                    else
                    {
                        behaviour.coroutines.Clear();
                        if (behaviour.enabled)
                        {
                            Call(behaviour, "OnDisable");
                        }
                    }
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    HierarchyChanged(child.gameObject, nowActive);
                }
            }
        }

        // The scripts' lifecycle methods are private: they are called by reflection. An exception is logged, as Unity does.
        internal static void Call(MonoBehaviour behaviour, string methodName)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(type, methodName)] = method;
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
