/*
 * Starts a feature download for one product. It marks the item as downloading, prepares a local
 * folder, and hands the stripped identifier to the injected downloader along with progress and
 * error callbacks. Finally it tells the manager the download has begun.
 */
using System.Collections.Generic;
using ItemModels;

namespace AddOnDownloads
{
    internal class DownloadItem : DownloadTask
    {
        private IFeatureDownloader Downloader { get; set; }

        internal DownloadItem(IErrorReporter errorReporter, List<string> productIdentifiers, IDownloadObserver observer, IFeatureDownloader downloader) : base(errorReporter, productIdentifiers, observer)
        {
            Downloader = downloader;
        }

        internal void StartDownload(string productId)
        {
            // With no downloader, the call does nothing and the state is left unchanged.
            if (Downloader != null)
            {
                State = DownloadState.Downloading;
                string localFolder = DownloadStorage.Instance.EnsureFeatureFolder(productId);
                AddOnStore.StripPackagePrefix(productId);
                // The delegate returned by the downloader is kept as the cancel action.
                CancelAction = Downloader.DownloadFeature(AddOnStore.StripPackagePrefix(productId), localFolder, UpdateProgress, HandleDownloadError);
                Manager.OnDownloadStarted(this);
            }
        }
    }
}
