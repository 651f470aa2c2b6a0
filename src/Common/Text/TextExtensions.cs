using System.Text.RegularExpressions;

namespace LorsaRa.Common.Text
{
    /// <summary>
    /// Text search with wildcard, case, whole-word and whole-text options.
    /// </summary>
    public static class TextExtensions
    {
        /// <summary>
        /// With Wildcards, * stands for any run of characters and ? for one character; with Text
        /// both are literal.
        /// </summary>
        public static bool Contains(this string text, string find, FindTextTypes types, bool matchCase, bool wholeWord, bool wholeText)
        {
            var pattern = Regex.Escape(find);
            if (types == FindTextTypes.Wildcards)
                pattern = pattern.Replace(@"\*", ".*").Replace(@"\?", ".");
            if (wholeWord)
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            if (wholeText)
                pattern = @"\A(?:" + pattern + @")\z";
            var options = RegexOptions.Singleline | RegexOptions.CultureInvariant;
            if (!matchCase)
                options |= RegexOptions.IgnoreCase;
            return Regex.IsMatch(text, pattern, options);
        }
    }
}
