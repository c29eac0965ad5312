using System;

using App.Helpers;

namespace AddOnDownloads
{
    static partial class ContentApi
    {
        /// <summary>
        /// The address on the content server the settings name (ConnectionPreferences.ContentServerAddress), or the address
        /// itself when they name none
        /// </summary>
        private static Uri OnContentServer(Uri address)
        {
            string server = AppCore.Preferences.ConnectionPreferences.ContentServerAddress;

            if (string.IsNullOrEmpty(server))
                return address;

            Uri serverAddress = new Uri(server);
            return new UriBuilder(address) { Scheme = serverAddress.Scheme, Host = serverAddress.Host, Port = serverAddress.Port }.Uri;
        }
    }
}
