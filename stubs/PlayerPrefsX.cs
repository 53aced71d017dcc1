// Replaces the third-party PlayerPrefsX script: int arrays kept in PlayerPrefs as comma-separated text.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    // An empty array where the key is absent.
    public static int[] GetIntArray(string key)
    {
        string text = PlayerPrefs.GetString(key);
        return text.Length == 0 ? new int[0] : text.Split(',').Select(int.Parse).ToArray();
    }

    public static bool SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
        return true;
    }
}
