/*
 * Cleans and measures title text. The Pure methods use regexes to keep only selected character
 * sets, and Normalize strips line breaks and tag fragments.
 */
using System;
using System.Text;

namespace TSpider
{
    public static class TitleHelper
    {
        public static string PureNumber(string v)
        {
            // Keeps only digits and "@". In .NET, \d also matches non-ASCII Unicode digits.
            return System.Text.RegularExpressions.Regex.Replace(v, "[^\\d@]", "");
        }

        public static string PureChinese(String input)
        {
            
            // Keeps only CJK ideographs in the range U+4E00 to U+9FA5.
            System.Text.RegularExpressions.Regex objRegex =
                new System.Text.RegularExpressions.Regex(
                            "[^\u4e00-\u9fa5]",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return objRegex.Replace(input, "");
        }

        public static string PureText(String input)
        {

            // Keeps ASCII letters and digits, parentheses, "@", CJK ideographs and U+FE30 to
            // U+FFA0. Everything else is removed.
            System.Text.RegularExpressions.Regex objRegex =
                new System.Text.RegularExpressions.Regex(
                            "[^a-zA-Z0-9()\u4e00-\u9fa5\ufe30-\uFFA0@]",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return objRegex.Replace(input, "");
        }
        public static string PureTextSpace(String input)
        {

            System.Text.RegularExpressions.Regex objRegex =
                new System.Text.RegularExpressions.Regex(
                            "[^a-zA-Z0-9()\u4e00-\u9fa5\ufe30-\uFFA0@]",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Each removed character becomes one space, so a run of several becomes several
            // spaces.
            return objRegex.Replace(input, " ");
        }


        public static int AsciiLength(String input)
        {
            int nLen = 0;
            ASCIIEncoding ae = new ASCIIEncoding();
            byte[] bts = ae.GetBytes(input);
            for (int i = 0; i < bts.Length; i++)
                nLen += (bts[i] == 63 ? 2 : 1);
            return nLen;
        }


        public static string Normalize(string title)
        {
            title = title.Replace("\r", "").Replace("\n", "").Replace("\t", "");
            // Removal order matters. "Home<br/>Page" loses "<br", then ">", then "/", leaving
            // "HomePage".
            title = title.Replace("<br", "").Replace("<BR", "").Replace("<", "").Replace(">", "").Replace("/", "");
            title = title.Trim();
            return title;
        }


    }
}
