using System;
using System.Collections.Generic;
using System.Linq;
using App.Localization;
using ItemModels;

namespace App.Helpers
{
    internal class DropboxProvider : RefreshableItem
    {
        #region Fields

        private static DropboxProvider instance;
        private static readonly string RedirectUri;
        private bool enabled;
        private readonly Dropbox.Api.PKCEOAuthFlow oauthFlow;
        private string oauthState;
        private RecentEntry credentials;

        #endregion

        #region Constructors and Private

        private DropboxProvider()
        {
            oauthFlow = new Dropbox.Api.PKCEOAuthFlow();
        }

        #endregion

        #region Public Implementations

        internal override string Name => StringTable.DecodeText144();
        #endregion
        #region Internal
        internal static DropboxProvider Tag
        {
            get
            {
                if (instance == null)
                {
                    instance = new DropboxProvider();
                }
                return instance;
            }
        }

        /// <summary>
        /// Flag indicating no credentials or no refresh token are available
        /// </summary>
        internal bool HasNoCredentials
        {
            get { return credentials == null || string.IsNullOrEmpty(credentials.Path); }
        }

        /// <summary>
        /// Flag indicating Dropbox is enabled
        /// </summary>
        private bool IsActivated
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Flag indicating Dropbox is logged in and enabled
        /// </summary>
        internal override bool IsEnabled => IsActivated && !HasNoCredentials;

        protected override bool CanRefresh => AppCore.Preferences.DevicePreferences.IsFlagSet;

        protected override AccessLevel PrimaryAccess => AccessLevel.Standard;

        protected override AccessLevel SecondaryAccess => AccessLevel.Extended;

        protected Dropbox.Api.PKCEOAuthFlow OAuthFlow
        {
            get { return oauthFlow; }
        }

        /// <summary>
        /// Restores the session from the stored refresh token.
        /// </summary>
        internal void RestoreSession()
        {
            Register(this);
            //Gets the refresh token from the shared setting
            string refreshToken = WelmeBex.Mobile.Applications.Components.KeyChain.ValueForKey(StringTable.DecodeText212());
            if (!string.IsNullOrEmpty(refreshToken))
            {
                SignIn(new RecentEntry { Path = refreshToken, LastOpened = DateTime.MinValue });
                System.Threading.Thread.Sleep(2000);
                Refresh();
            }
        }

        /// <summary>
        /// Enables Dropbox.
        /// If e is supplied, its credentials are preloaded.
        /// </summary>
        internal void SignIn(RecentEntry e = null)
        {
            if (!IsActivated)
            {
                if (e != null && !string.IsNullOrEmpty(e.Path))
                {
                    //preload options
                    credentials = e;
                }
                IsActivated = true;
                Subscribe();
            }
        }

        internal void StoreCredentials(RecentEntry c)
        {
            if (c != null)
            {
                credentials = c;
                OnSessionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes access. 
        /// </summary>
        internal void SignOut()
        {
            string refreshToken = WelmeBex.Mobile.Applications.Components.KeyChain.ValueForKey(StringTable.DecodeText212());
            DateTime expiresAt = credentials.LastOpened;
            WelmeBex.Mobile.Applications.Components.KeyChain.RemoveValueAndKey(StringTable.DecodeText212());
            credentials = null;
            if (!string.IsNullOrEmpty(refreshToken))
            {
                System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                        using (var client = new Dropbox.Api.DropboxClient(null, refreshToken, expiresAt, StringTable.DecodeText204(), new Dropbox.Api.DropboxClientConfig()))
                        {
                            await client.Auth.TokenRevokeAsync();
                        }
                    }
                    catch
                    {
                    }
                });
            }
            OnSessionChanged(EventArgs.Empty);
        }

        internal string BuildAuthorizeUrl()
        {
            oauthState = Guid.NewGuid().ToString(StringTable.DecodeText213());
            return OAuthFlow.GetAuthorizeUri(Dropbox.Api.OAuthResponseType.Code, StringTable.DecodeText204(), RedirectUri, oauthState, false, false, null, false, Dropbox.Api.TokenAccessType.Offline, null, Dropbox.Api.IncludeGrantedScopes.None).ToString();
        }

