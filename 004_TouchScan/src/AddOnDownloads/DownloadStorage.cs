/*
 * Keeps downloaded feature files on disk under two roots. Packages arrive in
 * PrimaryRoot/<feature>, and ExtractPackage unzips them flat into SecondaryRoot/<feature> and
 * deletes the package folder. MigrateFolders moves the files of any remaining primary folders into
 * the secondary root. Lookups such as TryLocateFeature and ReadManifestVersion check the primary
 * root first and fall back to the secondary one, reading versions from the manifest named by
 * ManifestFileName. One shared instance from Instance holds both roots, which must be set to
 * non-empty values before any path is built. Lookups and migration lock _lockObject;
 * ExtractPackage and EnsureFeatureFolder do not.
 */
using System;
using System.IO;

using App.Localization;

using Java.Util.Zip;

namespace AddOnDownloads
{
    class DownloadStorage
    {
        /// <summary>
        /// Set by the static constructor; the same manifest name is used in both roots and in
        /// content folders.
        /// </summary>
        internal static readonly string ManifestFileName;

        private string _primaryRoot;

        /// <summary>
        /// The directory where feature directories are stored.
        /// </summary>
        internal string PrimaryRoot
        {
            get { return _primaryRoot; }
            // A null assignment is ignored, so a root cannot be cleared once set. An empty string
            // is still stored and later makes GetFeaturePath throw.
            set { if (value != null) _primaryRoot = value; }
        }

        private string _secondaryRoot;

        /// <summary>
        /// The location where extracted feature data is stored.
        /// </summary>
        internal string SecondaryRoot
        {
            get { return _secondaryRoot; }
            set { if (value != null) _secondaryRoot = value; }
        }

        /// <summary>
        /// Serialises lookups and moves across both roots for the shared instance.
        /// </summary>
        private object _lockObject = new object();

        /// <summary>
        /// True if at least one feature directory exists, false otherwise.
        /// </summary>
        internal bool HasInstalledFeatures
        {
            // Counts only subfolders of the primary root, so features already migrated or
            // extracted to the secondary root are not reported here.
            get
            {
                lock (_lockObject)
                {
                    if (Directory.Exists(_primaryRoot) && Directory.GetDirectories(_primaryRoot).Length > 0)
                        return true;
                }

                return false;
            }
        }

        private static DownloadStorage _instance;

        /// <summary>
        /// The shared instance of the storage.
        /// </summary>
        internal static DownloadStorage Instance
        {
            // Created on first read; every later read returns that same object.
            get { if (_instance == null) _instance = new DownloadStorage(); return _instance; }
        }

        private DownloadStorage()
        {
            
        }

