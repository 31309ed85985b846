using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace RenroVex.Lib
{
    /// <summary>
    /// The crawl state of one task: the urls still to download, the urls seen in the current pass,
    /// the downloaded resources and the task figures. It is saved to WebSiteDownloader.state.
    /// </summary>
    [Serializable]
    internal class DownloaderInformationStorage
    {
        #region Task Information Class

        /// <summary>
        /// The figures of a task
        /// </summary>
        [Serializable]
        public class MyTaskInfo
        {
            public int NFilesDownloaded;
            public int NBytesDownloaded;
            public int NUrlsFound;
            public int NErrorsOccur;
            public int NInvalidUrl;
            public int NUpdateTimes;
            /// <summary>
            /// seconds
            /// </summary>
            public int NUsedTime;

            /// <summary>
            /// The figures stored in the state file of the task, zeros when there is none
            /// </summary>
            public MyTaskInfo LoadClassFromFile(string taskPath)
            {
                if (!File.Exists(Path.Combine(taskPath, STATE_FILE)))
                    return new MyTaskInfo();
                return new DownloaderInformationStorage().LoadClassFromFile(taskPath).TaskInfo;
            }
        }

        #endregion

        #region Fields

        private const string STATE_FILE = "WebSiteDownloader.state";

        /// <summary>
        /// Urls waiting to be downloaded
        /// </summary>
        private Queue<DownloadedResourceInformation> m_unprocessedUrls = new Queue<DownloadedResourceInformation>();

        /// <summary>
        /// Urls found in the current pass
        /// </summary>
        private BinaryTree m_searchUrls = new BinaryTree();

        /// <summary>
        /// Resources already downloaded, with their ETag and Last-Modified
        /// </summary>
        private BinaryTree m_downloadedUrls = new BinaryTree();

        private MyTaskInfo m_taskInfo = new MyTaskInfo();

        /// <summary>
        /// Guards the storage against the download threads
        /// </summary>
        [NonSerialized]
        private ReaderWriterLock ClassReadWriteLock = new ReaderWriterLock();

        #endregion

        #region Property

        public MyTaskInfo TaskInfo
        {
            get { return m_taskInfo; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Get the next url to download, null when the queue is empty
        /// </summary>
        public DownloadedResourceInformation PopUnprocessedUrl()
        {
            ClassReadWriteLock.AcquireWriterLock(PublicConst.DefaultMutexTimeout);
            try
            {
                if (m_unprocessedUrls.Count == 0)
                    return null;
                return m_unprocessedUrls.Dequeue();
            }
            finally
            {
                ClassReadWriteLock.ReleaseWriterLock();
            }
        }

        public bool HasUnprocessedUrl()
        {
            ClassReadWriteLock.AcquireReaderLock(PublicConst.DefaultMutexTimeout);
            try
            {
                return m_unprocessedUrls.Count > 0;
            }
            finally
            {
                ClassReadWriteLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Queue a url
        /// </summary>
        /// <returns>false when the url was already found in this pass</returns>
        public bool AddUnprocessedUrl(string url, int webDepth)
        {
            DownloadedResourceInformation dri = new DownloadedResourceInformation();
            dri.Url = url;
            dri.WebDepth = webDepth;
            ClassReadWriteLock.AcquireWriterLock(PublicConst.DefaultMutexTimeout);
            try
            {
                if (!m_searchUrls.Add(dri))
                    return false;
                m_unprocessedUrls.Enqueue(dri);
                return true;
            }
            finally
            {
                ClassReadWriteLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Forget the urls found in this pass, so that the next pass gets them again
        /// </summary>
        public void ClearSearchUrlsStorage()
        {
            ClassReadWriteLock.AcquireWriterLock(PublicConst.DefaultMutexTimeout);
            try
            {
                m_searchUrls.Clear();
            }
            finally
            {
                ClassReadWriteLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Add the record of a downloaded url, or replace the old one
        /// </summary>
        public void AddDownloadedResourceInfo(DownloadedResourceInformation dri)
        {
            ClassReadWriteLock.AcquireWriterLock(PublicConst.DefaultMutexTimeout);
            try
            {
                if (!m_downloadedUrls.Add(dri))
                    m_downloadedUrls.Modify(dri);
            }
            finally
            {
                ClassReadWriteLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// The record of a downloaded url, null when it was never downloaded
        /// </summary>
        public DownloadedResourceInformation FindProcessedUrl(string url)
        {
            ClassReadWriteLock.AcquireReaderLock(PublicConst.DefaultMutexTimeout);
            try
            {
                BinaryTreeNode node = m_downloadedUrls.Find(url);
                return node == null ? null : node.data;
            }
            finally
            {
                ClassReadWriteLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Queue the entrance urls of the task at depth 0
        /// </summary>
        public void ReLoadInitialUrls(WebsiteDownloaderOptions options)
        {
            List<string> urls = new List<string>();
            UserSettings.GetUrlsSpecified(ref urls, options.TaskName);
            foreach (string url in urls)
            {
                AddUnprocessedUrl(url, 0);
            }
        }

        /// <summary>
        /// Save the whole state into the task folder
        /// </summary>
        public void StoreClassPermanently(string taskPath)
        {
            ClassReadWriteLock.AcquireWriterLock(PublicConst.DefaultMutexTimeout);
            try
            {
                using (FileStream fs = new FileStream(Path.Combine(taskPath, STATE_FILE), FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, this);
                }
            }
            finally
            {
                ClassReadWriteLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Read the state saved in the task folder
        /// </summary>
        public DownloaderInformationStorage LoadClassFromFile(string taskPath)
        {
            using (FileStream fs = new FileStream(Path.Combine(taskPath, STATE_FILE), FileMode.Open, FileAccess.Read))
            {
                return (DownloaderInformationStorage)new BinaryFormatter().Deserialize(fs);
            }
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            ClassReadWriteLock = new ReaderWriterLock();
        }

        #endregion
    }
}
