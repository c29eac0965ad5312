/*
 * Wraps one store product together with its receipt id and subscription flag, and derives purchase
 * and install state on each read. Ownership comes from AppCore.PurchaseService, while install
 * state and update need come from DownloadStorage. No result is cached, so every status property
 * queries the purchase service or the file system again, and composite ones such as IsUpdateReady
 * repeat several of those queries.
 */
using System;

using App.Helpers;

using Plugin.InAppBilling;

namespace AddOnDownloads
{
	class ProductItem
	{
		private string _receiptId;
		private bool _isSubscription;
		private string _displayName;
		private InAppBillingProduct _product;

		internal bool IsInstalled
		{
			get
			{
				bool hasContent, hasManifest;
				// Only the combined result is used; the separate content and manifest flags are
				// discarded.
				return DownloadStorage.Instance.TryLocateFeature(ProductIdentifier, IsSubscription, out hasContent, out hasManifest);
			}
		}

		internal bool IsPendingInstall
		{
			get { return IsOwned && IsPurchased && !IsInstalled; }
		}

		internal bool IsUpdateReady
		{
			get { return IsOwned && IsPurchased && IsUpdateAvailable; }
		}

		internal bool NeedsAttention
		{
			// && binds tighter than ||, so this is true for an owned item without a receipt, or
			// for an owned item with no update available.
			get { return IsOwned && !IsPurchased || IsOwned && !IsUpdateAvailable; }
		}

		internal string ReceiptId
		{
			get { return _receiptId; }
			private set { _receiptId = value; }
		}

		internal bool IsSubscription
		{
			get { return _isSubscription; }
			private set { _isSubscription = value; }
		}

		internal bool IsUpdateAvailable
		{
			// The receipt id is passed as the remote version and compared against the installed
			// manifest version, so a non-empty receipt id must parse as a Version.
			get { return IsPurchased && IsInstalled && DownloadStorage.Instance.IsUpdateRequired(ProductIdentifier, ReceiptId, IsSubscription); }
		}

		internal bool IsPurchased
		{
			// Ownership alone is not enough; a receipt id must also be known.
			get { return IsOwned && ReceiptId != null; }
		}

		internal bool IsOwned
		{
			get { return AppCore.PurchaseService.IsOwned(ProductIdentifier); }
		}

		internal bool IsConsumable
		{
			get { return AppCore.PurchaseService.IsPurchasePending(ProductIdentifier); }
		}

		internal string ProductIdentifier
		{
			get { return Product.ProductId; }
		}

		internal string DisplayName
		{
			get
			{
				if (Product == null)
					return string.Empty;

				// The catalog label takes priority; the name parsed in the constructor is only the
				// fallback.
				return ProductCatalog.FormatModelLabel(ProductIdentifier) ?? _displayName;
			}
		}

		internal string Description
		{
			get { return ProductCatalog.FormatModelLabelByYear(ProductIdentifier) ?? Product.Description; }
		}

		internal string Price
		{
			get { return Product.LocalizedPrice; }
		}

		/// <summary>
		/// The underlying store product.
		/// </summary>
		internal InAppBillingProduct Product
		{
			get { return _product; }
			private set { _product = value; }
		}

		private void ParseDisplayName()
		{
			// Keeps the text before the first '(' with trailing spaces removed, so "Pack A (Full)"
			// becomes "Pack A". A null Product.Name throws here.
			string[] parts = Product.Name.Split('(');
			_displayName = parts != null && parts.Length != 0 ? parts[0].TrimEnd(' ') : Product.Name;
		}

		/// <summary>
		/// ParseDisplayName reads Product, so Product must be assigned first and must not be null.
		/// </summary>
		internal ProductItem(InAppBillingProduct product, string receiptId, bool isSubscription)
		{
			Product = product;
			ParseDisplayName();
			ReceiptId = receiptId;
			IsSubscription = isSubscription;
		}
	}
}
