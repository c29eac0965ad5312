using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
    internal interface IDownloadObserver
    {
        void OnDownloadStarted(Entitlement downloadInfo);

        void OnDownloadUpdated(Entitlement downloadInfo);
    }

    public enum DownloadState
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
    }

    internal interface Entitlement
    {
        long BytesReceived { get; }

        long TotalBytesToReceive { get; }

        string ErrorMessage { get; }

        bool SupportsPause { get; }

        DownloadState State { get; }

        List<string> ProductIdentifiers { get; }

        string FormattedDownloadStatusString { get; }

        float DownloadPercentage { get; }

        void StopDownload();
    }

    internal interface IFeatureDownloader
    {
        Action DownloadFeature(string featureIdentifier, string localFileDirectory, Action<string, int, long, long> progressPercentageUpdater, Action<string, Exception> downloadComplete);
    }
}
