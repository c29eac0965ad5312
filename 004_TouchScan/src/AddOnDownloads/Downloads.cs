/*
 * Contracts shared by the add-on download code. Observers receive Entitlement views of a download
 * as it starts and updates. A feature downloader starts a transfer, reports through the given
 * callbacks, and returns an action that stops it.
 */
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
        NotStarted = 0,
        Downloading = 1,
        Paused = 2,
        Completed = 3,
        Canceled = 4,
        Canceling = 5,
        Failed = 6,
    }

    /// <summary>
    /// Read-only view of one download, passed to observers. StopDownload is its only member that
    /// acts.
    /// </summary>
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
        /// <summary>
        /// The progress callback takes a string, an int and two longs; the completion callback
        /// takes a string and an Exception.
        /// </summary>
        Action DownloadFeature(string featureIdentifier, string localFileDirectory, Action<string, int, long, long> progressPercentageUpdater, Action<string, Exception> downloadComplete);
    }
}
