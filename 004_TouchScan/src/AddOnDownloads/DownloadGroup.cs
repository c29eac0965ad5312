/*
 * Combines a list of Entitlement downloads for one ProductItem into a single percentage and a
 * status line. Progress adds up received and expected bytes across all downloads, and
 * FormattedDownloadStatusString uses it when the total size is known. While Downloads is null or
 * empty, both return empty results. Files starts as an empty list, and ContentPack counts these
 * names across its groups, leaving out duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using App.Localization;

using WelmeBex.Resources.General;

namespace AddOnDownloads
{
    class DownloadGroup
    {
        private List<Entitlement> _downloads;

        internal List<Entitlement> Downloads
        {
            get { return _downloads; }
            set { _downloads = value; }
        }

        /// <summary>
        /// Builds a state message from the download states and a byte-count part, then joins the
        /// two with a StringTable format string.
        /// </summary>
        public string FormattedDownloadStatusString
        {
            get
            {
                if (Downloads != null && Downloads.Count > 0)
                {
                    List<DownloadState> downloadStates = Downloads.Select((s) => s.State).ToList();
                    string downloadProgressMessage = string.Empty;

                    // The checks run in order, so one paused download overrides everything else.
                    // All-completed is tested before the failed case, so the failed text needs at
                    // least one Failed and the rest Completed, as in {Completed, Failed}. Any
                    // other mix leaves the message empty.
                    if (downloadStates.Any((s) => s == DownloadState.Paused))
                        downloadProgressMessage = Strings.DownloadPausedText;
                    else if (downloadStates.All((s) => s == DownloadState.Completed))
                        downloadProgressMessage = Strings.DownloadCompletedText;
                    else if (downloadStates.Any((s) => s == DownloadState.Canceling))
                        downloadProgressMessage = Strings.CancelingText;
                    else if (downloadStates.All((s) => s == DownloadState.Failed || s == DownloadState.Completed))
                        downloadProgressMessage = Strings.DownloadFailedText;

                    string downloadProgress = string.Empty;

                    if (Downloads != null && Downloads.Count > 0)
                    {
                        // If any download reports -1 as its expected size, only the received total
                        // is shown. Otherwise the received total, the expected total and the
                        // Progress percentage are shown.
                        long totalBytesReceived = 0;
                        long totalBytesToReceive = 0;
                        foreach (var download in Downloads)
                        {
                            totalBytesReceived += download.BytesReceived;
                            totalBytesToReceive += download.TotalBytesToReceive;
                        }

                        // Is the total size still unknown?
                        if (Downloads.Any((s) => s.TotalBytesToReceive == -1))
                            downloadProgress = string.Format(StringTable.DecodeText1702(), SizeFormatter.FormatBytes(totalBytesReceived));
                        else
                            downloadProgress = string.Format(StringTable.DecodeText1712(), SizeFormatter.FormatBytes(totalBytesReceived), SizeFormatter.FormatBytes(totalBytesToReceive), Progress);

                        // With no state message, only the byte part is formatted.
                        if (string.IsNullOrEmpty(downloadProgressMessage))
                            return string.Format(StringTable.DecodeText1702(), downloadProgress);
                        else
                            return string.Format(StringTable.DecodeText1722(), downloadProgress, downloadProgressMessage);
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gives received bytes as a percentage of expected bytes across all downloads. For
        /// example, 50 of 200 gives 25.0.
        /// </summary>
        internal float Progress
        {
            get
            {
                if (Downloads != null && Downloads.Count > 0)
                {
                    long totalBytesToReceive = 0;
                    long totalBytesReceived = 0;
                    foreach (var download in Downloads)
                    {
                        totalBytesToReceive += download.TotalBytesToReceive;
                        totalBytesReceived += download.BytesReceived;
                    }

                    // Returns 0 instead of dividing when the expected total is zero.
                    if (totalBytesToReceive == 0)
                        return 0.0f;

                    return (float)((double)totalBytesReceived / (double)totalBytesToReceive) * 100.0f;
                }

                return 0.0f;
            }
        }

        private ProductItem _product;

        internal ProductItem Product
        {
            get { return _product; }
            private set { _product = value; }
        }

        private List<string> _files;

        internal List<string> Files
        {
            get { return _files; }
            set { _files = value; }
        }

        internal DownloadGroup(ProductItem product)
        {
            Product = product;
            Files = new List<string>();
        }
    }
}
