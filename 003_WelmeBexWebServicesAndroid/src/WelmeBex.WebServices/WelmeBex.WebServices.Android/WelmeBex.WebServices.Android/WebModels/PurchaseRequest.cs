using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WebModels
{
    /// <summary>
    /// The body of a purchase submission: the purchases to verify.
    /// </summary>
    public class PurchaseRequest
    {
        [JsonInclude]
        [JsonPropertyName("purchases")]
        private List<PurchaseItem> purchases;

        public PurchaseRequest(List<PurchaseItem> purchases)
        {
            this.purchases = purchases;
        }
    }
}
