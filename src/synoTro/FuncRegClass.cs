/*
 * Holds regular expression patterns for numbers, year-month codes and bracketed field names, with
 * helpers that test a whole string or collect every match.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace synoTro
{
    public class FuncRegClass
    {
        public const string patternDecimal = @"^\d{1,12}$|^\d{1,12}\.\d{1,4}$";
        /// <summary>
        /// Accepts years 1000 to 3999 and months 01 to 12, so 202412 matches but 202413 does not.
        /// </summary>
        public const string patternYyyymm = @"^[1-3]\d{3}0[1-9]$|^[1-3]\d{3}1[0-2]$";
        public const string patternField = @"^\[\w{1,20}\]$";

        public static bool regIsMatch(string s, string pattern)
        {
            Regex regex = new Regex(pattern);
            return regex.IsMatch(s);
        }

        // 返回文本中所有符合正则表达式的字符串
        public static List<string> GetScriptTxts(string s, string pattern)
        {
            List<string> lst = new List<string>();
            foreach (Match m in Regex.Matches(s, pattern))
                lst.Add(m.Value);
            return lst;
        }
    }
}
