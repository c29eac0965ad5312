using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
    /// <summary>
    /// A pack of downloadable content made up of download groups.
    /// </summary>
    class ContentPack
    {

        private string _name;

        /// <summary>
        /// The underlying name of the pack.
        /// </summary>
        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _version;

        /// <summary>
        /// The version of the pack.
        /// </summary>
        internal string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private Dictionary<string, DownloadGroup> _groupsById;

        /// <summary>
        /// The groups of the pack, looked up by id.
        /// </summary>
        internal Dictionary<string, DownloadGroup> GroupsById
        {
            get { return _groupsById; }
            set { _groupsById = value; }
        }

        private List<DownloadGroup> _groups;

        /// <summary>
        /// All groups in the pack.
        /// </summary>
        internal List<DownloadGroup> Groups
        {
            get { return _groups; }
            set { _groups = value; }
        }

        private string _path;

        internal string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        internal bool HasPath
        {
            // Both null and empty paths count as no path.
            get { return !String.IsNullOrEmpty(Path); }
        }

        private bool _isRequired;

        internal bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        /// <summary>
        /// The number of unique files over all groups of the pack.
        /// </summary>
        internal int UniqueFileCount
        {
            get
            {
                // Files listed in several groups count once, compared with ordinal case-sensitive
                // string equality. Groups {a, b} and {b, c} give 3.
                HashSet<string> uniqueFiles = new HashSet<string>();

                // Groups must be assigned before this is read, because the constructor leaves it
                // null and a foreach over null throws. A group whose Files is null adds nothing.
                foreach (var group in Groups)
                {
                    var files = group.Files;
                    if (files != null)
                    {
                        foreach (var file in files)
                            uniqueFiles.Add(file);
                    }
                }

                return uniqueFiles.Count;
            }
        }

        /// <summary>
        /// Every collection is left null here and must be assigned by the caller.
        /// </summary>
        public ContentPack()
        {
                
        }
    }
}
