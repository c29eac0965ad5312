using System.Text.Json.Serialization;

namespace WebModels
{
    /// <summary>
    /// The content server's verdict on one submitted purchase.
    /// </summary>
    public class Entitlement
    {
        [JsonInclude]
        [JsonPropertyName("productId")]
        private string productIdentifier;

        [JsonInclude]
        [JsonPropertyName("purchaseToken")]
        private string purchaseToken;

        [JsonInclude]
        [JsonPropertyName("packageName")]
        private string packageName;

        [JsonInclude]
        [JsonPropertyName("valid")]
        private bool valid;

        public string GetProductIdentifier()
        {
            return productIdentifier;
        }

        public string GetPurchaseToken()
        {
            return purchaseToken;
        }

        public string GetPackageName()
        {
            return packageName;
        }

        public bool IsValid()
        {
            return valid;
        }
    }
}
