/*
 * Converts strings between UTF-16 and ASCII with Encoding.Convert. A private helper reads a
 * charset name out of raw page bytes with a regex supplied by the caller. Both public methods
 * return "" for null or empty input instead of throwing.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace RenroVex.Lib
{
    class MyEncoder
    {
        public static string UnicodeToAscii(string unicodeString)
        {
            if (string.IsNullOrEmpty(unicodeString)) return "";
            Encoding ascii = Encoding.ASCII;

            Encoding unicode = Encoding.Unicode;

            byte[] unicodeBytes = unicode.GetBytes(unicodeString);

            // Encoding.ASCII replaces each character outside 0–127 with "?", so "café" comes back
            // as "caf?".
            byte[] asciiBytes = Encoding.Convert(unicode, ascii, unicodeBytes);

            char[] asciiChars = new char[ascii.GetCharCount(asciiBytes, 0, asciiBytes.Length)];

            ascii.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);

            string result = new string(asciiChars);

            return result;

        }
        public static string AsciiToUnicode(string asciicodeSource)
        {
            if (string.IsNullOrEmpty(asciicodeSource))
                return "";
            Encoding ascii = Encoding.ASCII;

            Encoding unicode = Encoding.Unicode;

            // The input is encoded as ASCII before the conversion, so non-ASCII characters are
            // already "?". The result is the input with those characters replaced.
            byte[] unicodeSourceBytes = ascii.GetBytes(asciicodeSource);

            byte[] unicodeBytes = Encoding.Convert(ascii, unicode, unicodeSourceBytes);

            char[] unicodeChars = new char[unicode.GetCharCount(unicodeBytes, 0, unicodeBytes.Length)];

            unicode.GetChars(unicodeBytes, 0, unicodeBytes.Length, unicodeChars, 0);

            string result = new string(unicodeChars);

            return result;
        }



        /// <summary>
        /// 自动检测网页编码，返回编码名称
        /// </summary>
        private static string DetectEncodingName(byte[] content, string _htmlContentEncodingPattern)
        {

            //从内容头检测编码

            if (content == null || content.Length <= 0)
                return null;

            // The bytes are decoded with the platform default encoding only so that the regex can
            // search for a declared charset; the decoded text is discarded.
            string strContent = Encoding.Default.GetString(content);

            Match _match = Regex.Match(strContent, _htmlContentEncodingPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Returns null when there is no match or when the pattern has no capturing group;
            // group 1 of the caller's pattern must capture the encoding name.
            if (_match == null || (!_match.Success) || _match.Groups.Count < 2)
                return null;

            return _match.Groups[1].Value;

        }


    }
}
