using System;
using System.Collections.Generic;
using ItemModels;

namespace AddOnDownloads
{
    class DownloadTask2 : DownloadTask
    {
        public DownloadTask2(IErrorReporter statusLog, List<String> productIdentifiers, IDownloadObserver downloadUpdatesHandler )
            : base( statusLog, productIdentifiers, downloadUpdatesHandler )
        {
        }

        internal void StartDownload( String productIdentifier, String downloadLocation, String packageName )
        {
            if( State != DownloadState.Downloading && State != DownloadState.Completed)
            {
                var fullVersionName = AddOnStore.StripPackagePrefix( productIdentifier );

                State = DownloadState.Downloading;
                CancelAction = ContentApi.StartFeatureDownload( fullVersionName, downloadLocation, productIdentifier, packageName, new Action<String, Int32, Int64, Int64>( UpdateProgress ), new Action<String, Exception>( HandleDownloadError ) );
                ErrorMessage = String.Empty;
                Manager.OnDownloadStarted( this );
            }
        }


    }
}
