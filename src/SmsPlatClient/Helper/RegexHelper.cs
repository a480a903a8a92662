/*
 * Thin static wrappers over Regex that return the first match's text, one group's text, the Match
 * object itself, or all matches. The single-match methods use Singleline, so a dot also matches
 * newlines. GetMultiMatch uses Multiline instead, so ^ and $ match at line boundaries.
 */
using System.Text.RegularExpressions;

namespace SmsPlatClient.Helper
{
    class RegexHelper
    {
        /// <summary>
        /// 获取指定正则表达式匹配的字符串
        /// </summary>
        public static string GetSingleMatchValue(string input, string pattern, int index)
        {
            Match match = Regex.Match(input, pattern, RegexOptions.Singleline);
            // Returns null when nothing matches, so no match can be told apart from an empty
            // match.
            return match.Success ? match.Value : null;
        }

        /// <summary>
        /// 获取指定正则表达式匹配的字符串 组
        /// </summary>
        public static string GetSingleMatchGroupValue(string input, string pattern, int index)
        {
            // With pattern id=(\d+) on "id=42", index 1 gives "42" and index 2 gives null.
            Match match = Regex.Match(input, pattern, RegexOptions.Singleline);

            // Groups[0] is the whole match; an index past the last group gives null.
            return match.Success
                ? match.Groups.Count > index
                      ? match.Groups[index].Value
                      : null
                : null;
        }

        /// <summary>
        /// 获取指定正则表达式匹配的Match对象
        /// </summary>
        public static Match GetSingleMatch(string input, string pattern)
        {
            // Returns a Match even when nothing matched, so callers must check Success.
            return Regex.Match(input, pattern, RegexOptions.Singleline);

        }

        /// <summary>
        /// 获取指定正则表达式匹配的Match对象集
        /// </summary>
        public static MatchCollection GetMultiMatch(string input, string pattern)
        {
            return Regex.Matches(input, pattern, RegexOptions.Multiline);
        }
    }
}
