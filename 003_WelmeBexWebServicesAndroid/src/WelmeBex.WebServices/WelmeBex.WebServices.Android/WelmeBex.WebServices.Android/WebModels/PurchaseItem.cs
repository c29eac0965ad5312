using System.Text.Json.Serialization;

namespace WebModels
{
    /// <summary>
    /// A store purchase submitted to the content server for verification.
    /// </summary>
    public class PurchaseItem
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
        [JsonPropertyName("purchasePayload")]
        private string purchasePayload;

        [JsonInclude]
        [JsonPropertyName("recordToken")]
        private string recordToken;

        [JsonInclude]
        [JsonPropertyName("recordPayload")]
        private string recordPayload;

        [JsonInclude]
        [JsonPropertyName("deviceId")]
        private string deviceId;

        public string GetProductIdentifier()
        {
            return productIdentifier;
        }

        public void SetProductIdentifier(string value)
        {
            productIdentifier = value;
        }

        public void SetPurchaseToken(string value)
        {
            purchaseToken = value;
        }

        public void SetPackageName(string value)
        {
            packageName = value;
        }

        public void SetPurchasePayload(string value)
        {
            purchasePayload = value;
        }

        public void SetRecordToken(string value)
        {
            recordToken = value;
        }

        public void SetRecordPayload(string value)
        {
            recordPayload = value;
        }

        public void SetDeviceId(string value)
        {
            deviceId = value;
        }
    }
}
