// Stands in for the Unity engine: Resources, read from the Resources folder beside the program, and PlayerPrefs,
// kept in memory and in playerprefs.txt (plain key=value lines) in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static string Folder(string path)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
        }

        // The asset at that path, found by its file name without its extension.
        public static T Load<T>(string path) where T : TextAsset, new()
        {
            string folder = Folder(path);
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
            {
                return null;
            }
            return new T { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
        }

        /// <summary>
        /// Unlike Unity's LoadAll, which loads the assets themselves, this stub reads no file data:
        /// each file directly in the folder becomes a sprite that carries only its file name,
        /// ordered by ordinal name.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Sprite, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder))
            {
                return new T[0];
            }
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }

    public static class PlayerPrefs
    {
        const string fileName = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(fileName))
                    {
                        foreach (string line in File.ReadAllLines(fileName))
                        {
                            int equals = line.IndexOf('=');
                            if (equals > 0)
                            {
                                prefs[line.Substring(0, equals)] = line.Substring(equals + 1);
                            }
                        }
                    }
                }
                return prefs;
            }
        }

        public static int GetInt(string key)
        {
            return Prefs.TryGetValue(key, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : 0;
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key)
        {
            return Prefs.TryGetValue(key, out string value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : 0;
        }

        public static void SetFloat(string key, float value)
        {
            Prefs[key] = value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string GetString(string key)
        {
            return Prefs.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, string>();
        }

        /// <summary>
        /// Only this call writes the file. Unity also saves PlayerPrefs by itself when the
        /// application quits, which this stub never does.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(fileName, Prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
