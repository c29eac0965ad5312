/*
 * Event data that carries the Entitlement a download event refers to, and the Entitlement can
 * still be replaced after construction.
 */
using System;

namespace AddOnDownloads
{
    class DownloadEventArgs : EventArgs
    {
        private Entitlement _download;

        internal Entitlement Download
        {
            get { return _download; }
            set { _download = value; }
        }

        internal DownloadEventArgs(Entitlement download)
        {
            Download = download;
        }
    }
}
