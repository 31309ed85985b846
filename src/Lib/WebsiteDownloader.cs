/*
 * Runs a multi-threaded crawl for one task. Launch restores or seeds the shared
 * DownloaderInformationStorage, then starts three kinds of thread. A timer thread counts seconds.
 * One thread re-seeds the entrance urls whenever the queue is empty. ThreadCount workers pop urls
 * and pass each one to Downloading. Downloading fetches a url, filters it by MIME type and size,
 * link words and excluded endings, writes it beneath Downloadfolder\host, and queues the links of
 * parseable pages one level deeper. TaskInfo counters are shared by all threads and updated with
 * Interlocked; progress reaches subscribers through DownLoadingPageInfoShow. Stop clears the
 * running flag, aborts the threads and saves the storage to TaskPath.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Threading;
using System.Net.Cache;
using System.Text.RegularExpressions;

namespace RenroVex.Lib
{
    #region WebSite Downlaoder Class
    /// <summary>
    /// WebSite Downlaoder that the engine
    /// </summary>
    internal class WebsiteDownloader
    {
        #region Downloading Event Handler  Class

        /// <summary>
        /// The EventArgs class for DownLoadingPageInfoShow
        /// </summary>
        public class DownLoadingEventArgs : EventArgs
        {
            /// <summary>
            /// All fields are set once in the constructor. Start and Stop events carry a null
            /// uriInfo and 0 bytes; per-url events carry the url's record and the running byte
            /// total.
            /// </summary>
            private readonly DownloadedResourceInformation m_uriInfo;
            private readonly ThreadRunState m_threadRunningState;
            private readonly String m_processState;
            private readonly String m_currentThreadName;
            private readonly String m_taskName;
            private readonly String m_currentTaskState;
            private readonly int m_bytesDownloaded;

            /// <summary>
            /// The enum for thread state
            /// </summary>
            public enum ThreadRunState
            {
                Start,
                Connecting,
                Pause,
                Stop,
                Downloading
            }
            
            /// <summary>
            /// Callers pass a percentage such as "45%" as progressState and a word such as
            /// "Connect", "Download", "Complete", "Abandon" or "Fail" as currentTaskState.
            /// </summary>
            internal DownLoadingEventArgs(DownloadedResourceInformation uriInfo,
                ThreadRunState threadRunState, String progressState,
                String currentTaskState, String currentThreadName,
                String taskName, int bytesDownloaded)
            {
                this.m_uriInfo = uriInfo;
                this.m_threadRunningState = threadRunState;
                this.m_processState = progressState;
                this.m_currentThreadName = currentThreadName;
                this.m_taskName = taskName;
                this.m_currentTaskState = currentTaskState;
                this.m_bytesDownloaded = bytesDownloaded;
            }

            /// <summary>
            /// The downloaded information
            /// </summary>
            public DownloadedResourceInformation UriInfo
            {
                get { return m_uriInfo; }
            }

            /// <summary>
            ///The downloaded process state
            /// </summary>
            public String ProcessState
            {
                get { return m_processState; }
            }

            /// <summary>
            /// The thread running state
            /// </summary>
            public ThreadRunState ThreadRunningState
            {
                get { return m_threadRunningState; }
            }

            /// <summary>
            /// The current thread name
            /// </summary>
            public String CurrentThreadName
            {
                get { return m_currentThreadName; }
            }

            /// <summary>
            /// The current task state
            /// </summary>
            public String CurrentTaskState
            {
                get { return m_currentTaskState; }
            }

            /// <summary>
            /// The Task Name
            /// </summary>
            public String TaskName
            {
                get { return m_taskName; }
            }

            /// <summary>
            /// the bytes downloaded
            /// </summary>
            public int BytesDownloaded
            {
                get { return m_bytesDownloaded; }
            }
        }
        #endregion

        #region Delegate Class

        /// <summary>
        /// The downLoading for event Handler
        /// </summary>
        public delegate void DownLoadingEventHandler(Object sender, DownLoadingEventArgs e);
	
        #endregion

        #region Fields
        
        /// <summary>
        /// The declear of event
        /// </summary>
        private DownLoadingEventHandler DownLoadingEvent = null;
        
        /// <summary>
        /// Thread arrays that handles downloading
        /// </summary>
        private Thread[] m_threadDownloading;

        /// <summary>
        /// Thread that handles LoadInitialUrl
        /// </summary>
        private Thread m_threadLoadUrls;

        /// <summary>
        /// The header for  stored Url Information
        /// </summary>
        private DownloaderInformationStorage m_downloaderInformationStorage;

        /// <summary>
        /// The options of the downloader
        /// </summary>
        private WebsiteDownloaderOptions m_websiteDownloaderOptions;

        /// <summary>
        /// Private variable for IsTaskRunning property
        /// </summary>
        private bool m_isTaskRunning;

        /// <summary>
        /// Ticks TaskInfo.NUsedTime once per second; a new thread is created on each Launch.
        /// </summary>
        private Thread m_TimeCountThread;

        #endregion

        #region Method
        /// <summary>
        /// Begin the downloader
        /// </summary>
        /// <returns>whether the downloader sucess</returns>
        public bool Launch()
        {
            // A second Launch while running is refused, so only one set of threads exists.
            if (m_isTaskRunning)
                return false;

            //Start up timecount thread
            m_TimeCountThread = new Thread(new ThreadStart(TimeCountRun));
            m_TimeCountThread.Start();

            //Begin loading Urls From a file
            if (IsStateFileExists())
            {
                // With a saved state file the loaded storage replaces the empty one made by the
                // constructor; otherwise that empty instance is seeded with the entrance urls.
                m_downloaderInformationStorage =
                    new DownloaderInformationStorage().LoadClassFromFile(m_websiteDownloaderOptions.TaskPath);
            }
            else
            {
                //Begin loading Urls 
                m_downloaderInformationStorage.ReLoadInitialUrls(m_websiteDownloaderOptions);
            }

            // Must be set before the workers start, because DownloadRun loops only while this flag
            // is true.
            m_isTaskRunning = true;

            //Begin working thread
            m_threadLoadUrls = new Thread(new ThreadStart(LoadUrlRun));
            m_threadLoadUrls.Start();

            //Begin downloading thread
            m_threadDownloading = new Thread[m_websiteDownloaderOptions.ThreadCount];
            // One worker per ThreadCount; a ThreadCount of 0 starts none.
            for (int i = 0; i < m_threadDownloading.Length; i++)
            {
                m_threadDownloading[i] = new Thread(new ThreadStart(DownloadRun));
                // The name ("0", "1", ...) is what every event from this worker reports as
                // CurrentThreadName.
                m_threadDownloading[i].Name = i.ToString();
                m_threadDownloading[i].Start();
            }

            //Send message to interlock
            DownLoadingEventArgs e = new DownLoadingEventArgs(null, DownLoadingEventArgs.ThreadRunState.Start, "", "Start", "", m_websiteDownloaderOptions.TaskName, 0);
            DownLoadingEvent(this, e);

            return true;
        }

        /// <summary>
        /// Pause task
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            // Always returns false and leaves the threads running; Continue does the same.
            return false;
        }

        /// <summary>
        /// Continue task
        /// </summary>
        /// <returns></returns>
        public bool Continue()
        {
            return false;
        }

        /// <summary>
        /// Stop the downloader 
        /// </summary>
        /// <returns>whether the downloader sucess</returns>
        public bool Stop()
        {
            // Only a running task can be stopped, which also means the thread array was filled by
            // Launch.
            if (!m_isTaskRunning)
                return false;

            // Cleared before any abort so a worker that is between urls leaves its loop on its
            // own.
            m_isTaskRunning = false;


            // Each abort has its own try so one failure does not keep the remaining threads alive.
            try
            {
                if (m_threadLoadUrls != null)
                    m_threadLoadUrls.Abort();
            }
            catch (Exception)
            {
            	
            }
            try
            {
                if (m_TimeCountThread != null)
                    m_TimeCountThread.Abort();
            }
            catch (Exception)
            {

            }
            foreach (Thread thread in m_threadDownloading)
            {
                try
                {
                    if (thread != null)
                        thread.Abort();
                }
                catch (Exception)
                {
                    
                }
            }

            // Launch later reloads storage from TaskPath when WebSiteDownloader.state is present
            // there.
            m_downloaderInformationStorage.StoreClassPermanently(m_websiteDownloaderOptions.TaskPath);
            //Send message to interlock
            DownLoadingEvent(
            this, new DownLoadingEventArgs(null, DownLoadingEventArgs.ThreadRunState.Stop, "", "Stop", "", m_websiteDownloaderOptions.TaskName, 0));

            return true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WebsiteDownloader(WebsiteDownloaderOptions options)
        {
            // The storage exists from construction, so the counter properties can be read before
            // Launch.
            m_websiteDownloaderOptions = options;
            m_downloaderInformationStorage = new DownloaderInformationStorage();
            m_isTaskRunning = false;
        }

        #endregion

        #region Property


        public bool IsTaskRunning
        {
            get { return m_isTaskRunning; }
        }

        /// <summary>
        /// These counters are read live from TaskInfo while workers may still be changing them.
        /// </summary>
        public int FilesDownloaded
        {
            get { return m_downloaderInformationStorage.TaskInfo.NFilesDownloaded; }
        }

        public int BytesDownloaded
        {
            get { return m_downloaderInformationStorage.TaskInfo.NBytesDownloaded; }
        }

        public int UrlsFounded
        {
            get { return m_downloaderInformationStorage.TaskInfo.NUrlsFound; }
        }

        public int ThreadCount
        {
            get { return m_websiteDownloaderOptions.ThreadCount; }
        }

        public int ErrorsOccur
        {
            get { return m_downloaderInformationStorage.TaskInfo.NErrorsOccur; }
        }

        public int InvalidUrl
        {
            get { return m_downloaderInformationStorage.TaskInfo.NInvalidUrl; }
        }

        public int UpdateTimes
        {
            get { return m_downloaderInformationStorage.TaskInfo.NUpdateTimes; }
        }

        public string UsedTime
        {
            // NUsedTime holds seconds ticked by TimeCountRun.
            get { return Helper.ConvertSecondsToDateTimeString(m_downloaderInformationStorage.TaskInfo.NUsedTime); }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Get the initial Urls and the new founded Urls that stored in files into WorkingUrls
        /// this method should be called by singal thread
        /// </summary>
        private void LoadUrlRun()
        {
            // Runs until aborted; the loop does not check m_isTaskRunning.
            while (true)
            {
                try
                {
                    // An empty queue means the crawl has run dry. Search urls are cleared and the
                    // entrance urls re-added, so crawling restarts every GrabInterval.
                    if (!m_downloaderInformationStorage.HasUnprocessedUrl())
                    {
                        //clear search Urls
                        m_downloaderInformationStorage.ClearSearchUrlsStorage();
                        m_downloaderInformationStorage.ReLoadInitialUrls(m_websiteDownloaderOptions);
                    }
                    // GrabInterval is already in seconds (minutes × 60). The default of 60 minutes
                    // gives 3600 s, so the thread sleeps 3,600,000 ms.
                    Thread.Sleep(m_websiteDownloaderOptions.GrabInterval * 1000);
                }
                catch (ThreadAbortException e)
                {
                    // The runtime rethrows a ThreadAbortException at the end of its catch, so the
                    // thread still ends after logging.
                    Debug.WriteLine(e.Message);
                }
                catch (Exception e)
                {
                    UserSettings.LogError("添加入口URL异常", "详细信息:"+e.Message, m_websiteDownloaderOptions.TaskName);
                    // Other failures are counted and the loop keeps going.
                    Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NErrorsOccur);
                }
            }
        }

        /// <summary>
        /// Downloader
        /// </summary>
        private void DownloadRun()
        {
            while (m_isTaskRunning)
            {
                // I didnt lock ClassReadWriteLock at all operations by FilesStatusStorage,
                // because if use ReaderWriterLock to optimize we access data(because we use many time 
                // to in a method DownLoading), it is difficult to ensure performance

                //Get url to download
                DownloadedResourceInformation dri = m_downloaderInformationStorage.PopUnprocessedUrl();

                // A null result means the queue is empty, so the worker waits SleepFetchTime
                // seconds instead of spinning.
                if (dri != null)
                {
                    //Alert sometimes,spider has a sleep
                    if (m_websiteDownloaderOptions.SleepConnectTime > 0)
                        Thread.Sleep(m_websiteDownloaderOptions.SleepConnectTime * 1000);
                    // Before each url the worker pauses SleepConnectTime seconds when that value
                    // is positive.
                    Downloading(dri);
                }
                else
                {
                    //Sleep a long time for wait new url
                    Thread.Sleep(m_websiteDownloaderOptions.SleepFetchTime * 1000);
                }
            }
        }

        /// <summary>
        /// The main method for download page and get web uri references
        /// </summary>
        private void Downloading(DownloadedResourceInformation dri)
        {
            // Declared outside the try so the catch blocks can abort the request.
            HttpWebRequest myHttpWebRequest = null;
            try
            {
                // A malformed url throws here and reaches the last catch, which abandons it.
                Uri requestUri = new Uri(dri.Url);
                DownLoadingEvent(
                    this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Connecting, "0%", "Connect", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, 0));

                // Prepare the web page we will be asking for	
                myHttpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                myHttpWebRequest.Method = "GET";
                //set timeout 
                myHttpWebRequest.Timeout = m_websiteDownloaderOptions.RequestTimeout * 1000;
                //use robot name
                myHttpWebRequest.UserAgent = PublicConst.ApplicationInfo;
                //set allow auto redirect
                myHttpWebRequest.AllowAutoRedirect = true;

                // force to using web server
                RequestCachePolicy noCachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache);
                // Bypassing the local cache makes the server itself answer the conditional headers
                // set below.
                myHttpWebRequest.CachePolicy = noCachePolicy;

                //if local file exists and it is already processed before
                //we will send Http Header to make http request only do Head Method(dont return html body)
                //and only modifited after the file saved time
                //When use both ETag and IfModifiedSince, REsult acoording ETag uri.
                DownloadedResourceInformation oldInfo = m_downloaderInformationStorage.FindProcessedUrl(dri.Url);
                // oldInfo exists only for a url saved earlier. A 304 reply to the headers below
                // makes GetResponse throw a WebException, handled further down.
                if (oldInfo != null)
                {
                    //ETag is preferred, last-modified is only used when ETag is missing
                    if (!String.IsNullOrEmpty(oldInfo.Etag))
                    {
                        myHttpWebRequest.Headers.Add(HttpRequestHeader.IfNoneMatch, oldInfo.Etag);
                    }
                    else
                    {
                        // DateTime.MinValue means no Last-Modified was stored, so no
                        // If-Modified-Since header is sent.
                        if (oldInfo.LastModifiedTime != DateTime.MinValue)
                        {
                            myHttpWebRequest.IfModifiedSince = oldInfo.LastModifiedTime;
                        }
                    }
                }

                // Every file lands under Downloadfolder\host, with the rest of the path taken from
                // the url's local path.
                string hostFolder = m_websiteDownloaderOptions.Downloadfolder + @"\" + requestUri.Host;
                string destinationFile = hostFolder + dri.GetLocalPath();

                //the local file must stay inside the folder of its host
                if (!IsInsideFolder(hostFolder, destinationFile))
                {
                    // A rejected path is counted as an invalid url and GetResponse is never
                    // called.
                    AbandonUrl(dri);
                    return;
                }

                // bytesRead is the total for this url; currentBytesRead is the size of one chunk.
                int bytesRead = 0;
                int currentBytesRead = 0;
                String htmlBody = "";
                DateTime lastModified = DateTime.MinValue;

                string mimeType = "";
                bool mimeTypeAllow = false;

                //If it is downloading new files,the number of file count ++ 
                bool blnIsNewFile = false;
                // Checked before File.Open with FileMode.Create would create the file. Only a
                // first download raises NFilesDownloaded.
                if (!File.Exists(destinationFile))
                    blnIsNewFile = true;

                String Etag;

                //sucess to connect
                using (HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse())
                {
                    if (!String.IsNullOrEmpty(myHttpWebResponse.ContentType))
                    {
                        // "text/html; charset=utf-8" yields "text/html".
                        string[] p = myHttpWebResponse.ContentType.Split(';');
                        try
                        {
                            mimeType = p[0];
                        }
                        catch
                        { }
                    }
                    
                    //parse mimeType fore easy comparing   
                    if (!String.IsNullOrEmpty(mimeType))
                    {
                        mimeType = mimeType.Split(';')[0].ToLower();
                        
                        // mimeTypeAllow only decides whether the body is kept for link parsing; it
                        // rejects nothing.
                        foreach (string s in PublicConst.allowFileTypeForParsingUrl)
                        {
                            if (mimeType.CompareTo(s) == 0)
                            {
                                mimeTypeAllow = true;
                                break;
                            }
                        }

                        // Type and size filtering applies only when not all types are allowed and
                        // a type list exists.
                        if (!m_websiteDownloaderOptions.IsAllMIMETypes
                            && m_websiteDownloaderOptions.MIMETypes.Length>0)
                        {
                            int indexOfMIMETypes=0;
                            // The index locates this type's entry inside the MIMETypes string. A
                            // '*' in the response type short-circuits the check, leaving the index
                            // at 0.
                            if(mimeType.IndexOf('*')!=-1 
                                || (indexOfMIMETypes=m_websiteDownloaderOptions.MIMETypes.IndexOf(mimeType))!=-1)
                            {
                                //if '*' no effect , only given filter type
                                Match m = new Regex(@"\d+").Match(m_websiteDownloaderOptions.MIMETypes, indexOfMIMETypes);
                                // For "text/html[0,100];" the digits after the index give lenMin 0
                                // and lenMax 102400 bytes. The response length must then lie in
                                // 0..102400.
                                int lenMin = int.Parse(m.Value) * 1024;
                                m = m.NextMatch();
                                int lenMax = int.Parse(m.Value) * 1024;
                                // lenMin >= lenMax accepts any size. A ContentLength of -1,
                                // meaning no length was sent, passes only in that case when lenMin
                                // is 0 or more.
                                if (lenMin>=lenMax || (myHttpWebResponse.ContentLength >= lenMin 
                                                      && myHttpWebResponse.ContentLength <= lenMax))
                                {
                                    //whatever类型都行
                                }
                                else
                                {
                                    //文件大小不合适
                                    AbandonUrl(dri);
                                    return;
                                }

                            }
                            else
                            {
                                // A type missing from the list is abandoned before its body is
                                // read.
                                AbandonUrl(dri);
                                return;
                            }
                            
                        }

                    }

                    //if link words need contain key words, detect if this page contain key words
                    if (m_websiteDownloaderOptions.LinkIncludeWords.Length > 0)
                    {
                        // Every include word must occur in the url; one missing word abandons it.
                        bool isIncluded =true;
                        foreach (string word in m_websiteDownloaderOptions.LinkIncludeWords)
                        {
                            if(!dri.Url.Contains(word))
                            {
                                isIncluded=false;
                                break;
                            }
                        }
                        if(!isIncluded)
                        {
                            AbandonUrl(dri);
                            return;
                        }
                    }

                    if(m_websiteDownloaderOptions.ExcludeFiles.Length>0)
                    {
                        bool isExcluded=false;
                        foreach (string word in m_websiteDownloaderOptions.ExcludeFiles)
                        {
                            // Each entry is compared as given against the lower-cased url.
                            if (dri.Url.ToLower().EndsWith(word))
                            {
                                isExcluded = true;
                                break;
                            }
                        }
                        if(isExcluded)
                        {
                            AbandonUrl(dri);
                            return;
                        }
                    }

                    //create related directory
                    FileInfo fileInfo = new FileInfo(destinationFile);
                    if (!fileInfo.Directory.Exists)
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName);
                    }
                    
                    // make a container for the response data  
                    byte[] receiveBytes = new byte[PublicConst.ReceiveBufferSize];
                    // FileMode.Create truncates an older copy; FileShare.ReadWrite lets others
                    // open the file while it is being written.
                    using (Stream receiveStream = myHttpWebResponse.GetResponseStream())
                    using (FileStream fs = File.Open(destinationFile, FileMode.Create, FileAccess.Write,FileShare.ReadWrite))
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        // begin read the response content 
                        while ((currentBytesRead = receiveStream.Read(receiveBytes, 0, receiveBytes.Length)) > 0)
                        {
                            // The shared counter needs Interlocked because all workers add to it;
                            // bytesRead is local to this call.
                            Interlocked.Add(ref m_downloaderInformationStorage.TaskInfo.NBytesDownloaded, currentBytesRead);
                            bytesRead += currentBytesRead;

                            bw.Write(receiveBytes, 0, currentBytesRead);
                            
                            if (mimeTypeAllow)
                            {
                                //May case some problem
                                htmlBody += Encoding.ASCII.GetString(receiveBytes, 0, currentBytesRead);
                            }

                            String downLoadingPercentage = "";
                            if (myHttpWebResponse.ContentLength > 0)
                            {
                                // Example: 51200 of 102400 bytes gives 50, reported as "50%". With
                                // no known length the text stays empty.
                                int p = (int) (bytesRead * 100d / myHttpWebResponse.ContentLength);
                                downLoadingPercentage = p.ToString()+"%";
                            }

                            DownLoadingEvent(
                                this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Downloading, downLoadingPercentage, "Download", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, bytesRead));
                        }
                    }

                    // Read after the body is consumed but while the response is still open.
                    lastModified = myHttpWebResponse.LastModified;
                    //with last-modified, we also store Etag 
                    //because some server maybe the last-modified of a file is not right
                    Etag = myHttpWebResponse.Headers["ETag"];
                }

                // Only a response that returned a body updates the record; an empty body leaves
                // the old ETag and date in place.
                if (bytesRead > 0)
                {
                    //Update downLoadUrlInfo
                    DownloadedResourceInformation newInfo = new DownloadedResourceInformation();
                    newInfo.Url = dri.Url;
                    newInfo.LastModifiedTime = lastModified;
                    newInfo.Etag = Etag;
                    newInfo.WebDepth = dri.WebDepth;
                    // The stored ETag and date feed the conditional headers the next time this url
                    // is fetched.
                    m_downloaderInformationStorage.AddDownloadedResourceInfo(newInfo);

                    if (blnIsNewFile)
                        Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NFilesDownloaded);

                    UserSettings.LogHistory(dri.Url, String.Format("{0}", lastModified), m_websiteDownloaderOptions.TaskName);

                    // Counts every successful fetch, whether the file is new or re-downloaded.
                    Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NUpdateTimes);
                }

                //Can do next if return is ok
                if (htmlBody.Length > 0 && (m_websiteDownloaderOptions.DownLoadType == DownloadType.DownloadAllWebsites
                                            || m_websiteDownloaderOptions.DownLoadType == DownloadType.DownloadFolder
                                            || m_websiteDownloaderOptions.DownLoadType == DownloadType.DownloadSingleWebsite))
                {
                    // Links are parsed only from bodies kept because of an allowed MIME type.
                    // DownloadSpecifiedUrls never follows links.
                    UrlParser urlParser = new UrlParser(htmlBody, dri, m_websiteDownloaderOptions);
                    foreach (string targetUrl in urlParser.ParseUrls())
                    {
                        // Found links get the parent's depth + 1; NUrlsFound grows only when the
                        // storage accepts the url as new.
                        if (m_downloaderInformationStorage.AddUnprocessedUrl(targetUrl, dri.WebDepth + 1))
                        {
                            Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NUrlsFound);
                        }
                    }
                }

                DownLoadingEvent(
                    this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Downloading, "100%", "Complete", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, bytesRead));
            }
            catch (WebException e)
            {
                // Under Mono a stop's abort arrives here; aborting the request frees its connection
                // to the host for the next start.
                myHttpWebRequest.Abort();
                // A 304 answer to the conditional request means the saved copy is unchanged, no error
                HttpWebResponse errorResponse = e.Response as HttpWebResponse;
                // A 304 means the saved copy is current: nothing is logged or counted, but
                // completion is still reported.
                if (errorResponse == null || errorResponse.StatusCode != HttpStatusCode.NotModified)
                {
                    //报错下载
                    UserSettings.LogError("下载"+dri.Url, e.Message, m_websiteDownloaderOptions.TaskName);
                    Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NErrorsOccur);
                }
                DownLoadingEvent(
                    this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Downloading, "100%", "Compelete", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, 0));
            }
            catch (IOException e)
            {
                // File creation or write failures are logged and reported as "Fail" without
                // abandoning the url.
                UserSettings.LogError("创建" + dri.Url, e.Message, m_websiteDownloaderOptions.TaskName);
                Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NErrorsOccur);
                DownLoadingEvent(
                    this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Downloading, "0%", "Fail", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, 0));
            }
            catch (ThreadAbortException e)
            {
                // Aborting the request releases its connection; the runtime rethrows the abort, so
                // the worker ends.
                if (myHttpWebRequest != null)
                    myHttpWebRequest.Abort();
                Debug.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                UserSettings.LogError("处理" + dri.Url, e.Message, m_websiteDownloaderOptions.TaskName);
                Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NErrorsOccur);
                // Any other failure counts both as an error and, through AbandonUrl, as an invalid
                // url.
                AbandonUrl(dri);
            }
        }

        /// <summary>
        /// Abandon Url
        /// </summary>
        /// <param name="dri"></param>
        private void AbandonUrl(DownloadedResourceInformation dri)
        {
            // Used by every filter rejection; the event reports "Abandon" with 0%.
            Interlocked.Increment(ref m_downloaderInformationStorage.TaskInfo.NInvalidUrl);
            DownLoadingEvent(
                this, new DownLoadingEventArgs(dri, DownLoadingEventArgs.ThreadRunState.Downloading, "0%", "Abandon", Thread.CurrentThread.Name, m_websiteDownloaderOptions.TaskName, 0));
        }

        /// <summary>
        /// Check whether a path lies below the given folder
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // The added separator stops "C:\dl\host" from matching "C:\dl\hostile\x". Paths are
            // resolved first, so ".." segments cannot escape, and the comparison ignores case.
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                              + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Check Whether State File Exists
        /// </summary>
        /// <returns></returns>
        private bool IsStateFileExists()
        {
            // This file's presence decides whether Launch resumes saved storage or starts from the
            // entrance urls.
            if (File.Exists(Path.Combine(m_websiteDownloaderOptions.TaskPath, "WebSiteDownloader.state")))
                return true;
            else return false;
        }


        /// <summary>
        /// Counting the time since task started
        /// </summary>
        private void TimeCountRun()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    // The loop ends only when Stop aborts the thread; the empty catch absorbs that
                    // abort.
                    m_downloaderInformationStorage.TaskInfo.NUsedTime++;
                }
            }
            catch
            { }
        }
        #endregion

        #region Events
        /// <summary>
        /// add and remove event for event DownLoadingPageInfoShow
        /// </summary>
        public event DownLoadingEventHandler DownLoadingPageInfoShow
        {
            // Synchronized locks this instance during add and remove, so concurrent subscribers do
            // not lose each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DownLoadingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DownLoadingEvent -= value;
            }
        }

        #endregion
    }

    #endregion
}
