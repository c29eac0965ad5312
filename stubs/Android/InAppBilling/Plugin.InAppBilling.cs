// Stand-in for Plugin.InAppBilling 4.x (Plugin.InAppBilling): CrossInAppBilling.Current, the
// IInAppBilling calls the app makes, InAppBillingProduct, InAppBillingPurchase, PurchaseState,
// ItemType and InAppBillingPurchaseException with PurchaseError.
//
// The stand-in phone's store: it connects, lists the in-app products the app asks about (the
// developer's listings: the id as name, one price for all) and has nothing bought: GetPurchasesAsync lists no purchases and PurchaseAsync ends the
// way the plugin reports a purchase the user did not complete, an InAppBillingPurchaseException
// with PurchaseError.UserCancelled. Only a test's own call marks a product bought
// (CrossInAppBilling.MarkBought, internal; this assembly shows its internals to TouchScan.Tests
// only): it is then listed as a purchased, unacknowledged purchase, and buying it again fails
// with PurchaseError.AlreadyOwned. Nothing the app or the host calls can buy anything.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription,
    }

    public enum PurchaseState
    {
        Purchased,
        PaymentPending,
    }

    public enum PurchaseError
    {
        BillingUnavailable,
        ItemUnavailable,
        ServiceUnavailable,
        UserCancelled,
        AlreadyOwned,
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : this(error, "Purchase failed: " + error) { }

        public InAppBillingPurchaseException(PurchaseError error, string message) : base(message) => PurchaseError = error;

        public PurchaseError PurchaseError { get; }
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public string Payload { get; set; }
        public PurchaseState State { get; set; }
        public bool IsAcknowledged { get; set; }
    }

    public interface IInAppBilling : IDisposable
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);

        Task DisconnectAsync();

        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);

        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);

        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null);

        Task<bool> AcknowledgePurchaseAsync(string purchaseToken);
    }

    public static class CrossInAppBilling
    {
        private static readonly StandInStore store = new StandInStore();

        public static IInAppBilling Current => store;

        public static bool IsSupported => true;

        /// <summary>Test-only: the store has <paramref name="productId"/> bought by this phone's account from now on.</summary>
        internal static void MarkBought(string productId) => store.MarkBought(productId);
    }

    /// <summary>The stand-in phone's store (see the top of this file).</summary>
    internal sealed class StandInStore : IInAppBilling
    {
        private readonly Dictionary<string, InAppBillingPurchase> bought = new Dictionary<string, InAppBillingPurchase>();
        private bool connected;

        internal void MarkBought(string productId)
        {
            lock (bought)
                if (!bought.ContainsKey(productId))
                    bought[productId] = new InAppBillingPurchase
                    {
                        Id = "GPA.0000-" + (bought.Count + 1).ToString("0000"),
                        ProductId = productId,
                        PurchaseToken = "token." + productId,
                        State = PurchaseState.Purchased,
                    };
        }

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true)
        {
            connected = true;
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            connected = false;
            return Task.CompletedTask;
        }

        /// <summary>Runs a store call as the plugin's async calls do: a failure comes back as a faulted task; not connected is ServiceUnavailable.</summary>
        private Task<T> Call<T>(Func<T> call)
        {
            try
            {
                if (!connected)
                    throw new InAppBillingPurchaseException(PurchaseError.ServiceUnavailable, "You are not connected to the app store; call ConnectAsync first");
                lock (bought) return Task.FromResult(call());
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        /// <summary>The store's listing of each in-app product asked about: its id as name, and one price for all.</summary>
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Call<IEnumerable<InAppBillingProduct>>(() => itemType != ItemType.InAppPurchase ? new List<InAppBillingProduct>()
                : productIds.Select(id => new InAppBillingProduct { ProductId = id, Name = id, Description = string.Empty, LocalizedPrice = "$4.99" }).ToList());

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) =>
            Call<IEnumerable<InAppBillingPurchase>>(() => itemType == ItemType.InAppPurchase ? bought.Values.ToList() : new List<InAppBillingPurchase>());

        /// <summary>No purchase completes: the user leaves the store's purchase screen (a product marked bought: AlreadyOwned).</summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Call<InAppBillingPurchase>(() => throw (bought.ContainsKey(productId)
                ? new InAppBillingPurchaseException(PurchaseError.AlreadyOwned, "Item already owned: " + productId)
                : new InAppBillingPurchaseException(PurchaseError.UserCancelled, "The purchase of " + productId + " was cancelled")));

        public Task<bool> AcknowledgePurchaseAsync(string purchaseToken) => Call(() =>
        {
            InAppBillingPurchase purchase = bought.Values.FirstOrDefault(p => p.PurchaseToken == purchaseToken);
            if (purchase != null)
                purchase.IsAcknowledged = true;
            return purchase != null;
        });

        public void Dispose() { }
    }
}
