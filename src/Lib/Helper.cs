/*
 * Static helpers shared across the library: an information message box, an int-to-DownloadType
 * mapping, URL normalization used by DownloadedResourceInformation.Url and UrlParser, and
 * formatting of a seconds count as a day/hour/minute/second string.
 */
using System;
using System.Windows.Forms;

namespace RenroVex.Lib
{
    class Helper
    {
        /// <summary>
        /// messagebox wrapper
        /// </summary>
        /// <param name="strInfo">info</param>
        public static void MsgBox(string strInfo)
        {
            MessageBox.Show(strInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// convert int to DownloadType
        /// </summary>
        public static DownloadType ConvertToDownloadType(int n)
        {
            // Values 0 to 3 map in order; any other value, negatives included, falls back to
            // DownloadSingleWebsite.
            if (n == 0)
                return DownloadType.DownloadSingleWebsite;
            if (n == 1)
                return DownloadType.DownloadSpecifiedUrls;
            if (n == 2)
                return DownloadType.DownloadFolder;
            if (n == 3)
                return DownloadType.DownloadAllWebsites;
            return DownloadType.DownloadSingleWebsite;
        }

        /// <summary>
        /// 补全 "http://" 协议头, 无路径时补上结尾的 "/"
        /// </summary>
        public static string NormalizeUrl(string strURL)
        {
            if (!(strURL.ToLower().StartsWith("http://") ||
               strURL.ToLower().StartsWith("https://")))
                strURL = "http://" + strURL;
          
            if (strURL.IndexOf("/", 8) == -1)
                strURL += '/';
            return strURL;
        }

        /// <summary>
        /// 将所给的秒数转换为*天*时*分*秒
        /// </summary>
        /// <param name="seconds">秒</param>
        /// <returns>*天*时*分*秒</returns>
        public static string ConvertSecondsToDateTimeString(int seconds)
        {
            // Example: 90061 seconds gives 1天1时1分1秒; 3605 gives 1时5秒, because zero parts other
            // than seconds are left out.
            TimeSpan ts = new TimeSpan(0, 0, seconds);
            string timeStr = "";
            if (ts.Days > 0)
            {
                timeStr = timeStr + ts.Days.ToString() + "天";
            }
            if (ts.Hours > 0)
            {
                timeStr = timeStr + ts.Hours.ToString() + "时";
            }
            if (ts.Minutes > 0)
            {
                timeStr = timeStr + ts.Minutes.ToString() + "分";
            }
            // For any non-negative input this is true, so 60 gives "1分0秒". For a negative input
            // every part is negative, nothing is appended, and the result falls to "0".
            if (ts.Seconds >=0)
            {
                timeStr = timeStr + ts.Seconds.ToString() + "秒";
            }
            if (timeStr == "")
            {
                timeStr = "0";
            }
            return timeStr;
        }
    }
}
