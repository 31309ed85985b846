/*
 * Process-wide settings held in public static fields that are not readonly: default encoding name,
 * task and per-task thread limits, user-agent text, receive buffer size, content types whose pages
 * are parsed for links, the query length limit used by GetLocalPath, a mutex timeout, and two
 * compiled href/src regexes. A change made anywhere at runtime affects every later reader.
 */
using System.Text.RegularExpressions;

namespace RenroVex.Lib
{
    /// <summary>
    /// Every member is static, so the public constructor creates an object that holds no state of
    /// its own.
    /// </summary>
    class PublicConst
    {
        public PublicConst()
        { 
        }

        //缺省编码样式
        public static string encodingType = "GB2312";

        //关于多线程
        public static int MAX_TASK_COUNT=20;
        //MAX_THREADS_COUNT_EACH_TASK
        public static int MAX_THREADS_COUNT_EACH_TASK=100;

        //RenroVex/1.00[cn](WinXP)
        public static string ApplicationInfo = "Evvilin WebSpider/1.00[cn](WinXP)";


        //接受数据量大小
        public static int ReceiveBufferSize = 10240;

        //只有在以下类型文件中收集url
        public static string[] allowFileTypeForParsingUrl = new string[] { "text/html" };

        //保存文件时，query的最大长度
        public static int MaxQueryLength = 50;


        public static int DefaultMutexTimeout = 5000;


        /// <summary>
        /// 样式1
        /// <br> ((HREF)|(SRC))[\s]*=[\s]*["']((.)+?)["']</br> 
        /// </summary>
        public static Regex UrlPattern1 =
           new Regex("(href|src)[ ]*=[ ]*[\"'][^\"'#>]+[\"']", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// 样式2
        /// </summary>
        public static Regex UrlPattern2 =
           new Regex(@"((HREF)|(SRC))\s*=\s*['""+""\""""+@""]?  (?<LINK>[\w\W]+?) ['"" + ""\""""+@""\s\>]",
                    RegexOptions.Compiled
                    | RegexOptions.IgnoreCase
                    | RegexOptions.CultureInvariant
                    | RegexOptions.IgnorePatternWhitespace);
    }
}
