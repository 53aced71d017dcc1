/*
 * Shortens large numbers for display with a thousands suffix.
 */
using System.Globalization;

public class LargeNumConverter {

    static readonly string[] suffixes = { "", "K", "M", "B", "T", "Qa", "Qi", "Sx", "Sp", "Oc", "No", "Dc" };

    //abbreviates a number for display: 1500 -> 1.5K
    public static string setDmg(double num) {
        int i = 0;
        // Abs lets negatives shrink too; past Dc the loop stops dividing.
        while (System.Math.Abs(num) >= 1000 && i < suffixes.Length - 1) {
            num /= 1000;
            i++;
        }
        // 0.## keeps at most two decimals with a dot in any culture: 2250 gives 2.25K.
        return num.ToString("0.##", CultureInfo.InvariantCulture) + suffixes[i];
    }
}
