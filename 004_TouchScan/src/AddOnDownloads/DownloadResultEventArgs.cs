/*
 * Event data for a download result that holds an identifier and, through the four-argument
 * constructor, a version, a checksum and a success flag. The one-argument constructor sets only
 * the identifier, so Version and Checksum stay null and Succeeded stays false. Succeeded is the
 * only value that can change after construction.
 */
using System;

namespace AddOnDownloads
{
    class DownloadResultEventArgs : EventArgs
    {
        private bool _succeeded;

        internal bool Succeeded
        {
            get { return _succeeded; }
            set { _succeeded = value; }
        }

        private string _identifier;

        internal string Identifier
        {
            get { return _identifier; }
            private set { _identifier = value; }
        }

        private string _version;

        internal string Version
        {
            get { return _version; }
            private set { _version = value; }
        }

        private string _checksum;

        internal string Checksum
        {
            get { return _checksum; }
            private set { _checksum = value; }
        }

        internal DownloadResultEventArgs(string identifier)
        {
            Identifier = identifier;
        }

        internal DownloadResultEventArgs(string identifier, string version, string checksum, bool succeeded)
        {
            Identifier = identifier;
            Version = version;
            Checksum = checksum;
            Succeeded = succeeded;
        }
    }
}
