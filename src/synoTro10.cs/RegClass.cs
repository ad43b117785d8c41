using System.Text.RegularExpressions;

namespace synoTro
{
    public class RegClass
    {
        public const string patternDecimal = @"^\d{1,12}$|^\d{1,12}\.\d{1,4}$";
        public const string patternYyyymm = @"^[1-3]\d{3}0[1-9]$|^[1-3]\d{3}1[0-2]$";
        public const string patternField = @"^\[\w{1,20}\]$";

        public static bool regIsMatch(string s, string pattern)
        {
            Regex regex = new Regex(pattern);
            return regex.IsMatch(s);
        }
    }
}