        /// <summary>
        /// Does nothing when the source is missing or holds no top-level files. Otherwise the
        /// target is deleted and recreated, losing its earlier content, and each top-level file is
        /// copied and then deleted from the source. Subfolders are not copied, and a file whose
        /// delete fails stays in the source.
        /// </summary>
        private void MoveFolderContents(string sourceFolder, string targetFolder)
        {
            if (Directory.Exists(sourceFolder) && Directory.GetFiles(sourceFolder) != null && Directory.GetFiles(sourceFolder).Length != 0)
            {
                if (Directory.Exists(targetFolder))
                    Directory.Delete(targetFolder, true);

                Directory.CreateDirectory(targetFolder);

                foreach (string sourceFile in Directory.EnumerateFiles(sourceFolder))
                {
                    string fileName = Path.GetFileName(sourceFile);
                    string targetFile = Path.Combine(targetFolder, fileName);
                    File.Copy(sourceFile, targetFile);
                    OnFileCopied(targetFile);

                    try
                    {
                        File.Delete(sourceFile);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// True when either version is missing or remoteVersion is newer. For a subscription it is
        /// also true when its manifest has no version or an older one. Example: local "1.2" and
        /// remote "1.10" give true, because Version compares 10 &gt; 2 numerically. A malformed
        /// non-empty version makes the Version constructor throw, which is not caught here.
        /// </summary>
        internal bool IsUpdateRequired(string featureIdentifier, string remoteVersion, bool isSubscription)
        {
            string subscriptionVersion;
            string localVersion = ReadVersions(featureIdentifier, isSubscription, out subscriptionVersion);

            return string.IsNullOrWhiteSpace(localVersion)
                || string.IsNullOrWhiteSpace(remoteVersion)
                || new Version(remoteVersion) > new Version(localVersion)
                || isSubscription && (string.IsNullOrWhiteSpace(subscriptionVersion) || new Version(remoteVersion) > new Version(subscriptionVersion));
        }

        /// <summary>
        /// Both results default to empty and stay empty if anything throws, so callers see an error
        /// the same way as a missing install. The subscription manifest is found under a key
        /// derived by stripping the package prefix, mapping to the billing product id and
        /// formatting that as a product key.
        /// </summary>
        internal string ReadVersions(string featureIdentifier, bool isSubscription, out string subscriptionVersion)
        {
            string localVersion = string.Empty;
            subscriptionVersion = string.Empty;

            try
            {
                localVersion = ReadManifestVersion(featureIdentifier);

                if (isSubscription)
                {
                    string subscriptionIdentifier = AddOnStore.FormatProductKey(AddOnStore.ToBillingProductId(AddOnStore.StripPackagePrefix(featureIdentifier)));
                    subscriptionVersion = ReadManifestVersion(subscriptionIdentifier);
                }
            }
            catch
            {
            }

            return localVersion;
        }

        /// <summary>
        /// Returns an empty string when neither manifest exists or reading fails, including when
        /// GetFeaturePath throws because a root is unset.
        /// </summary>
        private string ReadManifestVersion(string featureIdentifier)
        {
            try
            {
                lock (_lockObject)
                {
                    string primaryManifest = Path.Combine(GetFeaturePath(featureIdentifier, _primaryRoot), ManifestFileName);
                    if (File.Exists(primaryManifest))
                        return ProductGroup.FileHashing.ReadVersion(primaryManifest);

                    string secondaryManifest = Path.Combine(GetFeaturePath(featureIdentifier, _secondaryRoot), ManifestFileName);
                    if (File.Exists(secondaryManifest))
                        return ProductGroup.FileHashing.ReadVersion(secondaryManifest);
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each folder name is the last segment after splitting on Path.DirectorySeparatorChar, so
        /// the files of &lt;primary&gt;/abc go to &lt;secondary&gt;/abc. The source folder is then
        /// deleted recursively, which also removes subfolders that MoveFolderContents does not
        /// copy.
        /// </summary>
        internal void MigrateFolders()
        {
            lock (_lockObject)
            {
                if (Directory.Exists(_primaryRoot))
                {
                    if (!Directory.Exists(_secondaryRoot))
                        Directory.CreateDirectory(_secondaryRoot);

                    foreach (string sourceFolder in Directory.EnumerateDirectories(_primaryRoot))
                    {
                        string[] parts = sourceFolder.Split(Path.DirectorySeparatorChar);
                        string folderName = parts[parts.Length - 1];
                        string targetFolder = Path.Combine(_secondaryRoot, folderName);
                        MoveFolderContents(sourceFolder, targetFolder);
                        Directory.Delete(sourceFolder, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when content and manifest are both found in the first root whose
        /// feature folder exists; if the primary folder exists, the secondary is not checked. For a
        /// non-subscription id F with stripped form S, content is &lt;root&gt;/F/S and the manifest
        /// is &lt;root&gt;/F/&lt;ManifestFileName&gt;. For a subscription, content is named by the
        /// billing product id and kept in a folder named by its product key. Any exception gives
        /// false.
        /// </summary>
        internal bool TryLocateFeature(string featureIdentifier, bool isSubscription, out bool hasContent, out bool hasManifest)
        {
            hasContent = false;
            hasManifest = false;

            try
            {
                lock (_lockObject)
                {
                    string baseIdentifier = AddOnStore.StripPackagePrefix(featureIdentifier);
                    string primaryFolder = GetFeaturePath(featureIdentifier, _primaryRoot);
                    string secondaryFolder = GetFeaturePath(featureIdentifier, _secondaryRoot);
                    string contentFileName = !isSubscription ? baseIdentifier : AddOnStore.ToBillingProductId(baseIdentifier);
                    string contentFolderName = isSubscription ? AddOnStore.FormatProductKey(contentFileName) : featureIdentifier;

                    if (Directory.Exists(primaryFolder))
                    {
                        string contentFolder = Path.Combine(_primaryRoot, contentFolderName);
                        return CheckFeatureFiles(contentFileName, contentFolder, primaryFolder, out hasContent, out hasManifest);
                    }

                    if (Directory.Exists(secondaryFolder))
                    {
                        string contentFolder = Path.Combine(_secondaryRoot, contentFolderName);
                        return CheckFeatureFiles(contentFileName, contentFolder, secondaryFolder, out hasContent, out hasManifest);
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// When the content and manifest folders differ, as for a subscription whose product key is
        /// not the feature identifier, the content folder must also hold its own manifest for
        /// hasContent to be true. The non-short-circuit &amp; evaluates both sides.
        /// </summary>
        private bool CheckFeatureFiles(string contentFileName, string contentFolder, string manifestFolder, out bool hasContent, out bool hasManifest)
        {
            string contentFile = Path.Combine(contentFolder, contentFileName);
            string manifestFile = Path.Combine(manifestFolder, ManifestFileName);

            hasManifest = File.Exists(manifestFile);
            hasContent = File.Exists(contentFile);

            if (contentFolder != manifestFolder)
            {
                string contentManifestFile = Path.Combine(contentFolder, ManifestFileName);
                hasContent = hasContent & File.Exists(contentManifestFile);
            }

            return hasContent & hasManifest;
        }

        /// <summary>
        /// Both roots are checked even though only one is used, so building a path into either root
        /// throws ArgumentNullException until both are set.
        /// </summary>
        private string GetFeaturePath(string featureIdentifier, string root)
        {
            if (string.IsNullOrEmpty(_primaryRoot))
                throw new ArgumentNullException(StringTable.DecodeText1592(), StringTable.DecodeText1602());

            if (string.IsNullOrEmpty(_secondaryRoot))
                throw new ArgumentNullException(StringTable.DecodeText1612(), StringTable.DecodeText1622());

            return Path.Combine(root, featureIdentifier);
        }

        /// <summary>
        /// Called with the target path after each copy in MoveFolderContents; its body is empty.
        /// </summary>
        private void OnFileCopied(string filePath)
        {
        }

        /// <summary>
        /// Replaces SecondaryRoot/&lt;feature&gt; with the contents of each archive matching the
        /// DecodeText1582 pattern in PrimaryRoot/&lt;feature&gt;, then deletes the package folder.
        /// Archives are extracted in enumeration order, so a later file with the same name
        /// overwrites an earlier one. If extraction throws, the package folder remains but the old
        /// extracted folder is already gone.
        /// </summary>
        internal void ExtractPackage(string featureIdentifier)
        {
            string packageFolder = GetFeaturePath(featureIdentifier, PrimaryRoot);
            string targetFolder = GetFeaturePath(featureIdentifier, SecondaryRoot);

            if (Directory.Exists(targetFolder))
                Directory.Delete(targetFolder, true);

            foreach (string archive in Directory.EnumerateFiles(packageFolder, StringTable.DecodeText1582()))
                ExtractZip(archive, targetFolder);

            Directory.Delete(packageFolder, true);
        }

        /// <summary>
        /// Flattens the archive: only the text after the last '/' is kept, so a/b/c.dat and d/c.dat
        /// both become targetFolder/c.dat, and the later one wins through FileMode.Create. The
        /// target folder is created only once a file entry appears, so an archive holding only
        /// directories creates nothing.
        /// </summary>
        private static void ExtractZip(string archivePath, string targetFolder)
        {
            using (ZipFile zipFile = new ZipFile(archivePath))
            {
                Java.Util.IEnumeration entries = zipFile.Entries();

                while (entries.HasMoreElements)
                {
                    ZipEntry entry = entries.NextElement() as ZipEntry;

                    if (entry == null || entry.IsDirectory)
                        continue;

                    if (!Directory.Exists(targetFolder))
                        Directory.CreateDirectory(targetFolder);

                    string[] parts = entry.Name.Split('/');
                    string fileName = parts[parts.Length - 1];

                    using (Stream input = zipFile.GetInputStream(entry))
                    using (FileStream output = new FileStream(Path.Combine(targetFolder, fileName), FileMode.Create))
                    {
                        input.CopyTo(output);
                    }
                }
            }
        }

        /// <summary>
        /// Returns PrimaryRoot/&lt;feature&gt;, creating the root and that folder when missing.
        /// GetFeaturePath still requires SecondaryRoot to be set.
        /// </summary>
        internal string EnsureFeatureFolder(string featureIdentifier)
        {
            if (!Directory.Exists(PrimaryRoot))
                Directory.CreateDirectory(PrimaryRoot);

            string featureFolder = GetFeaturePath(featureIdentifier, PrimaryRoot);

            if (!Directory.Exists(featureFolder))
                Directory.CreateDirectory(featureFolder);

            return featureFolder;
        }

        /// <summary>
        /// Runs before first use, so ManifestFileName is set before any lookup or extraction.
        /// </summary>
        static DownloadStorage()
        {
            ManifestFileName = StringTable.DecodeText1572();
        }
    }
}
