/*
 * Round-trips text through GB2312 so that characters outside that encoding are replaced by the
 * encoder's fallback characters.
 */
using System;
using System.Text;

namespace TSpider
{
    public static class PageHelper
    {
        public static string UTF8ToGB2312(string utfInfo)
        {
            Encoding utf8, gb2312;
            utf8 = Encoding.UTF8;
            gb2312 = Encoding.GetEncoding("gb2312");

            byte[] bytUTF = utf8.GetBytes(utfInfo);
            // The conversion goes through UTF-8 bytes, then GB2312 bytes, then back to a .NET
            // string.
            byte[] bytGB = Encoding.Convert(utf8, gb2312, bytUTF);

            int charCount = gb2312.GetCharCount(bytGB, 0, bytGB.Length);

            Char[] cArray = new Char[charCount];
            gb2312.GetChars(bytGB, 0, bytGB.Length, cArray, 0);
            return new String(cArray);
        }
    }
}
