/*
 * Describes a feature by id, name, file list, url and enabled flag. The parameterless constructor
 * leaves every value null or false, to be set later through the setters. The other constructor
 * stores the list reference it is given rather than a copy, so later changes to that list show
 * through Files.
 */
using System.Collections.Generic;

namespace AddOnDownloads
{
    class FeatureManifest
    {
        private string _id;

        internal string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;

        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private List<string> _files;

        internal List<string> Files
        {
            get { return _files; }
            set { _files = value; }
        }

        private string _url;

        internal string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private bool _isEnabled;

        internal bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        internal FeatureManifest()
        {
        }

        internal FeatureManifest(string id, string name, List<string> files, string url, bool isEnabled)
        {
            Id = id;
            Name = name;
            Files = files;
            Url = url;
            IsEnabled = isEnabled;
        }
    }
}
