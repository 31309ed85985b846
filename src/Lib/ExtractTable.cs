/*
 * Turns an HTML string into plain text or tab-separated table rows using regular expressions
 * alone. Both methods first drop script, style and comment blocks, then strip the remaining tags
 * and pass each piece through CleanText. The instance keeps only the constructor's HTML, so either
 * method can be called repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace RenroVex.Lib
{
    /// <summary>
    /// 抽取网页的文本和表格内容
    /// </summary>
    class ExtractTable
    {
        private string m_strHtml;

        private static Regex ScriptPattern =
            new Regex(@"<(script|style)\b[^>]*>.*?</\1\s*>|<!--.*?-->", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static Regex BlockPattern =
            new Regex(@"<\s*/?\s*(p|br|div|tr|li|h[1-6])\b[^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private static Regex CellTagPattern = new Regex(@"<\s*/?\s*t[dh]\b[^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private static Regex TagPattern = new Regex(@"<[^>]*>", RegexOptions.Compiled);

        private static Regex TablePattern =
            new Regex(@"<table\b[^>]*>(.*?)</table\s*>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Rows and cells end at the next opening tag, a closing tag or the end of the table body;
        /// the lookahead doesn't consume it, so missing &lt;/tr&gt; or &lt;/td&gt; still splits.
        /// </summary>
        private static Regex RowPattern =
            new Regex(@"<tr\b[^>]*>(.*?)(?=<tr\b|</tr\s*>|$)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static Regex CellPattern =
            new Regex(@"<t[dh]\b[^>]*>(.*?)(?=<t[dh]\b|</t[dh]\s*>|$)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public ExtractTable(string strHtml)
        {
            m_strHtml = strHtml;
        }

        /// <summary>
        /// 网页文本: 去掉标签、脚本和样式, 块元素换行
        /// </summary>
        public string ExecuteText()
        {
            // Collapsing all whitespace, newlines included, first means the only line breaks left
            // are those BlockPattern inserts next.
            string text = Regex.Replace(ScriptPattern.Replace(m_strHtml, ""), @"\s+", " ");
            text = BlockPattern.Replace(text, "\n");
            // Cell tags become spaces so neighbouring cells stay apart: <td>a</td><td>b</td> ends
            // as "a b".
            text = CellTagPattern.Replace(text, " ");
            StringBuilder sb = new StringBuilder();
            foreach (string line in TagPattern.Replace(text, "").Split('\n'))
            {
                string s = CleanText(line);
                // Lines that are empty after cleaning are dropped, so runs of block tags add no
                // blank lines.
                if (s.Length > 0)
                    sb.Append(s).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 网页表格: 每行一行, 单元格以Tab分隔, 表格之间空一行
        /// </summary>
        public string ExecuteTable()
        {
            StringBuilder sb = new StringBuilder();
            string html = ScriptPattern.Replace(m_strHtml, "");
            foreach (Match table in TablePattern.Matches(html))
            {
                // Puts a blank line between tables; the length check skips it before the first.
                if (sb.Length > 0)
                    sb.Append("\r\n");
                foreach (Match row in RowPattern.Matches(table.Groups[1].Value))
                {
                    List<string> cells = new List<string>();
                    foreach (Match cell in CellPattern.Matches(row.Groups[1].Value))
                    {
                        // Inner tags become spaces, not nothing, so text split across tags keeps a
                        // word gap.
                        cells.Add(CleanText(TagPattern.Replace(cell.Groups[1].Value, " ")));
                    }
                    sb.Append(string.Join("\t", cells.ToArray())).Append("\r\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 解码字符实体并合并空白
        /// </summary>
        private static string CleanText(string text)
        {
            // Entities are decoded before whitespace is collapsed, so &nbsp; ends up as one
            // ordinary space.
            text = WebUtility.HtmlDecode(text).Replace('\u00a0', ' ');
            return Regex.Replace(text, @"\s+", " ").Trim();
        }
    }
}
