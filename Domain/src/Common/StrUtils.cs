using System;
using System.Globalization;

namespace Common
{
    public class StrUtils
    {
        /// <summary>
        /// The value with that many decimal places, e.g. 2.345 with 1 gives "2.3".
        /// </summary>
        public static string ShowDecimalPlaces(double val, int places)
        {
            return val.ToString("F" + Math.Max(places, 0), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value with thousands separators, e.g. 100000 gives "100,000".
        /// </summary>
        public static string PrintCommaValue(long val)
        {
            return val.ToString("N0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "Smith" gives "Smith's", "Jones" gives "Jones'".
        /// </summary>
        public static string MakePossessive(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return txt;
            if (txt.EndsWith("s", StringComparison.OrdinalIgnoreCase))
                return txt + "'";
            return txt + "'s";
        }

        /// <summary>
        /// English plural: "Elf" gives "Elfs", "Fox" gives "Foxes", "Pony" gives "Ponies".
        /// </summary>
        public static string MakePlural(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return txt;
            string lower = txt.ToLowerInvariant();
            if (lower.EndsWith("s") || lower.EndsWith("x") || lower.EndsWith("z") || lower.EndsWith("ch") || lower.EndsWith("sh"))
                return txt + "es";
            if (lower.Length > 1 && lower.EndsWith("y") && "aeiou".IndexOf(lower[lower.Length - 2]) < 0)
                return txt.Substring(0, txt.Length - 1) + "ies";
            return txt + "s";
        }

        /// <summary>
        /// The article for the word: "An" before a vowel, else "A".
        /// </summary>
        public static string A_An(string txt)
        {
            if (!string.IsNullOrEmpty(txt) && "aeiou".IndexOf(char.ToLowerInvariant(txt[0])) >= 0)
                return "An";
            return "A";
        }

        /// <summary>
        /// Drops a leading "A " or "An ", the article A_An puts in front of a name.
        /// </summary>
        public static string RemoveAAnPrefix(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return txt;
            if (txt.StartsWith("An ", StringComparison.OrdinalIgnoreCase))
                return txt.Substring(3);
            if (txt.StartsWith("A ", StringComparison.OrdinalIgnoreCase))
                return txt.Substring(2);
            return txt;
        }

        public static string ReplaceAll(string txt, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(txt) || string.IsNullOrEmpty(oldValue))
                return txt;
            return txt.Replace(oldValue, newValue ?? "");
        }
    }
}
