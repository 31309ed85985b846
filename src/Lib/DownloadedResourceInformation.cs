/*
 * Records one downloaded resource (normalized URL, last-modified time, ETag and page depth) and
 * maps its URL to a relative local file path. Compare orders records by URL ignoring letter case,
 * and BinaryTree uses it to place, find and replace nodes. Every value assigned to Url passes
 * through Helper.NormalizeUrl, so stored keys and lookup keys built through the setter are
 * normalized the same way.
 */
using System;

namespace RenroVex.Lib
{
    /// <summary>
    /// DownloadedResourceInformation
    /// 用于记录已经下载的URL的信息
    /// </summary>
    [Serializable]
    public class DownloadedResourceInformation
    {
        private string m_strUrl = "";

        private DateTime    m_nLastModifiedTime= DateTime.MinValue;

        private string m_strEtag = "";

        /// <summary>
        /// Page depth starts at 0; UrlParser stops collecting links from a page whose depth has
        /// reached the configured WebDepth.
        /// </summary>
        private int m_nWebDepth = 0;

        
        /// <summary>
        /// 比较两个url是否相同
        /// </summary>
        public int Compare(DownloadedResourceInformation other)
        {
            // Case-insensitive comparison returning negative, zero or positive, so two URLs that
            // differ only in letter case are the same tree key.
            return string.Compare(Url, other.Url, true);
        }

        /// <summary>
        /// 资源的Url
        /// </summary>
        public string Url
        {
            get { return m_strUrl; }
            set
            {
                m_strUrl = Helper.NormalizeUrl(value);
            }
        }

        /// <summary>
        /// 资源的date属性
        /// </summary>
        public DateTime LastModifiedTime
        {
            get { return m_nLastModifiedTime; }
            set { m_nLastModifiedTime = value; }
        }

        /// <summary>
        /// 资源的Etag
        /// </summary>
        public string Etag
        {
            get { return m_strEtag; }
            set { m_strEtag = value; }
        }

        /// <summary>
        /// 网页深度
        /// </summary>
        public int WebDepth
        {
            get { return m_nWebDepth; }
            set { m_nWebDepth = value; }
        }

        /// <summary>
        /// 返回本地存储路径
        /// </summary>
        public string GetLocalPath()
        {
            try
            {
                Uri myUri = new Uri(Url);
                string strLocalPath = myUri.LocalPath;
                if (strLocalPath.EndsWith("/"))
                {
                    // A path ending in "/" is a directory, e.g. "/dir/" becomes "/dir/index.html".
                    strLocalPath += "index.html";

                }
                else
                {
                    string[] arrTemp = strLocalPath.Split('/');
                    if (arrTemp.Length > 0)
                    {
                        if (!arrTemp[arrTemp.Length - 1].Contains("."))
                        {
                            strLocalPath += "\\index.html";
                        }
                    }
                }

                //处理url中带有"?"的uri,保存成html格式

                if (!string.IsNullOrEmpty(myUri.Query))
                {
                    // Short queries stay readable in the name: "/p.aspx" with "?id=5" becomes
                    // "/p.aspx?id=5.html", then "\p.aspx_id=5.html" after the replacements below.
                    if (myUri.Query.Length < PublicConst.MaxQueryLength)
                    {
                        strLocalPath += myUri.Query + ".html";
                    }
                    else
                    {
                        // Queries of MaxQueryLength characters or more are replaced by their hash
                        // code, which can be negative and so put a "-" in the name.
                        strLocalPath += myUri.Query.GetHashCode()+ ".html";
                    }
                    
                }
                
                strLocalPath = strLocalPath.Replace("?", "_");
                strLocalPath = strLocalPath.Replace("/", "\\");
                strLocalPath = strLocalPath.Replace(":", "_");
                return strLocalPath;
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a Url that is not an absolute URI, yields an empty string,
                // which callers have to handle.
                System.Diagnostics.Debug.WriteLine("Uri处理出错:[GetLocalPaht()]" + ex.Message);
                return "";
            }
        
        }


    }
}
