/*
 * Splits a Resources text asset into lines; the first names the columns, and each later non-blank
 * line maps trimmed names to trimmed cells. Every comma splits, with no quoting; a row keeps only
 * the columns it shares with the header, and a repeated name keeps its last cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSVReaderString {

    //rows of a CSV in Resources, keyed by the header row, every cell a string.
    public static List<Dictionary<string, object>> Read(string file) {
        List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
        TextAsset data = Resources.Load<TextAsset>(file);
        string[] lines = data.text.Replace("\r", "").Split('\n');
        string[] header = lines[0].Split(',');
        for (int i = 1; i < lines.Length; i++) {
            if (lines[i].Trim().Length == 0) {
                continue;
            }
            string[] values = lines[i].Split(',');
            Dictionary<string, object> entry = new Dictionary<string, object>();
            for (int j = 0; j < header.Length && j < values.Length; j++) {
                entry[header[j].Trim()] = values[j].Trim();
            }
            list.Add(entry);
        }
        return list;
    }
}
