using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WebModels
{
    /// <summary>
    /// The content server's answer to a manifest request: one entry for each add-on asked about that it holds, with the
    /// version of the add-on's content.
    /// </summary>
    public class Manifest
    {
        [JsonInclude]
        [JsonPropertyName("entries")]
        private List<ManifestEntry> entries;

        public List<ManifestEntry> GetEntries()
        {
            return entries ?? new List<ManifestEntry>();
        }
    }

    public class ManifestEntry
    {
        [JsonInclude]
        [JsonPropertyName("productId")]
        private string productId;

        [JsonInclude]
        [JsonPropertyName("version")]
        private string price;

        public string GetProductId()
        {
            return productId;
        }

        public string GetPrice()
        {
            return price;
        }
    }
}
