using System;
using App.Localization;

namespace AddOnDownloads
{
    internal class FeatureDownloader : IFeatureDownloader
    {
        #region Private Static Fields

        private static readonly String UrlFormat;
        private static FeatureDownloader instance;

        #endregion

        #region Internal Static Properties

        internal static FeatureDownloader Instance
        {
            get
            {
                if( instance == null )
                {
                    instance = new FeatureDownloader();
                }

                return instance;
            }
        }

        #endregion

        #region Public Methods

        public Action DownloadFeature( String featureIdentifier, String localFileDirectory, Action<String, Int32, Int64, Int64> progressPercentageUpdater, Action<String, Exception> downloadComplete )
        {
            var requestId = Guid.NewGuid();
            var fileName = String.Format( (String)StringTable.DecodeText1462(), featureIdentifier, requestId );
            var address = new Uri( String.Format( UrlFormat, featureIdentifier, requestId ) );
            return ContentApi.StartFileDownload( featureIdentifier, localFileDirectory, address, progressPercentageUpdater, downloadComplete, fileName );
        }

        #endregion

        #region Constructors

        private FeatureDownloader()
        {
        }

        static FeatureDownloader()
        {
            UrlFormat = (String)StringTable.DecodeText1452();
        }

        #endregion
    }
}
