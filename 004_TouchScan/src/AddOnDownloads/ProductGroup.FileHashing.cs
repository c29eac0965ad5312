using System.IO;
using System.Text.Json;

namespace AddOnDownloads
{
    partial class ProductGroup
    {
        /// <summary>
        /// Reads the manifest that comes with an installed add-on's files.
        /// </summary>
        internal static class FileHashing
        {
            /// <summary>
            /// The content version the manifest declares, or an empty string.
            /// </summary>
            internal static string ReadVersion(string manifestPath)
            {
                using (FileStream stream = File.OpenRead(manifestPath))
                using (JsonDocument manifest = JsonDocument.Parse(stream))
                {
                    JsonElement version;

                    if (manifest.RootElement.ValueKind == JsonValueKind.Object && manifest.RootElement.TryGetProperty("version", out version) && version.ValueKind == JsonValueKind.String)
                        return version.GetString();
                }

                return string.Empty;
            }
        }
    }
}
