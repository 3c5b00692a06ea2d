using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using CRAP;

namespace Extensions
{
    /// <summary>
    /// String and colour helpers called as extensions. Where Functions already holds the logic,
    /// these hand on to it.
    /// </summary>
    public static class MyExtensions
    {
        private static readonly Regex EnvVarPattern = new Regex("%[^%\\s]+%");

        /// <summary>
        /// Flags are stored as bool.ToString(), so "True" in any case is true; anything else,
        /// including null and "", is false.
        /// </summary>
        public static bool IsTrueFalse(this string value)
        {
            return bool.TryParse(value, out bool result) && result;
        }

        public static string Replace(this string str, string oldValue, string newValue, StringComparison compareType)
        {
            return Functions.ReplaceString(str, oldValue, newValue, compareType);
        }

        public static string RemoveDoubleQuotes(this string value)
        {
            return value.Replace("\"", string.Empty);
        }

        public static bool HasEnvVars(this string value)
        {
            return EnvVarPattern.IsMatch(value);
        }

        /// <summary>
        /// The %NAME% tokens still in the text, one a line.
        /// </summary>
        public static string ShowRemainingEnvVars(this string value)
        {
            return string.Join(Environment.NewLine, EnvVarPattern.Matches(value).Cast<Match>().Select(m => m.Value));
        }

        /// <summary>
        /// true expands folder placeholders such as &lt;appdir&gt;, false turns folders back into them.
        /// </summary>
        public static string MacroLayoutFilePath(this string FileName, bool Expand)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return string.Empty;
            }
            return Expand ? Functions.GetFilePathFromVariable(FileName) : Functions.GetVariableFromFilePath(FileName);
        }

        public static string CreateTitleCase(this string title)
        {
            return Functions.CreateTitleCase(title);
        }

        /// <summary>
        /// Text longer than MaxLength is cut to MaxLength characters, the last being EndChar.
        /// </summary>
        public static string TrimLength(this string value, int MaxLength, char EndChar)
        {
            return value.Length <= MaxLength ? value : value.Substring(0, MaxLength - 1) + EndChar;
        }

        public static Color ContrastColor(this Color color)
        {
            return Functions.ContrastColor(color);
        }

        public static Color ContrastColor(this Color InputColor, Color UseDarkForeColor, Color UseLightForeColor)
        {
            return Functions.ContrastColor(InputColor, UseDarkForeColor, UseLightForeColor);
        }
    }
}
