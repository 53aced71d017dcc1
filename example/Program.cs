// The host's part: loads the saved PlayerPrefs, builds the scene, then takes typed commands as a player's taps and the
// engine's animation events would, one a line, until the input ends; then saves PlayerPrefs, as Unity does on quitting.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Reads commands until Console.ReadLine gives null at the end of input; PlayerPrefs are saved
    /// only after that.
    /// </summary>
    public static void Main()
    {
        GameScene scene = GameScene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Runs of spaces count as one, so a line of spaces gives no words and is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // A failing command, such as one missing a word, only prints its message, and the loop
            // goes on with the next line.
            try
            {
                Run(scene, words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Grammar: wait S, enable N, disable N, show N, or N M [int], which sends message M to object
    /// N with the int if one is given; words after the third are ignored.
    /// </summary>
    static void Run(GameScene scene, string[] words)
    {
        if (words[0] == "wait")
        {
            // Engine.Run steps 0.02 s frames while more than half a frame is left: wait 1 runs 50
            // frames and wait 0.01 none; the number parses in the invariant culture, so 0.5, not
            // 0,5.
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        bool command = words[0] == "enable" || words[0] == "disable" || words[0] == "show";
        string name = command ? words[1] : words[0];
        GameObject target = scene.Find(name);
        if (target == null)
        {
            throw new ArgumentException("no object named " + name);
        }
        if (words[0] == "enable" || words[0] == "disable")
        {
            target.SetActive(words[0] == "enable");
        }
        else if (words[0] == "show")
        {
            Show(target);
        }
        else if (words.Length > 2)
        {
            target.SendMessage(words[1], int.Parse(words[2], CultureInfo.InvariantCulture));
        }
        else
        {
            target.SendMessage(words[1]);
        }
    }

    // As an inspector would: the object's active state, then each component's public fields and UI values.
    static void Show(GameObject target)
    {
        Console.WriteLine(target.name + (target.activeSelf ? " (active)" : " (inactive)") + (target.activeInHierarchy ? "" : ", hidden"));
        foreach (Component component in target.GetComponents<Component>())
        {
            Type type = component.GetType();
            if (type == typeof(Transform))
            {
                continue;
            }
            Console.WriteLine("  " + type.Name);
            // Types with a namespace, from the engine or TMPro, show their own public properties;
            // the game's scripts, with none, show public fields, inherited ones too.
            bool engine = type.Namespace != null;
            foreach (MemberInfo member in engine ? type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : type.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>())
            {
                object value = member is FieldInfo field ? field.GetValue(component) : ((PropertyInfo)member).GetValue(component);
                Console.WriteLine("    " + member.Name + ": " + Format(value));
            }
        }
    }

    static string Format(object value)
    {
        if (value == null)
        {
            return "null";
        }
        if (value is UnityEngine.Object unityObject)
        {
            return unityObject.name;
        }
        // Strings are caught before IEnumerable so they print whole, and Color is caught here
        // because the struct branch below would list its static properties such as red, each a
        // Color again, without end.
        if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Color)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        if (value is IEnumerable items)
        {
            object[] all = items.Cast<object>().ToArray();
            bool plain = all.All(item => item == null || item is string || item is UnityEngine.Object || item.GetType().IsPrimitive);
            // A list of 15 floats prints as [0, 0, …], while five CSV rows, being dictionaries,
            // print as (5 items).
            return plain ? "[" + string.Join(", ", all.Select(Format)) + "]" : "(" + all.Length + " items)";
        }
        if (value.GetType().IsValueType && value.GetType().Namespace != "System")
        {
            // A ParticleSystem's main module, for one, prints {startColor: RGBA(1, 1, 1, 1)}.
            return "{" + string.Join(", ", value.GetType().GetProperties().Select(p => p.Name + ": " + Format(p.GetValue(value)))) + "}";
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
