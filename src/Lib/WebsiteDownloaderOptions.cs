#region Using directives

using System;

#endregion

namespace RenroVex.Lib
{
    /// <summary>
    /// The type of downloading
    /// </summary>
    //contains four type
    public enum DownloadType
    {
        DownloadSingleWebsite,
        DownloadSpecifiedUrls,
        DownloadFolder,
        DownloadAllWebsites
    }

    /// <summary>
    /// options types
    /// </summary>
    public enum OptionsType
    {
        RequestTimeOut,
        SleepTimeBeforeLaunchNextConnection,
        MaxWebDepthGrab,
        SleepTimeWhenNoUrlsInQueue,
        KeepSpiderInSameUrlServer,
        DownloadType,
        DownloadFolder,
        KeepConnectonAliveAfterGrabOnePage,
        ExcludeHosts,
        ExcludeWordsInHtmlContent,
        ExcludeFileExtensions,
        ThreadsCount,
        IntervalBetweenTwoGrabTasks,
        IsAllMIMETyeps,
        TaskName,
        WebsiteEntranceUrl,
        IncludeWordsInLink,
        GrapType,
        SpecifiedFolder,
        MaxLinkLength
    }

    /// <summary>
    /// The options of one task, read from its settings.xml
    /// </summary>
    internal class WebsiteDownloaderOptions
    {
        public string TaskName = "";

        /// <summary>
        /// The folder of the task in the workspace
        /// </summary>
        public string TaskPath = "";

        public string Downloadfolder = "";

        public DownloadType DownLoadType = DownloadType.DownloadSingleWebsite;

        public int ThreadCount;

        public int WebDepth;

        public int MaxLinkLength;

        /// <summary>
        /// seconds
        /// </summary>
        public int RequestTimeout;

        /// <summary>
        /// seconds to sleep before the next connection
        /// </summary>
        public int SleepConnectTime;

        /// <summary>
        /// seconds to sleep when no url is in the queue
        /// </summary>
        public int SleepFetchTime;

        /// <summary>
        /// seconds between two grabs of the entrance urls (stored in minutes)
        /// </summary>
        public int GrabInterval;

        public bool KeepSameServer;

        public string SpecifiedFolder = "";

        public bool IsAllMIMETypes;

        /// <summary>
        /// the checked types as UserSettings.GetMIMETypes gives them, e.g. "text/html[0,100];"
        /// </summary>
        public string MIMETypes = "";

        public string[] LinkIncludeWords = new string[0];

        public string[] ExcludeFiles = new string[0];

        /// <summary>
        /// Read the settings of the task
        /// </summary>
        public void InitValues(string taskName)
        {
            TaskName = taskName;
            TaskPath = UserSettings.GetWorkspaceValue() + @"\" + taskName;
            Downloadfolder = UserSettings.GetValue(taskName, OptionsType.DownloadFolder, "");
            DownLoadType = Helper.ConvertToDownloadType(int.Parse(UserSettings.GetValue(taskName, OptionsType.DownloadType, "0")));
            ThreadCount = int.Parse(UserSettings.GetValue(taskName, OptionsType.ThreadsCount, "10"));
            WebDepth = int.Parse(UserSettings.GetValue(taskName, OptionsType.MaxWebDepthGrab, "100"));
            MaxLinkLength = int.Parse(UserSettings.GetValue(taskName, OptionsType.MaxLinkLength, "150"));
            RequestTimeout = int.Parse(UserSettings.GetValue(taskName, OptionsType.RequestTimeOut, "20"));
            SleepConnectTime = int.Parse(UserSettings.GetValue(taskName, OptionsType.SleepTimeBeforeLaunchNextConnection, "1"));
            SleepFetchTime = int.Parse(UserSettings.GetValue(taskName, OptionsType.SleepTimeWhenNoUrlsInQueue, "2"));
            GrabInterval = int.Parse(UserSettings.GetValue(taskName, OptionsType.IntervalBetweenTwoGrabTasks, "60")) * 60;
            KeepSameServer = bool.Parse(UserSettings.GetValue(taskName, OptionsType.KeepSpiderInSameUrlServer, "True"));
            SpecifiedFolder = UserSettings.GetValue(taskName, OptionsType.SpecifiedFolder, "");
            IsAllMIMETypes = bool.Parse(UserSettings.GetValue(taskName, OptionsType.IsAllMIMETyeps, "True"));
            MIMETypes = UserSettings.GetMIMETypes(taskName);
            // ';' separated, empty entries would match every url
            LinkIncludeWords = UserSettings.GetValue(taskName, OptionsType.IncludeWordsInLink, "")
                .Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            ExcludeFiles = UserSettings.GetValue(taskName, OptionsType.ExcludeFileExtensions, "")
                .Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

}
