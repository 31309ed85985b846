/*
 * Extracts candidate links from one page's HTML. Each href/src match is resolved against the page
 * URL and normalized, then dropped if it fails the options' same-server, folder, depth or length
 * filters. A match whose URI cannot be built is silently skipped. The result keeps document order
 * and may contain duplicates.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RenroVex.Lib
{
    internal class UrlParser
    {
        private string m_strHtml;

        private DownloadedResourceInformation m_dri;

        private WebsiteDownloaderOptions m_options;

        public UrlParser(string strHtml, DownloadedResourceInformation dri, WebsiteDownloaderOptions options)
        {
            m_strHtml = strHtml;
            m_dri = dri;
            m_options = options;

        }

        /// <summary>
        /// 解析出url列表
        ///<br>src</br>
        ///<br>href</br>
        /// </summary>
        public List<string> ParseUrls()
        {
            List<string> lstURLs = new List<string>();
            string matchURL = "";
            // UrlPattern1 needs a quoted value with no quote, "#" or ">" inside it, so
            // href="a.html#top" does not match at all and fragment links are never collected.
            MatchCollection mats = PublicConst.UrlPattern1.Matches(m_strHtml);
            foreach (Match mat in mats)
            {
               
                   // The try block is inside the loop, so a bad match drops only itself. If
                   // m_dri.Url is not a valid URI, though, every match fails and the list comes
                   // back empty.
                   try
                    {

                    Uri baseUri = new Uri(m_dri.Url);

                    //处理 src="....." 或 href=".....",把符号连接并且去除符号;

                    string temp = mat.Value.Substring(mat.Value.IndexOf('=') + 1);

                    // Strips quotes, "#", spaces and ">" from both ends, e.g. ` "/x.html"` becomes
                    // "/x.html".
                    matchURL = temp.Trim(new char[] { '\"', '\'', '#',' ', '>' });

                    if (matchURL.IndexOf("..")!=-1 || matchURL.StartsWith("/")  || !matchURL.StartsWith("http://"))
                    {
                        matchURL = new Uri(baseUri, matchURL).AbsoluteUri;
                    }

                    //规范化url: 补全协议头, 无路径时补上结尾的 "/"
                    matchURL = Helper.NormalizeUrl(matchURL);
                    Uri matchUri = new Uri(matchURL);
                    
                    if (matchUri.Host!= baseUri.Host && m_options.KeepSameServer)
                        continue;
                    // The path is lowercased before the test, so SpecifiedFolder matches only if
                    // it is itself lowercase.
                    if (!string.IsNullOrEmpty(m_options.SpecifiedFolder) && !matchUri.LocalPath.ToLower().Contains(m_options.SpecifiedFolder))
                    {
                        
                        continue;
                    }
                  
                    
                    // The depth test reads the current page, so a page at the depth limit yields an
                    // empty list.
                    if (m_dri.WebDepth >= m_options.WebDepth)
                    {
                        
                        continue;
                    }

                    //链接最大长度
                    if (matchURL.Length > m_options.MaxLinkLength)
                    {
                        
                        continue;
                    }
                    
      
                    // Duplicates are not removed here; BinaryTree.Add returns false for a URL that
                    // is already stored.
                    lstURLs.Add(matchURL);
                    }
                   catch
                   {
                       
                   }
                    
                
            }

            return lstURLs;
        }
    }
}
