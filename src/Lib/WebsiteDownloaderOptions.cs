#region Using directives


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

}