        internal RecentEntry CompleteSignIn(Uri r)
        {
            var o = OAuthFlow.ProcessCodeFlowAsync(r, StringTable.DecodeText204(), null, oauthState).Result;
            var c = new RecentEntry { Title = o.AccessToken, Path = o.RefreshToken, LastOpened = o.ExpiresAt.Value };
            WelmeBex.Mobile.Applications.Components.KeyChain.SetValueForKey(StringTable.DecodeText212(), c.Path);
            Tag.StoreCredentials(c);
            return c;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uploads to the specified directory.
        /// </summary>
        internal override string ResolveValue(string m, ResourceKind t, string pa = null, string f = null)
        {
            //ensures we are logged in
            EnsureSignedIn();
            //gets the full path
            string path = GetFolderPath(t, pa);
            //gets the filename if needed
            if (string.IsNullOrEmpty(f))
            {
                f = System.IO.Path.GetFileName(m);
            }
            //uploads the file and returns full name of file
            using (var fileStream = new System.IO.FileStream(m, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (var client = new Dropbox.Api.DropboxClient(credentials.Title, credentials.Path, credentials.LastOpened, StringTable.DecodeText204(), new Dropbox.Api.DropboxClientConfig()))
                {
                    Dropbox.Api.Files.FileMetadata response = null;
                    //writes data
                    try
                    {
                        response = client.Files.UploadAsync(new Dropbox.Api.Files.CommitInfo(System.IO.Path.Combine(path, f), Dropbox.Api.Files.WriteMode.Overwrite.Instance), fileStream).Result;
                    }
                    catch (Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                    if (response == null)
                    {
                        throw new Exception(StringTable.DecodeText210());
                    }
                }
            }
            return string.Format(StringTable.DecodeText211(), AppCore.ProductName, path, f);
        }

        /// <summary>
        /// Returns the list of files present in the selected folder
        /// </summary>
        internal override List<Record> LoadItems(ResourceKind ua, string pa = null, string pp = null)
        {
            //ensures we are logged in
            EnsureSignedIn();
            //gets the full path
            string path = GetFolderPath(ua, pa);
            //gets list of files inside public app folder
            using (var client = new Dropbox.Api.DropboxClient(credentials.Title, credentials.Path, credentials.LastOpened, StringTable.DecodeText204(), new Dropbox.Api.DropboxClientConfig()))
            {
                //gets the response
                try
                {
                    var r = client.Files.ListFolderAsync(path, recursive: false, includeMediaInfo: false, includeDeleted: false, includeHasExplicitSharedMembers: false, includeMountedFolders: true, limit: null, sharedLink: null, includePropertyGroups: null, includeNonDownloadableFiles: true).Result;
                    if (r != null)
                    {
                        return r.Entries.Where(fi => fi.IsFile).Where(fi => string.IsNullOrEmpty(pp) || fi.PathLower.EndsWith(pp, StringComparison.OrdinalIgnoreCase)).Select(m => new Record { Name = m.Name, Description = m.PathLower }).ToList();
                    }
                }
                catch (Exception ex)
                {
                    //No internet
                    if (ex is AggregateException ax && ax.InnerExceptions.Any(e => e is System.Net.WebException ||
                                                    e.GetType().IsSubclassOf(typeof(System.Net.WebException))))
                    {
                        throw new Exception(StringTable.DecodeText209());
                    }

                    client.Files.CreateFolderV2Async(path).Wait();
                }
            }
            return new List<Record>();
        }

        internal static bool IsInAppFolder(string u) => u.StartsWith(RedirectUri, StringComparison.Ordinal);

        /// <summary>
        /// Downloads a file from Dropbox to the supplied local path.
        /// If no local path is supplied, a temporary file is used.
        /// Returns the local path.
        /// </summary>
        internal override string Format(string path, string df = null)
        {
            EnsureSignedIn();
            using (var client = new Dropbox.Api.DropboxClient(credentials.Title, credentials.Path, credentials.LastOpened, StringTable.DecodeText204(), new Dropbox.Api.DropboxClientConfig()))
            {
                byte[] contents = client.Files.DownloadAsync(path).Result.GetContentAsByteArrayAsync().Result;
                string fullPath = df ?? System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllBytes(fullPath, contents);
                return fullPath;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the full path of a folder.
        /// </summary>
        private string GetFolderPath(ResourceKind t, string pa)
        {
            string baseDir = GetResourceName(t);
            string path = string.IsNullOrEmpty(pa) ? string.Format(StringTable.DecodeText207(), baseDir) : string.Format(StringTable.DecodeText208(), baseDir, pa);
            return path;
        }

        /// <summary>
        /// Ensures we are logged in, raises an exception otherwise
        /// </summary>
        private void EnsureSignedIn()
        {
            if (!IsActivated) throw new InvalidOperationException(StringTable.DecodeText205());
            if (credentials == null) throw new InvalidOperationException(StringTable.DecodeText206());
        }
        #endregion

        #region Events

        /// <summary>
        /// The event for when this object is notified
        /// </summary>
        internal event EventHandler SessionChanged;

        private void OnSessionChanged(EventArgs e)
        {
            SessionChanged?.Invoke(null, e);
        }
        #endregion

        #region Static

        static DropboxProvider()
        {
            RedirectUri = string.Format(StringTable.DecodeText203(), StringTable.DecodeText204());
        }
        #endregion
    }
}
