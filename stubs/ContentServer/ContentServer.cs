// Stand-in for the app's add-on content server, the one AddOnDownloads.ContentApi talks to: serves on 127.0.0.1
// the catalogue of the add-on content it holds (GET /addons/manifest), the verification of store purchases
// (POST /addons/purchases) and the content packages of verified purchases (GET /addons/<feature>/<package name>/
// <product id>/<purchase token> and GET /addons/download/<feature>). The content it holds is a folder with one
// subfolder per feature, named as the app names a product without its "enhanced." prefix (e.g. "ford.2015"): the
// subfolder's files are that feature's package, its manifest.json gives the content version ({"version": "1.0"}).
// It reaches no store: a purchase is valid only when an order for its product has been added (AddOrder, a test's
// own call), so with no orders every purchase is refused and no package is served. It checks no API key.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace ContentServerStub
{
    public sealed class ContentServer : IDisposable
    {
        readonly string contentFolder;
        readonly HashSet<string> orders = new HashSet<string>(StringComparer.Ordinal);
        HttpListener listener;
        Thread thread;
        int port;

        /// <param name="contentFolder">The folder of the features it holds (see the top of this file); null: none.</param>
        /// <param name="port">Port on 127.0.0.1; 0 picks a free one (see <see cref="Port"/> after Start).</param>
        public ContentServer(string contentFolder, int port = 0)
        {
            this.contentFolder = contentFolder;
            this.port = port;
        }

        public int Port => port;

        /// <summary>The address the app's setting names: http://127.0.0.1:port</summary>
        public string Address => "http://127.0.0.1:" + port;

        /// <summary>Told each request and the status answered, when set.</summary>
        public Action<string> Log { get; set; }

        /// <summary>The store has an order for <paramref name="productId"/> (e.g. "enhanced.ford.2015"): its purchases are valid.</summary>
        public void AddOrder(string productId)
        {
            lock (orders)
                orders.Add(productId);
        }

        public void Start()
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            thread = new Thread(Run) { IsBackground = true, Name = "Content server stand-in" };
            thread.Start();
        }

        public void Stop()
        {
            if (listener == null)
                return;
            listener.Close();
            listener = null;
            thread.Join();
        }

        public void Dispose() => Stop();

        void Run()
        {
            HttpListener server = listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = server.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                byte[] body = null;
                string type = "application/json";
                int status = 404;
                if (path.Length == 2 && path[0] == "addons" && path[1] == "manifest" && request.HttpMethod == "GET")
                    (status, body) = (200, Json(Manifest(request.QueryString.AllKeys.Where(key => key != null && key.StartsWith("feature", StringComparison.Ordinal)).Select(key => request.QueryString[key]))));
                else if (path.Length == 2 && path[0] == "addons" && path[1] == "purchases" && request.HttpMethod == "POST")
                    (status, body) = Purchases(request.InputStream);
                else if (path.Length == 3 && path[0] == "addons" && path[1] == "download" && request.HttpMethod == "GET")
                    (status, body, type) = Package(path[2], null);
                else if (path.Length == 5 && path[0] == "addons" && request.HttpMethod == "GET")
                    (status, body, type) = Package(path[1], path[3]);
                Log?.Invoke(request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + status);
                response.StatusCode = status;
                if (body != null)
                {
                    response.ContentType = type;
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is HttpListenerException || e is JsonException || e is InvalidOperationException)
            {
                Log?.Invoke(request.HttpMethod + " " + request.Url.PathAndQuery + " -> failed: " + e.Message);
                response.StatusCode = 400;
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is IOException)
                {
                }
            }
        }

        static byte[] Json(JsonNode node) => Encoding.UTF8.GetBytes(node.ToJsonString());

        /// <summary>One entry for each feature asked about that it holds: its content version.</summary>
        JsonNode Manifest(IEnumerable<string> features)
        {
            var entries = new JsonArray();
            foreach (string feature in features.Distinct())
            {
                string version = ContentVersion(feature);
                if (version != null)
                    entries.Add(new JsonObject { ["productId"] = feature, ["version"] = version });
            }
            return new JsonObject { ["entries"] = entries };
        }

        /// <summary>Each submitted purchase, valid when the store has an order for its product.</summary>
        (int, byte[]) Purchases(Stream input)
        {
            using (JsonDocument document = JsonDocument.Parse(input))
            {
                var entitlements = new JsonArray();
                if (document.RootElement.TryGetProperty("purchases", out JsonElement purchases) && purchases.ValueKind == JsonValueKind.Array)
                {
                    foreach (JsonElement purchase in purchases.EnumerateArray())
                    {
                        string productId = Text(purchase, "productId");
                        entitlements.Add(new JsonObject
                        {
                            ["productId"] = productId,
                            ["purchaseToken"] = Text(purchase, "purchaseToken"),
                            ["packageName"] = Text(purchase, "packageName"),
                            ["valid"] = productId != null && IsOrdered(productId),
                        });
                    }
                }
                return (200, Json(new JsonObject { ["entitlements"] = entitlements }));
            }
        }

        static string Text(JsonElement element, string name) =>
            element.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

        bool IsOrdered(string productId)
        {
            lock (orders)
                return orders.Contains(productId);
        }

        /// <summary>
        /// The package of <paramref name="feature"/> as a zip: to the buyer of <paramref name="productId"/> when that product
        /// is the feature, or (no product named) when any ordered product is the feature.
        /// </summary>
        (int, byte[], string) Package(string feature, string productId)
        {
            string folder = FeatureFolder(feature);
            if (folder == null)
                return (404, null, null);
            bool bought;
            lock (orders)
                bought = productId != null ? orders.Contains(productId) && IsProductOf(productId, feature) : orders.Any(order => IsProductOf(order, feature));
            if (!bought)
                return (403, null, null);
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                        zip.CreateEntryFromFile(file, Path.GetRelativePath(folder, file).Replace(Path.DirectorySeparatorChar, '/'));
                }
                return (200, stream.ToArray(), "application/zip");
            }
        }

        static bool IsProductOf(string productId, string feature) => productId == feature || productId.EndsWith("." + feature, StringComparison.Ordinal);

        /// <summary>The folder of a feature it holds, or null.</summary>
        string FeatureFolder(string feature)
        {
            if (contentFolder == null || string.IsNullOrEmpty(feature) || feature == "." || feature == ".." || feature.IndexOfAny(new[] { '/', '\\' }) >= 0)
                return null;
            string folder = Path.Combine(contentFolder, feature);
            return Directory.Exists(folder) ? folder : null;
        }

        /// <summary>The content version the feature's manifest.json gives, or null when it holds no such feature.</summary>
        string ContentVersion(string feature)
        {
            string folder = FeatureFolder(feature);
            string manifest = folder == null ? null : Path.Combine(folder, "manifest.json");
            if (manifest == null || !File.Exists(manifest))
                return null;
            using (FileStream stream = File.OpenRead(manifest))
            using (JsonDocument document = JsonDocument.Parse(stream))
                return Text(document.RootElement, "version");
        }
    }
}
