// Stands in for the Unity engine: Time, Random, Color, Debug, Camera, the assets (Sprite, TextAsset, AudioClip),
// the speaker (AudioSource), Animator and ParticleSystem, only as far as this project's scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // The maximum is excluded, as in Unity's int overload.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
        }
    }

    public class Camera : Behaviour
    {
        // The active camera.
        public static Camera main
        {
            get
            {
                // Unity's Camera.main wants an enabled camera tagged MainCamera; this stub checks
                // no tag and returns the first enabled camera on an active object, in the engine's
                // object order.
                foreach (GameObject gameObject in Engine.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.enabled && gameObject.activeInHierarchy)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }

    public class AudioClip : Object
    {
    }

    // The speaker's stand-in: a sound played is a line naming its clip.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[sound] " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, List<(string method, object value)>> events = new Dictionary<string, List<(string, object)>>();

        // Stand-in only: what the scene's animation clips would do, an event that a trigger fires on the animator's object.
        public void AddEvent(string trigger, string methodName, object value)
        {
            if (!events.ContainsKey(trigger))
            {
                events[trigger] = new List<(string, object)>();
            }
            events[trigger].Add((methodName, value));
        }

        public void SetTrigger(string name)
        {
            // Here the trigger's events run at once, in the order added; in Unity, SetTrigger only
            // sets a parameter, and animation events run later as clips play.
            if (events.TryGetValue(name, out List<(string method, object value)> fired))
            {
                foreach ((string method, object value) in fired)
                {
                    gameObject.SendMessage(method, value);
                }
            }
        }
    }

    public class ParticleSystem : Component
    {
        Color color = Color.white;
        /// <summary>
        /// Emission starts off here, while a particle system added in Unity emits by default.
        /// </summary>
        bool emitting;

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        // As Unity's modules do, these structs write through to their particle system.
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public Color startColor
            {
                get { return system.color; }
                set { system.color = value; }
            }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get { return system.emitting; }
                set { system.emitting = value; }
            }
        }
    }
}
