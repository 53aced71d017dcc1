/*
 * Reads a Resources CSV as CSVReaderString does, then turns each cell that parses as a float in
 * the invariant culture into a double: "2.5" gives 2.5, "1e3" gives 1000, and "abc" stays a
 * string.
 */
using System.Collections.Generic;
using System.Globalization;

public class CSVReader {

    //same as CSVReaderString, but numeric cells are doubles.
    public static List<Dictionary<string, object>> Read(string file) {
        List<Dictionary<string, object>> list = CSVReaderString.Read(file);
        foreach (Dictionary<string, object> entry in list) {
            foreach (string key in new List<string>(entry.Keys)) {
                double number;
                if (double.TryParse((string)entry[key], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
                    entry[key] = number;
                }
            }
        }
        return list;
    }
}
