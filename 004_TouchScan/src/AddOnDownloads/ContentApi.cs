/*
 * Talks to the content server for add-on features. FetchManifest sends a GET-style request built
 * from manifestUrlFormat and a list of feature identifiers, and deserializes the manifest.
 * StartFeatureDownload builds a package URL and hands it to StartFileDownload. StartFileDownload
 * downloads asynchronously into a folder under DownloadStorage's primary root and reports progress
 * and completion through callbacks. SubmitPurchases posts purchase items as JSON and turns the
 * receipt into entitlements. Each request URI passes through OnContentServer before use, and
 * AuthToken is rebuilt on every read from a prefix, the KeyBuilder text and a suffix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using App.Localization;

namespace AddOnDownloads
{
    static partial class ContentApi
    {
        /// <summary>
        /// All of these are set once by the static constructor from StringTable; manifestUrlFormat
        /// receives the joined identifiers as its {0} argument.
        /// </summary>
        private static readonly string manifestUrlFormat;
        private static readonly string authHeaderName;
        private static readonly string tokenSuffix;
        private static readonly string tokenPrefix;
        private static readonly KeyBuilder tokenKey;
        /// <summary>
        /// Formatted with the feature identifier as {0} and the relative package path as {1}.
        /// </summary>
        private static readonly string featureUrlFormat;
        private static readonly string purchasesUrl;

        /// <summary>
        /// Rebuilt on every read with no separators between parts; tokenKey contributes through its
        /// ToString override.
        /// </summary>
        private static string AuthToken
        {
            get { return Concatenate(new object[] { tokenPrefix, tokenKey, tokenSuffix }); }
        }

        /// <summary>
        /// Appends each part's ToString in order, so a null part throws NullReferenceException. The
        /// capacity of 50 is only a starting size, and the builder grows past it.
        /// </summary>
        private static string Concatenate(object[] parts)
        {
            StringBuilder builder = new StringBuilder(50);

            foreach (object part in parts)
                builder.Append(part.ToString());

            return builder.ToString();
        }

        /// <summary>
        /// Returns null for a null or empty list, or for a non-OK status. Exceptions from
        /// GetResponse, such as a WebException for an error status or a timeout, are not caught
        /// here and reach the caller.
        /// </summary>
        internal static WebModels.Manifest FetchManifest(List<string> featureIdentifiers)
        {
            if (featureIdentifiers != null && featureIdentifiers.Count > 0)
            {
                // Each identifier is formatted with its zero-based position as {0} and itself as
                // {1} by the ReadTextBlock099 pattern, then joined with the DecodeText1552
                // separator. For ["a","b"] the pattern is applied to (0,"a") and then (1,"b").
                string joinedIdentifiers = string.Join(StringTable.DecodeText1552(), featureIdentifiers.Select((arg, i) => string.Format(StringTable.ReadTextBlock099(), i, arg)));
                var request = (HttpWebRequest)WebRequest.Create(OnContentServer(new Uri(string.Format(manifestUrlFormat, joinedIdentifiers))));
                request.Method = StringTable.DecodeText1562();
                // 20 seconds, given in milliseconds.
                request.Timeout = 20000;

                using (var httpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        return WebModels.JsonHelper.Deserialize<WebModels.Manifest>(httpWebResponse.GetResponseStream());
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Start a download for a feature file.
        /// </summary>
        /// <param name="featureIdentifier">The server side identifier of the feature</param>
        /// <param name="target">The local directory to write the file</param>
        /// <param name="downloadUri">The location of the file</param>
        /// <param name="progressPercentageUpdater">Called when the download progresses</param>
        /// <param name="downloadComplete">Called when the download has finished</param>
        /// <param name="headersValue">Format of an optional authorization header</param>
        /// <returns>An action that cancels the download.</returns>
        internal static Action StartFileDownload(string featureIdentifier, string target, Uri downloadUri,
                                                 Action<string, int, long, long> progressPercentageUpdater, Action<string, Exception> downloadComplete, string headersValue = null)
        {
            // The client is not disposed here because the download runs after this method returns;
            // the completion handler disposes it.
            WebClient webClient = new WebClient();
            // The file name is the feature identifier plus a fixed suffix, so repeated downloads
            // of one feature target the same path.
            string targetFile = Path.Combine(target, string.Concat(featureIdentifier, StringTable.DecodeText1542()));

            webClient.DownloadProgressChanged += (sender, e) =>
                progressPercentageUpdater(featureIdentifier, e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive);

            // Runs for success, failure and cancellation alike, and only e.Error is passed on. The
            // client is disposed afterwards, and any exception from Dispose is swallowed so it
            // cannot escape the event.
            webClient.DownloadFileCompleted += (sender, e) =>
            {
                downloadComplete(featureIdentifier, e.Error);

                try
                {
                    WebClient client = sender as WebClient;
                    if (client != null)
                        client.Dispose();
                }
                catch
                {
                }
            };

            // headersValue is a format string whose {0} receives AuthToken. The result is UTF-8
            // encoded, then Base64 encoded, and set under authHeaderName. When headersValue is
            // null, as StartFeatureDownload passes, no header is sent.
            if (!string.IsNullOrEmpty(headersValue))
            {
                string headerValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format(headersValue, AuthToken)));
                webClient.Headers.Set(authHeaderName, headerValue);
            }

            // Returns at once; progress and completion arrive later through the handlers above.
            webClient.DownloadFileAsync(OnContentServer(downloadUri), targetFile);

            // Invoking the returned delegate cancels this client's pending download.
            return webClient.CancelAsync;
        }

        /// <summary>
        /// Creates PrimaryRoot and PrimaryRoot/packageIdentifier when missing, then downloads into
        /// that package folder. The remote path is built from version, packageIdentifier and
        /// fileName by the DecodeText1532 pattern and placed into featureUrlFormat after
        /// featureIdentifier.
        /// </summary>
        internal static Action StartFeatureDownload(string featureIdentifier, string version, string packageIdentifier, string fileName,
                                                    Action<string, int, long, long> progressPercentageUpdater, Action<string, Exception> downloadComplete)
        {
            if (!Directory.Exists(DownloadStorage.Instance.PrimaryRoot))
                Directory.CreateDirectory(DownloadStorage.Instance.PrimaryRoot);

            string target = Path.Combine(DownloadStorage.Instance.PrimaryRoot, packageIdentifier);

            if (!Directory.Exists(target))
                Directory.CreateDirectory(target);

            string relativePath = string.Format(StringTable.DecodeText1532(), version, packageIdentifier, fileName);
            Uri downloadUri = new Uri(string.Format(featureUrlFormat, featureIdentifier, relativePath));

            return StartFileDownload(featureIdentifier, target, downloadUri, progressPercentageUpdater, downloadComplete, null);
        }

        /// <summary>
        /// Any exception, including a serialization, network or status failure, is swallowed. As a
        /// result, a null return covers both thrown errors and non-OK responses.
        /// </summary>
        internal static List<WebModels.Entitlement> SubmitPurchases(List<WebModels.PurchaseItem> purchases)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(OnContentServer(new Uri(purchasesUrl)));
                request.ContentType = StringTable.DecodeText037();
                request.Method = StringTable.DecodeText038();
                // 30 seconds, given in milliseconds.
                request.Timeout = 30000;
                // Unlike StartFileDownload, this sends the raw AuthToken rather than a formatted,
                // Base64-encoded value.
                request.Headers.Add(authHeaderName, AuthToken);

                // The body must be written and its stream closed before GetResponse, which sends
                // the request.
                using (Stream requestStream = request.GetRequestStream())
                {
                    WebModels.JsonHelper.Serialize(new WebModels.PurchaseRequest(purchases), requestStream);
                }

                using (var httpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        return WebModels.JsonHelper.Deserialize<WebModels.ReceiptResponse>(httpWebResponse.GetResponseStream()).ToEntitlements();
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Runs once before ContentApi is first used, so every field above is set before any method
        /// reads it.
        /// </summary>
        static ContentApi()
        {
            manifestUrlFormat = StringTable.DecodeText1472();
            authHeaderName = StringTable.DecodeText1482();
            tokenSuffix = StringTable.DecodeText1492();
            tokenPrefix = StringTable.DecodeText1502();
            tokenKey = new KeyBuilder();
            featureUrlFormat = StringTable.DecodeText1512();
            purchasesUrl = StringTable.DecodeText1522();
        }

        /// <summary>
        /// ToString decodes length (16) bytes starting at offset (1) of keyBytes. The first byte
        /// and anything past index 16 are left out, and keyBytes must hold at least 17 bytes or
        /// GetString throws ArgumentOutOfRangeException.
        /// </summary>
        private class KeyBuilder
        {
            private static readonly int offset = 1;
            private static readonly int length = 16;

            private readonly byte[] keyBytes = Encoding.UTF8.GetBytes("#SECRET_KEY_HERE#!");

            public override string ToString()
            {
                return Encoding.UTF8.GetString(keyBytes, offset, length);
            }
        }
    }
}
