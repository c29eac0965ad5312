using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WebModels
{
    /// <summary>
    /// The content server's answer to a purchase submission.
    /// </summary>
    public class ReceiptResponse
    {
        [JsonInclude]
        [JsonPropertyName("entitlements")]
        private List<Entitlement> entitlements;

        public List<Entitlement> ToEntitlements()
        {
            return entitlements ?? new List<Entitlement>();
        }
    }
}
