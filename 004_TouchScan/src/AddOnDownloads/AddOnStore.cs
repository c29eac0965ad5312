/*
 * Manages add-on content sold through in-app billing. It loads product listings and prices from
 * the billing store and a content server, keeps purchases in a local database, and starts, tracks
 * and stops content downloads for each product. Billing work runs on pool threads in
 * ConnectAndRefresh, RunPurchase and RunRestore; each connects first and disconnects in a finally
 * block, and results reach the UI by posting event raises to the UI thread. Purchases read from
 * the store pass through LoadPurchasesAsync and UpdatePurchases, which prune the database, submit
 * unsynced purchases to the server and reload the in-memory purchase map. Download actions look up
 * DownloadGroup objects in contentPacks, so BuildDownloadGroups must run before any group can be
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AndroidX.AppCompat.App;
using App.Helpers;
using App.Localization;
using ItemModels;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using Plugin.InAppBilling;
using Sensors;
using VehicleData;
using WebModels;
using StoredPurchase = AddOnDownloads.PurchaseRecord;

namespace AddOnDownloads
{
	/// <summary>
	/// Provides services associated with in-app-billing
	/// </summary>
	internal partial class AddOnStore : IDownloadObserver, Networking.IOwnershipProvider
	{
		/// <summary>
		/// Largest number of product identifiers sent to the store in one GetProductInfoAsync call.
		/// ConnectAndRefresh splits the full identifier list into blocks of this size.
		/// </summary>
		private const int ProductLookupBatchSize = 20;

		/// <summary>
		/// Prefix shared by every product key, set once in the static constructor. FormatProductKey
		/// combines it with an identifier, and StripPackagePrefix removes it plus one following
		/// character.
		/// </summary>
		private static readonly string ProductKeyPrefix;

		/// <summary>
		/// Guards the building and refreshing of contentPacks in BuildDownloadGroups. Readers such
		/// as FindDownloadGroup take a local copy of the reference without taking the lock.
		/// </summary>
		private readonly object contentPacksLock = new object();
		/// <summary>
		/// Guards reads and writes of the pendingIdentifiers reference. The shown writers only
		/// replace or clear the reference and never edit the list in place.
		/// </summary>
		private readonly object pendingLock = new object();
		private readonly IErrorReporter errorReporter;
		private readonly PurchaseDatabase purchaseDatabase;

		/// <summary>
		/// Feature manifests whose Files hold product identifiers. They decide which identifiers
		/// are looked up in the store, how products are grouped, and whether a feature is enabled.
		/// ConnectAndRefresh and GetProductStatuses read this list without a null check, so it must
		/// be set before they run.
		/// </summary>
		private List<FeatureManifest> productGroups;
		private bool isLoaded;
		private List<ContentPack> contentPacks;
		/// <summary>
		/// Valid stored purchases keyed by product key, replaced as a whole by ReloadPurchases. It
		/// is null until the first reload, and most ownership checks treat null as owning nothing.
		/// </summary>
		private Dictionary<string, StoredPurchase> purchasedProducts;
		/// <summary>
		/// Identifiers whose last submission to the server returned nothing.
		/// SubmitUnsyncedPurchases sets and clears it, and IsPurchasePending reads it.
		/// </summary>
		private List<string> pendingIdentifiers;
		/// <summary>
		/// Groups last built by BuildProductGroups. Once this list is non-empty, LoadProducts
		/// reuses it instead of querying the store again.
		/// </summary>
		private List<ProductGroup> loadedProductGroups;
		/// <summary>
		/// Store products keyed by store ProductId and built in ConnectAndRefresh. It stays null
		/// until the first successful load, and GetDownloadRequests treats null as every product
		/// needing a download.
		/// </summary>
		private Dictionary<string, ProductItem> productItems;

		static AddOnStore()
		{
			// Runs once, before any static member such as FormatProductKey or StripPackagePrefix
			// is used.
			ProductKeyPrefix = StringTable.DecodeText1632();
		}

		internal AddOnStore(IErrorReporter errorReporter, string primaryRoot, string secondaryRoot, string databasePath)
		{
			// The storage roots are set on the shared DownloadStorage singleton, so they apply
			// across the whole app, not just this instance. The database is opened here so later
			// reads need no separate open step.
			this.errorReporter = errorReporter;
			DownloadStorage.Instance.PrimaryRoot = primaryRoot;
			DownloadStorage.Instance.SecondaryRoot = secondaryRoot;
			this.purchaseDatabase = new PurchaseDatabase(databasePath);
			this.purchaseDatabase.EnsureOpen();
		}

		internal List<FeatureManifest> ProductGroups
		{
			get
			{
				return this.productGroups;
			}
			set
			{
				this.productGroups = value;
			}
		}

		internal bool CanStartDownloads
		{
			get
			{
				return false;
			}
		}

		internal bool IsLoaded
		{
			get
			{
				return this.isLoaded;
			}
			private set
			{
				this.isLoaded = value;
			}
		}

		/// <summary>
		/// True only after purchases have been read from the database at least once and at least
		/// one valid row came back.
		/// </summary>
		internal bool HasProducts
		{
			get
			{
				return this.purchasedProducts != null && this.purchasedProducts.Count > 0;
			}
		}

		/// <summary>
		/// True once the purchases have been read back from the store since the app started
		/// </summary>
		internal bool PurchasesRestored { get; private set; }

		protected string PanelName
		{
			get
			{
				return Dashboards.Panel.KeyParts;
			}
		}

		/// <summary>
		/// Event raised when a purchase has completed for an item
		/// </summary>
		internal event EventHandler<ItemIdEventArgs> ProgressChanged;

		/// <summary>
		/// Event raised when a purchase or download fails
		/// </summary>
		internal event EventHandler<DownloadResultEventArgs> DownloadFailed;

		/// <summary>
		/// Event raised a new download has started
		/// </summary>
		internal event EventHandler<DownloadEventArgs> DownloadStarted;

		/// <summary>
		/// Event raised download progress updates
		/// </summary>
		internal event EventHandler<DownloadEventArgs> DownloadUpdated;

		internal event EventHandler ProductsChanged;

		internal event EventHandler Initialized;

		internal event EventHandler<PurchasesUpdatedEventArgs> PurchasesUpdated;

		internal event EventHandler<FlagEventArgs> ProductsRefreshed;

		internal event EventHandler<ProductIdentifiersEventArgs> MessageReceived;

		internal event EventHandler<ProductIdentifiersEventArgs> MessageSent;

		/// <summary>
		/// Event raised when pending purchases exist that should not complete until in-app-billing is up
		/// </summary>
		internal event EventHandler<PendingIdentifiersEventArgs> PendingPurchasesChanged;

		/// <summary>
		/// Checks every catalog range for the given year and make. HasActiveDownload differs only
		/// in checking just the ranges whose name contains the suffix text.
		/// </summary>
		internal bool HasPendingDownload(int modelYear, string make)
		{
			return IsAnyModelRangeOwned(modelYear, make, false);
		}

		internal bool HasActiveDownload(int modelYear, string make)
		{
			return IsAnyModelRangeOwned(modelYear, make, true);
		}

		/// <summary>
		/// Fetches the catalog ranges for the year and make and, when addOnsOnly is set, keeps only
		/// those whose Name contains the suffix string. It returns true when any remaining range's
		/// Name is an owned purchase key; a null or empty catalog result gives false.
		/// </summary>
		private bool IsAnyModelRangeOwned(int modelYear, string make, bool addOnsOnly = false)
		{
			List<ModelYearRange> modelYearRanges = GetDownloadsByVersion(modelYear, make);

			if (addOnsOnly && modelYearRanges != null)
			{
				modelYearRanges = modelYearRanges.Where(m => m.Name.Contains(StringTable.DecodeText1672())).ToList();
			}

			if (modelYearRanges != null && modelYearRanges.Count > 0 && modelYearRanges.Any(IsRangeOwned))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Asks the content server for prices of the given store ids. The ids are sent without
		/// their prefix, and the returned ids are re-prefixed with FormatProductKey so the keys
		/// match what CreateListings looks up. It returns null when the server sends no manifest or
		/// any step throws; the exception is logged.
		/// </summary>
		private Dictionary<string, string> GetLocalizedPricesForProducts(IEnumerable<string> productIds)
		{
			try
			{
				Manifest productsAndPrices = ContentApi.FetchManifest(productIds.Select(x => StripPackagePrefix(x)).ToList());

				if (productsAndPrices != null)
				{
					Dictionary<string, string> prices = new Dictionary<string, string>();

					foreach (var entry in productsAndPrices.GetEntries())
					{
						string productKey = FormatProductKey(entry.GetProductId());

						// If localized price already exists in the dictionary the duplicate can be ignored
						if (!prices.ContainsKey(productKey))
						{
							prices.Add(productKey, entry.GetPrice());
						}
					}

					return prices;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}

			return null;
		}

		/// <summary>
		/// Called by download tasks through IDownloadObserver. An exception thrown by an event
		/// handler is logged here and does not reach the download task.
		/// </summary>
		public void OnDownloadStarted(Entitlement downloadProgress)
		{
			try
			{
				RaiseDownloadStarted(new DownloadEventArgs(downloadProgress));
			}
			catch (Exception ex)
			{
				this.errorReporter.LogException(ex);
			}
		}

		public void OnDownloadUpdated(Entitlement downloadProgress)
		{
			try
			{
				RaiseDownloadUpdated(new DownloadEventArgs(downloadProgress));
			}
			catch (Exception ex)
			{
				this.errorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Stops only the downloads in the product's group that are currently Downloading. It does
		/// nothing if the group or its download list is missing.
		/// </summary>
		public void StopDownload(string productIdentifier)
		{
			DownloadGroup downloadGroup = FindDownloadGroup(productIdentifier);

			if (downloadGroup != null && downloadGroup.Downloads != null)
			{
				foreach (Entitlement download in downloadGroup.Downloads)
				{
					if (download.State == DownloadState.Downloading)
						download.StopDownload();
				}
			}
		}

		/// <summary>
		/// Stops every download in the given groups, whatever its state. An exception ends the
		/// whole loop and is logged, so groups after the failing one are not stopped.
		/// </summary>
		internal void StopDownloads(List<DownloadGroup> downloadGroups)
		{
			try
			{
				foreach (DownloadGroup downloadGroup in downloadGroups)
				{
					List<Entitlement> downloads = downloadGroup.Downloads;

					if (downloads != null)
					{
						foreach (Entitlement download in downloads)
						{
							download.StopDownload();
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.errorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Any state other than Downloading or NotStarted counts as finished, which lets a new
		/// download start for the product.
		/// </summary>
		private static bool IsDownloadFinished(Entitlement download)
		{
			return download.State != DownloadState.Downloading && download.State != DownloadState.NotStarted;
		}

		/// <summary>
		/// Proceeds only when the group has no downloads or all of them are finished, so a product
		/// never gets a second set while one is running. The connection check then routes to the
		/// disconnect prompt. On the other branch, requests are computed on a background thread and
		/// StartDownloads is posted back to the UI thread.
		/// </summary>
		private void DownloadContentForProduct(DownloadGroup productViewModel)
		{
			List<Entitlement> downloads = productViewModel != null ? productViewModel.Downloads : null;

			if (downloads == null || downloads.Count == 0 || downloads.All(IsDownloadFinished))
			{
				if (AppCore.Clock.GetConnection().IsConnected())
				{
					ShowDisconnectPrompt();
				}
				else
				{
					ThreadHelper.RunInBackground(() =>
					{
						List<DownloadRequest> requests = GetDownloadRequests(productViewModel.Product.ProductIdentifier);
						SplitDownloadRequests(requests, out DownloadRequest sharedDatabaseDownload, out List<DownloadRequest> purchasedDownloads);
						ThreadHelper.PostToUiThreadGuarded(() => StartDownloads(sharedDatabaseDownload, purchasedDownloads));
					});
				}
			}
		}

		/// <summary>
		/// Takes the two outputs of SplitDownloadRequests. When the shared database needs
		/// downloading, one DownloadItem covering every purchased identifier is attached to each of
		/// their groups, so a single task feeds them all. Each affected group's Downloads list is
		/// replaced rather than appended to. The bundle starts only after every group holds it.
		/// </summary>
		private void StartDownloads(DownloadRequest sharedDatabaseDownload, List<DownloadRequest> purchasedDownloads)
		{
			DownloadItem bundleDownload = null;

			// If there is a database to download, create a single download task
			// so multiple downloads are not processing at once
			if (sharedDatabaseDownload != null && sharedDatabaseDownload.NeedsDownload)
			{
				List<string> purchasedDownloadIdentifiers = purchasedDownloads.Select(purchasedDownload => purchasedDownload.ProductIdentifier).ToList();
				bundleDownload = new DownloadItem(this.errorReporter, purchasedDownloadIdentifiers, this, FeatureDownloader.Instance);
			}

			foreach (DownloadRequest purchasedDownload in purchasedDownloads)
			{
				// A group is reset when the bundle must be attached to it, or when this purchased
				// item needs its own download and is not flagged IsOwned.
				if (bundleDownload != null || purchasedDownload.NeedsDownload && !purchasedDownload.IsOwned)
				{
					DownloadGroup downloadGroup = FindDownloadGroup(purchasedDownload.ProductIdentifier);
					downloadGroup.Downloads = new List<Entitlement>();

					if (bundleDownload != null)
					{
						downloadGroup.Downloads.Add(bundleDownload);
					}

					if (purchasedDownload.NeedsDownload && !purchasedDownload.IsOwned)
					{
						StartFeatureDownload(purchasedDownload.ProductIdentifier, downloadGroup, FeatureDownloader.Instance);
					}
				}
			}

			if (bundleDownload != null)
			{
				bundleDownload.StartDownload(sharedDatabaseDownload.ProductIdentifier);
			}
		}

		/// <summary>
		/// The shared database request is the first one flagged IsOwned, which GetDownloadRequests
		/// sets only from the primary status, and Find gives null when none is flagged. Purchased
		/// downloads are all requests flagged IsInstalled. A primary product that is also purchased
		/// appears in both outputs.
		/// </summary>
		private void SplitDownloadRequests(List<DownloadRequest> requests, out DownloadRequest sharedDatabaseDownload, out List<DownloadRequest> purchasedDownloads)
		{
			sharedDatabaseDownload = requests.Find(r => r.IsOwned);
			purchasedDownloads = requests.Where(r => r.IsInstalled).ToList();
		}

		/// <summary>
		/// Builds a status map keyed by product key. The primary key is the prefixed billing id
		/// from ToBillingProductId, and its Price holds the installed version read from storage.
		/// Every valid purchase listed in the same manifest as the identifier is then added as a
		/// non-primary, purchased entry, skipping keys already present.
		/// </summary>
		internal Dictionary<string, ProductStatus> GetProductStatuses(string productIdentifier)
		{
			Dictionary<string, ProductStatus> statuses = new Dictionary<string, ProductStatus>();
			string productKey = FormatProductKey(ToBillingProductId(StripPackagePrefix(productIdentifier)));
			string path;
			string version = DownloadStorage.Instance.ReadVersions(productKey, true, out path);
			statuses.Add(productKey, new ProductStatus { IsPrimary = true, Price = version, IsPurchased = IsProductOwned(productKey) });

			// An identifier that appears in no manifest leaves the map with only the primary
			// entry.
			FeatureManifest manifest = ProductGroups.FirstOrDefault(m => m.Files.Contains(productIdentifier));

			if (manifest != null)
			{
				foreach (string ownedIdentifier in GetValidPurchaseIds())
				{
					if (manifest.Files.Contains(ownedIdentifier))
					{
						string ownedVersion = DownloadStorage.Instance.ReadVersions(ownedIdentifier, true, out path);

						if (!statuses.ContainsKey(ownedIdentifier))
						{
							statuses.Add(ownedIdentifier, new ProductStatus { IsPrimary = false, Price = ownedVersion, IsPurchased = true });
						}
					}
				}
			}

			return statuses;
		}

		/// <summary>
		/// For each enabled manifest, adds the key built from its lowercased Id plus the suffix
		/// text, skipping keys already in the list. It changes the caller's list in place and
		/// returns only the keys it added; duplicate manifest ids are collapsed first by Distinct.
		/// </summary>
		private List<string> AddSharedGroupIdentifiers(List<string> productIdentifiers)
		{
			List<string> groupIds = ProductGroups.Where(m => m.IsEnabled).Select(m => m.Id.ToLower()).Distinct().ToList();
			List<string> addedIdentifiers = new List<string>();

			foreach (string groupId in groupIds)
			{
				string productKey = FormatProductKey(string.Concat(groupId, StringTable.DecodeText1672()));

				if (!productIdentifiers.Contains(productKey))
				{
					productIdentifiers.Add(productKey);
					addedIdentifiers.Add(productKey);
				}
			}

			return addedIdentifiers;
		}

		/// <summary>
		/// Turns each status into a DownloadRequest. An entry with no installed version needs a
		/// download if anything in the map is purchased. If store products have not loaded, every
		/// entry needs a download. Otherwise only entries the store knows are kept, and each needs
		/// a download when either version is unreadable or the store version is newer, again only
		/// if something is purchased. For example, installed 1.2 against store 1.3 gives
		/// NeedsDownload true, while 1.3 against 1.3 gives false.
		/// </summary>
		internal List<DownloadRequest> GetDownloadRequests(string productIdentifier)
		{
			List<DownloadRequest> requests = new List<DownloadRequest>();
			Dictionary<string, ProductStatus> statuses = GetProductStatuses(productIdentifier);

			foreach (KeyValuePair<string, ProductStatus> status in statuses)
			{
				// Price here carries the installed version string that GetProductStatuses read
				// from DownloadStorage.
				if (string.IsNullOrEmpty(status.Value.Price))
				{
					if (statuses.Any(s => s.Value.IsPurchased))
					{
						requests.Add(new DownloadRequest { ProductIdentifier = status.Key, IsOwned = status.Value.IsPrimary, IsInstalled = status.Value.IsPurchased, NeedsDownload = true });
						continue;
					}
				}

				Version installedVersion = null;

				// Version's constructor throws on null, empty or malformed text. The empty catch
				// leaves installedVersion null, which the comparison below treats as out of date.
				try
				{
					installedVersion = new Version(status.Value.Price);
				}
				catch
				{
				}

				// When productItems exists, entries the store did not list fall through both
				// branches and produce no request at all.
				if (!HasProductItems())
				{
					requests.Add(new DownloadRequest { ProductIdentifier = status.Key, IsOwned = status.Value.IsPrimary, IsInstalled = status.Value.IsPurchased, NeedsDownload = true });
				}
				else if (HasProductItem(status.Key))
				{
					Version availableVersion = null;

					try
					{
						availableVersion = new Version(GetProductVersion(status.Key));
					}
					catch
					{
					}

					if (installedVersion == null || availableVersion == null || availableVersion > installedVersion)
					{
						if (statuses.Any(s => s.Value.IsPurchased))
						{
							requests.Add(new DownloadRequest { ProductIdentifier = status.Key, IsOwned = status.Value.IsPrimary, IsInstalled = status.Value.IsPurchased, NeedsDownload = true });
							continue;
						}
					}

					requests.Add(new DownloadRequest { ProductIdentifier = status.Key, IsOwned = status.Value.IsPrimary, IsInstalled = status.Value.IsPurchased, NeedsDownload = false });
				}
			}

			return requests;
		}

		/// <summary>
		/// The new DownloadItem is added to the group before it starts, so the group already tracks
		/// it when it begins reporting.
		/// </summary>
		private void StartFeatureDownload(string productIdentifier, DownloadGroup downloadGroup, IFeatureDownloader featureDownloader)
		{
			List<string> productIdentifiers = new List<string> { productIdentifier };
			DownloadItem download = new DownloadItem(this.errorReporter, productIdentifiers, this, featureDownloader);
			downloadGroup.Downloads.Add(download);
			download.StartDownload(productIdentifier);
		}

		/// <summary>
		/// A product goes to purchase when its identifier has no readable year, or when no add-on
		/// range for its year and make is owned. Otherwise DownloadFailed is raised with the
		/// already-purchased texts and userCancelled false, and nothing is bought.
		/// </summary>
		internal void StartPurchaseOrDownload(string productIdentifier)
		{
			int modelYear;
			string make;
			ParseProductIdentifier(productIdentifier, out modelYear, out make);

			if (modelYear == -1 || !HasActiveDownload(modelYear, make))
			{
				Purchase(productIdentifier);
				return;
			}

			RaiseDownloadFailed(new DownloadResultEventArgs(productIdentifier, Strings.AllModelYearsAddOnsAlreadyPurchasedText, Strings.AlreadyPurchasedAllAddOnThisAddOnNotRequiredText, false));
		}

		/// <summary>
		/// Splits the unprefixed identifier on dots: the first part becomes make and the second
		/// becomes the year. A stripped form "abc.2015" gives make "abc" and year 2015, while "abc"
		/// alone or "abc.x" gives year -1.
		/// </summary>
		private void ParseProductIdentifier(string productIdentifier, out int modelYear, out string make)
		{
			string[] parts = StripPackagePrefix(productIdentifier).Split('.');
			make = parts[0];

			if (parts.Length < 2 || !int.TryParse(parts[1], out modelYear))
			{
				modelYear = -1;
			}
		}

		/// <summary>
		/// Returns the IsEnabled flag of the first manifest whose Files contain the identifier. An
		/// identifier in no manifest, or a null manifest list, gives false.
		/// </summary>
		private bool IsFeatureEnabled(string productIdentifier)
		{
			List<FeatureManifest> manifests = ProductGroups;

			if (manifests != null)
			{
				foreach (FeatureManifest manifest in manifests)
				{
					if (manifest.Files.Contains(productIdentifier))
					{
						return manifest.IsEnabled;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Collects the group for each identifier from every pack that holds it. An identifier
		/// found in two packs yields two entries, and unknown identifiers yield none.
		/// </summary>
		private List<DownloadGroup> FindDownloadGroups(List<string> productIdentifiers)
		{
			List<DownloadGroup> downloadGroups = new List<DownloadGroup>();
			List<ContentPack> packs = this.contentPacks;

			foreach (string productIdentifier in productIdentifiers)
			{
				if (packs != null)
				{
					foreach (ContentPack pack in packs)
					{
						if (pack.GroupsById.ContainsKey(productIdentifier))
						{
							downloadGroups.Add(pack.GroupsById[productIdentifier]);
						}
					}
				}
			}

			return downloadGroups;
		}

		/// <summary>
		/// Returns the group from the first pack that holds the identifier, or null when packs are
		/// not built or none holds it. It works on a local copy of the contentPacks reference, so a
		/// rebuild that swaps the field does not affect the loop.
		/// </summary>
		private DownloadGroup FindDownloadGroup(string productIdentifier)
		{
			List<ContentPack> packs = this.contentPacks;

			if (packs != null)
			{
				foreach (ContentPack pack in packs)
				{
					if (pack.GroupsById.ContainsKey(productIdentifier))
					{
						return pack.GroupsById[productIdentifier];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// The first call, made while no packs exist, builds one ContentPack per product group and
		/// one DownloadGroup per product, indexed by ProductIdentifier. Later calls ignore the
		/// groups argument and only recompute each group's supported vehicle names. Duplicate
		/// identifiers within one group make Dictionary.Add throw. The vehicle make database is
		/// released in finally even if opening it failed, in which case null is passed.
		/// </summary>
		internal List<ContentPack> BuildDownloadGroups(List<ProductGroup> groups)
		{
			IList<Vehicle> vehicles = DashboardRepository.GetVehicles();
			VehicleMakeDatabase vehicleMakeDatabase = null;

			try
			{
				vehicleMakeDatabase = VehicleDatabase.GetInstance().OpenVehicleMakeDatabase();

				lock (this.contentPacksLock)
				{
					if (this.contentPacks == null || this.contentPacks.Count == 0)
					{
						List<ContentPack> packs = new List<ContentPack>(groups.Count);

						foreach (ProductGroup group in groups)
						{
							// Pack fields come from differently named group members: the group's
							// Name goes to Version, Description to Path and IsActive to
							// IsRequired.
							ContentPack pack = new ContentPack
							{
								Name = group.Id,
								Version = group.Name,
								Groups = new List<DownloadGroup>(group.Products.Count),
								GroupsById = new Dictionary<string, DownloadGroup>(group.Products.Count),
								Path = group.Description,
								IsRequired = group.IsActive
							};

							foreach (ProductItem product in group.Products)
							{
								DownloadGroup downloadGroup = new DownloadGroup(product);
								pack.Groups.Add(downloadGroup);
								pack.GroupsById.Add(product.ProductIdentifier, downloadGroup);
								downloadGroup.Files = GetSupportedVehicleNames(vehicles, vehicleMakeDatabase, product);
							}

							packs.Add(pack);
						}

						this.contentPacks = packs;
					}
					else
					{
						foreach (ContentPack pack in this.contentPacks)
						{
							foreach (DownloadGroup downloadGroup in pack.Groups)
							{
								downloadGroup.Files = GetSupportedVehicleNames(vehicles, vehicleMakeDatabase, downloadGroup.Product);
							}
						}
					}
				}
			}
			finally
			{
				VehicleDatabase.GetInstance().ReleaseVehicleMakeDatabase(vehicleMakeDatabase);
			}

			return this.contentPacks;
		}

		/// <summary>
		/// Returns display names of the user's vehicles that this product covers. The catalog range
		/// must cover the vehicle's year, the vehicle's make must match an alias ignoring case, and
		/// the make database must support the exact vehicle at the product's content version. The
		/// content version comes from ReceiptId and stays null if TryParse fails. No vehicles gives
		/// an empty list.
		/// </summary>
		private static List<string> GetSupportedVehicleNames(IList<Vehicle> vehicles, VehicleMakeDatabase vehicleMakeDatabase, ProductItem product)
		{
			List<string> vehicleNames = new List<string>();

			if (vehicles.Count > 0)
			{
				ModelYearRange metaData = ProductCatalog.FindProductById(product.ProductIdentifier);
				Version contentVersion;
				Version.TryParse(product.ReceiptId, out contentVersion);
				HashSet<string> manufacturers = new HashSet<string>(metaData.Aliases.Select(a => a.ToLowerInvariant()));

				List<Vehicle> supportedVehicles = vehicles
					.Where(v => metaData.CoversYear(v.GetYearValue()) && manufacturers.Contains(v.GetMake().ToLowerInvariant()))
					.Where(v => vehicleMakeDatabase.SupportsVehicle(v.GetYearValue(), v.GetMake(), v.GetModel(), v.GetEngine(), contentVersion))
					.ToList();

				if (supportedVehicles.Count > 0)
				{
					vehicleNames.AddRange(supportedVehicles.Select(v => v.GetDisplayName()));
				}
			}

			return vehicleNames;
		}

		internal static ModelYearRange FindDownload(int modelYear, string make)
		{
			return ProductCatalog.FindModelByYearAndMake(modelYear, make);
		}

		internal static List<ModelYearRange> GetDownloadsByVersion(int modelYear, string make)
		{
			return ProductCatalog.FindModelsByYearAndMake(modelYear, make);
		}

		/// <summary>
		/// Flattens the Files of every manifest into one list in manifest order, keeping
		/// duplicates.
		/// </summary>
		internal List<string> GetProductIdentifiers()
		{
			return ProductGroups.SelectMany(m => m.Files).ToList();
		}

		internal List<FeatureState> GetProductViewModels()
		{
			return GetFeatureStates();
		}

		/// <summary>
		/// Builds the text shown for an add-on. It starts with the product description, then adds a
		/// warning or an explanation depending on whether the identifier contains the default alias
		/// wrapped in the separator text. Last comes either a no-vehicles line or one line per
		/// supported vehicle, each preceded by a blank line and a marker string. It reads
		/// downloadGroup.Files, so BuildDownloadGroups must have filled that list first.
		/// </summary>
		internal static string BuildDownloadMessage(DownloadGroup downloadGroup)
		{
			StringBuilder message = new StringBuilder();
			message.AppendLine(downloadGroup.Product.Description);
			message.AppendLine();

			if (downloadGroup.Product.ProductIdentifier.Contains(string.Concat(StringTable.DecodeText233(), ModelYearEntryE.DefaultAlias, StringTable.DecodeText233())))
			{
				message.AppendLine(Strings.ClearingEnhancedCodesGatewayModuleNotPossibleWarningText);
			}
			else
			{
				message.AppendLine(Strings.EnhancedDiagnosticsExplanationMessage);
			}

			message.AppendLine();
			List<string> vehicleNames = downloadGroup.Files;

			if (vehicleNames.Count == 0)
			{
				message.AppendLine(Strings.YouHaveNoVehiclesSupportedByThisAddOnMessage);
			}
			else
			{
				message.AppendLine(Strings.YouHaveTheFollowingVehiclesSupportedByThisAddOnText);

				foreach (string vehicleName in vehicleNames)
				{
					message.AppendLine();
					message.Append(StringTable.DecodeText1692());
					message.AppendLine(vehicleName);
				}
			}

			return message.ToString();
		}

		/// <summary>
		/// Drops the prefix plus one separator character. If the prefix were 3 characters long, the
		/// first 4 characters would be removed. A null identifier, or one of that length or
		/// shorter, gives an empty string rather than an error.
		/// </summary>
		internal static string StripPackagePrefix(string productIdentifier)
		{
			int prefixLength = ProductKeyPrefix.Length + 1;

			if (productIdentifier != null && productIdentifier.Length > prefixLength)
			{
				return productIdentifier.Substring(prefixLength);
			}

			return string.Empty;
		}

		/// <summary>
		/// Combines the prefix and the identifier through a format string taken from the string
		/// table.
		/// </summary>
		internal static string FormatProductKey(string productIdentifier)
		{
			return string.Format(StringTable.DecodeText1682(), ProductKeyPrefix, productIdentifier);
		}

		/// <summary>
		/// Maps an identifier to a billing id only when it has exactly two dot-separated parts; the
		/// result is the first part plus the suffix text. For example, "abc.2015" maps from "abc",
		/// while "abc" or "a.b.c" gives an empty string.
		/// </summary>
		internal static string ToBillingProductId(string productIdentifier)
		{
			string[] parts = productIdentifier.Split('.');

			if (parts != null && parts.Length == 2)
			{
				return string.Concat(parts[0], StringTable.DecodeText1672());
			}

			return string.Empty;
		}

		/// <summary>
		/// Each Raise method copies the delegate to a local first, so a handler removed on another
		/// thread between the null check and the call cannot cause a null reference.
		/// </summary>
		internal void RaiseProgressChanged(ItemIdEventArgs e)
		{
			var handler = this.ProgressChanged;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaiseDownloadFailed(DownloadResultEventArgs e)
		{
			var handler = this.DownloadFailed;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaiseDownloadStarted(DownloadEventArgs e)
		{
			var handler = this.DownloadStarted;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaiseDownloadUpdated(DownloadEventArgs e)
		{
			var handler = this.DownloadUpdated;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaiseProductsChanged(EventArgs e)
		{
			var handler = this.ProductsChanged;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Re-reads purchases from the local database only; it does not contact the store.
		/// </summary>
		internal void Refresh()
		{
			ReloadPurchases();
		}

		internal ProductItem FindProductItem(string productIdentifier)
		{
			ProductItem productItem = null;

			if (this.productItems != null && this.productItems.TryGetValue(productIdentifier, out productItem))
			{
				return productItem;
			}

			return null;
		}

		/// <summary>
		/// Results arrive later through PurchasesUpdated rather than through a return value.
		/// </summary>
		internal void Load(Action onLoaded = null)
		{
			LoadProducts();
		}

		private bool HasProductItems()
		{
			return this.productItems != null;
		}

		/// <summary>
		/// Assumes productItems is non-null; GetDownloadRequests calls it only after
		/// HasProductItems has returned true.
		/// </summary>
		private bool HasProductItem(string productIdentifier)
		{
			return this.productItems.ContainsKey(productIdentifier);
		}

		/// <summary>
		/// The store product's ReceiptId serves as its available content version, here and in
		/// GetSupportedVehicleNames. The indexer throws KeyNotFoundException for an absent key, so
		/// callers check HasProductItem first.
		/// </summary>
		private string GetProductVersion(string productIdentifier)
		{
			return this.productItems[productIdentifier].ReceiptId;
		}

		/// <summary>
		/// Builds one ProductGroup per manifest that has at least one listed product, ordering the
		/// products by the manifest's Files and dropping files the store did not return. The result
		/// is cached in loadedProductGroups. If anything throws, for example a missing dictionary
		/// key, a single group with empty id and name holding every listing takes its place and the
		/// exception is logged.
		/// </summary>
		private List<ProductGroup> BuildProductGroups(List<ProductListing> listings, Dictionary<string, ProductItem> productDictionary)
		{
			try
			{
				List<ProductGroup> groups = new List<ProductGroup>();

				foreach (FeatureManifest manifest in ProductGroups)
				{
					// The join matches manifest file ids to listing ids and maps each match to the
					// ProductItem already built for that listing.
					List<ProductItem> products = manifest.Files.Join(listings, id => id, listing => listing.ProductId, (id, listing) => productDictionary[listing.Product.ProductId]).ToList();

					if (products != null && products.Count > 0)
					{
						groups.Add(new ProductGroup(manifest.Id, manifest.Name, products, manifest.Url, manifest.IsEnabled));
					}
				}

				this.loadedProductGroups = groups;
			}
			catch (Exception ex)
			{
				List<ProductGroup> fallbackGroups = new List<ProductGroup>();
				ProductGroup fallbackGroup = new ProductGroup
				{
					Id = string.Empty,
					Name = string.Empty,
					Products = listings.Select(listing => CreateProductItem(listing)).ToList()
				};
				fallbackGroups.Add(fallbackGroup);
				this.loadedProductGroups = fallbackGroups;
				this.errorReporter.LogException(ex);
			}

			return this.loadedProductGroups;
		}

		/// <summary>
		/// Replaces the purchase map with the database's valid purchases and raises
		/// ProductsRefreshed. Two valid rows with the same identifier would make ToDictionary
		/// throw.
		/// </summary>
		private void ReloadPurchases()
		{
			Dictionary<string, StoredPurchase> purchases = this.purchaseDatabase.GetValidPurchases().ToDictionary(p => p.ProductIdentifier, p => p);
			this.purchasedProducts = purchases;
			RaiseProductsRefreshed(new FlagEventArgs());
		}

		/// <summary>
		/// Deletes every stored purchase whose identifier is not in the given list and returns the
		/// remaining rows. It reads the database again only if something was deleted, and an empty
		/// list removes every row.
		/// </summary>
		private List<StoredPurchase> RemoveStalePurchases(List<string> productIdentifiers)
		{
			bool removed = false;
			List<StoredPurchase> storedPurchases = this.purchaseDatabase.GetAllPurchases();

			foreach (StoredPurchase storedPurchase in storedPurchases)
			{
				if (!productIdentifiers.Contains(storedPurchase.ProductIdentifier))
				{
					this.purchaseDatabase.RemovePurchase(storedPurchase);
					removed = true;
				}
			}

			if (!removed)
			{
				return storedPurchases;
			}

			return this.purchaseDatabase.GetAllPurchases();
		}

		private bool IsProductOwned(string productIdentifier)
		{
			return IsOwned(productIdentifier);
		}

		/// <summary>
		/// Expects a key that already carries the prefix; IsOwnedByKey does the formatting for
		/// callers holding bare identifiers. A null map means nothing is owned.
		/// </summary>
		internal bool IsOwned(string productIdentifier)
		{
			Dictionary<string, StoredPurchase> purchases = this.purchasedProducts;
			return purchases != null && purchases.ContainsKey(productIdentifier);
		}

		/// <summary>
		/// Copies the list reference under the lock and checks it outside the lock. This works
		/// because the shown writers replace the reference instead of changing the list.
		/// </summary>
		internal bool IsPurchasePending(string productIdentifier)
		{
			List<string> pending = null;

			lock (this.pendingLock)
			{
				pending = this.pendingIdentifiers;
			}

			return pending != null && pending.Contains(productIdentifier);
		}

		/// <summary>
		/// Returns null when purchases are not loaded or the key is absent.
		/// </summary>
		internal StoredPurchase GetPurchase(string productIdentifier)
		{
			Dictionary<string, StoredPurchase> purchases = this.purchasedProducts;
			StoredPurchase purchase;

			if (purchases != null && purchases.TryGetValue(productIdentifier, out purchase))
			{
				return purchase;
			}

			return null;
		}

		/// <summary>
		/// Only entries flagged IsValid are returned. The map is already built from
		/// GetValidPurchases, and this filter checks the flag again.
		/// </summary>
		private List<string> GetValidPurchaseIds()
		{
			Dictionary<string, StoredPurchase> purchases = this.purchasedProducts;

			if (purchases != null)
			{
				return purchases.Where(p => p.Value.IsValid).Select(p => p.Key).ToList();
			}

			return new List<string>(0);
		}

		/// <summary>
		/// Each guard returns silently when it fails. The group must exist and be purchased, there
		/// must be a current activity, the connection check must pass the disconnect prompt, no
		/// download may still be running, and the stored purchase must belong to the running
		/// package. Subscriptions then go through DownloadContentForProduct, and other products
		/// through DownloadPurchasedProduct.
		/// </summary>
		internal void StartProductDownload(string productIdentifier)
		{
			DownloadGroup downloadGroup = FindDownloadGroup(productIdentifier);

			if (downloadGroup != null && downloadGroup.Product.IsPurchased)
			{
				Android.App.Activity activity = StaticApplication.CurrentActivity;

				if (activity != null)
				{
					if (AppCore.Clock.GetConnection().IsConnected())
					{
						ShowDisconnectPrompt();
					}
					else
					{
						List<Entitlement> downloads = downloadGroup != null ? downloadGroup.Downloads : null;

						if (downloads == null || downloads.All(IsDownloadFinished))
						{
							StoredPurchase purchase = GetPurchase(productIdentifier);

							if (purchase != null && purchase.PackageName == activity.PackageName)
							{
								if (downloadGroup.Product.IsSubscription)
								{
									DownloadContentForProduct(downloadGroup);
								}
								else
								{
									DownloadPurchasedProduct(activity, productIdentifier, purchase);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds a single-identifier DownloadTask2 to the group and starts it with the stored
		/// purchase's token through StartDownloadTask.
		/// </summary>
		private void StartPurchasedDownload(DownloadRequest request, DownloadGroup downloadGroup, IFeatureDownloader featureDownloader)
		{
			List<string> productIdentifiers = new List<string> { request.ProductIdentifier };
			DownloadTask2 download = new DownloadTask2(this.errorReporter, productIdentifiers, this);
			downloadGroup.Downloads.Add(download);
			StoredPurchase purchase = GetPurchase(request.ProductIdentifier);
			StartDownloadTask(download, purchase);
		}

		/// <summary>
		/// Re-checks the group's running state and the connection, then replaces the group's
		/// Downloads with one DownloadTask2 for this product and starts it with the purchase token.
		/// </summary>
		private void DownloadPurchasedProduct(Android.Content.Context context, string productIdentifier, StoredPurchase purchase)
		{
			DownloadGroup downloadGroup = FindDownloadGroup(productIdentifier);
			List<Entitlement> downloads = downloadGroup != null ? downloadGroup.Downloads : null;

			if (downloads == null || downloads.All(IsDownloadFinished))
			{
				if (AppCore.Clock.GetConnection().IsConnected())
				{
					ShowDisconnectPrompt();
				}
				else
				{
					List<string> productIdentifiers = new List<string> { productIdentifier };
					DownloadTask2 download = new DownloadTask2(this.errorReporter, productIdentifiers, this);
					downloadGroup.Downloads = new List<Entitlement>(1) { download };
					StartDownloadTask(download, purchase);
				}
			}
		}

		/// <summary>
		/// Shows a confirm dialog whose disconnect action displays a spinner, pauses the vehicle
		/// connection and dismisses the spinner in finally. Errors while pausing are logged, errors
		/// while dismissing are ignored, and nothing happens when there is no current activity.
		/// </summary>
		private static void ShowDisconnectPrompt()
		{
			Android.App.Activity activity = StaticApplication.CurrentActivity;

			if (activity != null)
			{
				DialogHelper.ShowConfirmDialog(activity, Strings.MustDisconnectBeforeDownloadContentForProductText, Strings.DownloadRequiresDisconnectText, Strings.OKText, Strings.DisconnectText, null, async () =>
				{
					Android.App.AlertDialog progressDialog = null;

					try
					{
						try
						{
							progressDialog = DialogHelper.ShowProgressDialog(activity, Strings.DisconnectingEllipsisText, "", ProgressDialog.ProgressStyle.Spinner);
							await AppCore.Vehicles.PauseConnectionAsync();
						}
						catch (Exception ex)
						{
							AppCore.ErrorReporter.LogException(ex);
						}
					}
					finally
					{
						try
						{
							DialogHelper.DismissDialog(progressDialog);
						}
						catch
						{
						}
					}
				});
			}
		}

		/// <summary>
		/// Produces one FeatureState per loaded purchase. purchasedProducts is read without a null
		/// check, so purchases must have been loaded first.
		/// </summary>
		private List<FeatureState> GetFeatureStates()
		{
			return this.purchasedProducts.Select(p => CreateFeatureState(p)).ToList();
		}

		/// <summary>
		/// Formats the bare identifier into a key before checking ownership. A null identifier or
		/// unloaded purchases give not owned.
		/// </summary>
		public Networking.OwnershipResult GetOwnership(string productIdentifier)
		{
			Networking.OwnershipResult result = new Networking.OwnershipResult();
			result.SetIsOwned(IsOwnedByKey(productIdentifier));
			return result;
		}

		private bool IsOwnedByKey(string productIdentifier)
		{
			Dictionary<string, StoredPurchase> purchases = this.purchasedProducts;
			return productIdentifier != null && purchases != null && purchases.ContainsKey(FormatProductKey(productIdentifier));
		}

		internal void RaiseInitialized(EventArgs e)
		{
			var handler = this.Initialized;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaisePurchasesUpdated(PurchasesUpdatedEventArgs e)
		{
			var handler = this.PurchasesUpdated;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void RaiseProductsRefreshed(FlagEventArgs e)
		{
			var handler = this.ProductsRefreshed;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected void RaiseMessageReceived(ProductIdentifiersEventArgs e)
		{
			var handler = this.MessageReceived;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected void RaiseMessageSent(ProductIdentifiersEventArgs e)
		{
			var handler = this.MessageSent;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// When groups are already built, PurchasesUpdated is raised at once on the calling thread
		/// with the cached groups. Otherwise the store is queried on a pool thread and the result
		/// arrives later.
		/// </summary>
		private void LoadProducts()
		{
			List<ProductGroup> groups = this.loadedProductGroups;

			if (groups != null && groups.Count > 0)
			{
				RaisePurchasesUpdated(new PurchasesUpdatedEventArgs(true, groups));
				return;
			}

			IInAppBilling billing = CrossInAppBilling.Current;
			ThreadHelper.QueueOnPool(() => ConnectAndRefresh(billing));
		}

		/// <summary>
		/// Requests pricing information for all product identifiers from the app store
		/// </summary>
		private async void ConnectAndRefresh(IInAppBilling billing)
		{
			// The steps are: connect, look up product info in batches, fetch localized prices,
			// build listings, productItems and groups, then post OnProductsLoaded. Any failure
			// posts PurchasesUpdated with success false. The outer finally disconnects even after
			// the early return on a failed connection.
			try
			{
				try
				{
					bool isConnected = await billing.ConnectAsync(true).ConfigureAwait(false);

					if (!isConnected)
					{
						ThreadHelper.PostToUiThreadGuarded(RaiseProductLoadFailed);
						return;
					}

					List<string> productIdentifiers = GetProductIdentifiers();
					List<List<string>> chunkedProductIdLookupRequestList = new List<List<string>>();

					// The loop runs Count / 20 + 1 times. 45 ids give three blocks of 20, 20 and
					// 5; 40 ids also loop three times, but the third block is empty and skipped.
					for (int i = 0; i < productIdentifiers.Count / ProductLookupBatchSize + 1; i++)
					{
						List<string> productIdentifierBlock = productIdentifiers.Skip(i * ProductLookupBatchSize).Take(ProductLookupBatchSize).ToList();

						if (productIdentifierBlock != null && productIdentifierBlock.Count > 0)
						{
							chunkedProductIdLookupRequestList.Add(productIdentifierBlock);
						}
					}

					List<InAppBillingProduct> products = new List<InAppBillingProduct>();

					foreach (List<string> idList in chunkedProductIdLookupRequestList)
					{
						// Batches are requested one after another, each awaited in turn. A null
						// response adds nothing to the list.
						IEnumerable<InAppBillingProduct> productInfoFromBilling = await billing.GetProductInfoAsync(ItemType.InAppPurchase, idList.ToArray()).ConfigureAwait(false);

						if (productInfoFromBilling != null)
						{
							products.AddRange(productInfoFromBilling);
						}
					}

					List<string> productIds = products.Select(p => p.ProductId).ToList();
					Dictionary<string, string> localPriceMap = GetLocalizedPricesForProducts(productIds);
					List<ProductListing> listings = CreateListings(products, localPriceMap);
					// Keys are store product ids. A duplicate id would make ToDictionary throw,
					// and the load then fails through the general catch.
					this.productItems = listings.ToDictionary(l => l.Product.ProductId, l => CreateProductItem(l));
					BuildProductGroups(listings, this.productItems);
					ThreadHelper.PostToUiThreadGuarded(OnProductsLoaded);
				}
				catch (InAppBillingPurchaseException purchaseEx)
				{
					// HandlePurchaseError is called only for its side effect, which for
					// ServiceUnavailable posts the Initialized event; the texts it produces are
					// discarded.
					HandlePurchaseError(purchaseEx.PurchaseError, out _, out _);
					AppCore.ErrorReporter.LogException(purchaseEx);
					ThreadHelper.PostToUiThreadGuarded(RaiseProductLoadFailed);
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
					ThreadHelper.PostToUiThreadGuarded(RaiseProductLoadFailed);
				}
			}
			finally
			{
				// Attempt to disconnect the billing service if connected
				try
				{
					await billing.DisconnectAsync().ConfigureAwait(false);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Pairs each store product with its localized price from the server map, or with null when
		/// the map or the entry is missing.
		/// </summary>
		private List<ProductListing> CreateListings(List<InAppBillingProduct> products, Dictionary<string, string> localPriceMap)
		{
			List<ProductListing> listings = new List<ProductListing>();

			foreach (InAppBillingProduct product in products)
			{
				string localPrice = null;

				if (localPriceMap != null)
				{
					localPriceMap.TryGetValue(product.ProductId, out localPrice);
				}

				listings.Add(new ProductListing(product, localPrice));
			}

			return listings;
		}

		/// <summary>
		/// Returns immediately. The outcome is reported later through ProgressChanged,
		/// PendingPurchasesChanged or DownloadFailed.
		/// </summary>
		private void Purchase(string productIdentifier)
		{
			ThreadHelper.QueueOnPool(() => RunPurchase(productIdentifier));
		}

		private async void RunPurchase(string productIdentifier)
		{
			// Gets the billing instance on the pool thread itself, whereas RestorePurchases gets
			// it before queueing.
			IInAppBilling billing = CrossInAppBilling.Current;

			try
			{
				try
				{
					bool isConnected = await billing.ConnectAsync(true).ConfigureAwait(false);

					if (!isConnected)
					{
						ThreadHelper.PostToUiThreadGuarded(() => RaiseDownloadFailed(new DownloadResultEventArgs(productIdentifier, null, null, false)));
						return;
					}

					InAppBillingPurchase purchase = await billing.PurchaseAsync(productIdentifier, ItemType.InAppPurchase).ConfigureAwait(false);

					// A completed purchase raises ProgressChanged on the UI thread and then
					// re-reads all purchases, so the database and map include it. A pending
					// payment raises PendingPurchasesChanged. Any other state, including a null
					// purchase, is reported as a failure.
					if (purchase != null && purchase.State == PurchaseState.Purchased)
					{
						ThreadHelper.PostToUiThreadGuarded(() => RaiseProgressChanged(new ItemIdEventArgs(purchase.ProductId)));
						await LoadPurchasesAsync(billing).ConfigureAwait(false);
					}
					else if (purchase != null && purchase.State == PurchaseState.PaymentPending)
					{
						ThreadHelper.PostToUiThreadGuarded(() =>
						{
							List<string> productIdentifiers = new List<string> { purchase.ProductId };
							RaisePendingPurchases(new PendingIdentifiersEventArgs(productIdentifiers));
						});
					}
					else
					{
						ThreadHelper.PostToUiThreadGuarded(() => RaiseDownloadFailed(new DownloadResultEventArgs(productIdentifier, null, null, false)));
					}
				}
				catch (InAppBillingPurchaseException purchaseEx)
				{
					// The error is turned into dialog texts on the UI thread. AlreadyOwned
					// triggers a purchase reload so the local records catch up. User cancellation
					// is not logged and gets no texts, and every other error is logged.
					ThreadHelper.PostToUiThreadGuarded(() =>
					{
						string title;
						string message;
						bool userCancelled = HandlePurchaseError(purchaseEx.PurchaseError, out title, out message);
						RaiseDownloadFailed(new DownloadResultEventArgs(productIdentifier, title, message, userCancelled));
					});

					if (purchaseEx.PurchaseError == PurchaseError.AlreadyOwned)
					{
						try
						{
							await LoadPurchasesAsync(billing).ConfigureAwait(false);
						}
						catch (Exception ex)
						{
							AppCore.ErrorReporter.LogException(ex);
						}
					}
					else if (purchaseEx.PurchaseError != PurchaseError.UserCancelled)
					{
						// Anything that's not user canceled, just log the error
						AppCore.ErrorReporter.LogException(purchaseEx);
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
					ThreadHelper.PostToUiThreadGuarded(() => RaiseDownloadFailed(new DownloadResultEventArgs(productIdentifier, null, null, false)));
				}
			}
			finally
			{
				try
				{
					await billing.DisconnectAsync().ConfigureAwait(false);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Does nothing without a current activity. Otherwise the download gets the activity's
		/// package name and the purchase's token.
		/// </summary>
		private void StartDownloadTask(DownloadTask2 download, StoredPurchase purchase)
		{
			Android.App.Activity activity = StaticApplication.CurrentActivity;

			if (activity != null)
			{
				download.StartDownload(purchase.ProductIdentifier, activity.PackageName, purchase.PurchaseToken);
			}
		}

		/// <summary>
		/// Gets the billing instance here and restores on a pool thread. PurchasesRestored becomes
		/// true only after LoadPurchasesAsync finishes without throwing; a failed connection leaves
		/// it unchanged and reports nothing.
		/// </summary>
		internal void RestorePurchases()
		{
			IInAppBilling billing = CrossInAppBilling.Current;
			ThreadHelper.QueueOnPool(() => RunRestore(billing));
		}

		private async void RunRestore(IInAppBilling billing)
		{
			try
			{
				try
				{
					bool isConnected = await billing.ConnectAsync(true).ConfigureAwait(false);

					if (!isConnected)
					{
						return;
					}

					await LoadPurchasesAsync(billing).ConfigureAwait(false);
					PurchasesRestored = true;
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			}
			finally
			{
				try
				{
					await billing.DisconnectAsync().ConfigureAwait(false);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Reads the purchases from the store, acknowledges new ones and updates the local records
		/// </summary>
		private async Task LoadPurchasesAsync(IInAppBilling billing)
		{
			// The running app's package name is stamped onto each new record and is later sent to
			// the server through CreatePurchaseItem.
			string packageName = StaticApplication.CurrentApp.PackageName;
			IEnumerable<InAppBillingPurchase> purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase).ConfigureAwait(false);

			// Only Purchased entries become records, keyed by ProductId; two entries with the same
			// id would make ToDictionary throw. A null store response leaves records null, which
			// UpdatePurchases treats as no answer rather than as no purchases.
			Dictionary<string, PurchaseRecord> purchaseRecords = purchases == null
				? null
				: purchases.Where(p => p.State == PurchaseState.Purchased).ToDictionary(p => p.ProductId, p => new PurchaseRecord(p) { PackageName = packageName });

			List<string> pendingPurchases = purchases != null ? purchases.Where(p => p.State == PurchaseState.PaymentPending).Select(p => p.ProductId).ToList() : null;

			if (pendingPurchases != null && pendingPurchases.Count > 0)
			{
				ThreadHelper.PostToUiThreadGuarded(() => RaisePendingPurchases(new PendingIdentifiersEventArgs(pendingPurchases)));
			}

			if (purchases != null)
			{
				// Unacknowledged purchases are acknowledged one at a time before local records are
				// updated. A failure stops both the loop and the update.
				foreach (InAppBillingPurchase purchase in purchases)
				{
					if (!purchase.IsAcknowledged && purchase.State == PurchaseState.Purchased)
					{
						await billing.AcknowledgePurchaseAsync(purchase.PurchaseToken).ConfigureAwait(false);
					}
				}
			}

			UpdatePurchases(purchaseRecords);
		}

		/// <summary>
		/// With records, it prunes stale rows, then submits any purchases the database lacks or
		/// marks current. If nothing needs submitting, it reloads only when the counts differ or
		/// nothing is loaded yet. Because only counts are compared, 3 stored rows against 3 loaded
		/// entries skip the reload even if the identities differ. Without records, only a first
		/// load happens.
		/// </summary>
		private void UpdatePurchases(Dictionary<string, PurchaseRecord> purchaseRecords)
		{
			if (purchaseRecords != null)
			{
				Dictionary<string, StoredPurchase> storedPurchases = RemoveStalePurchases(purchaseRecords.Select(r => r.Value.Purchase.ProductId).ToList()).ToDictionary(p => p.ProductIdentifier, p => p);
				List<PurchaseItem> unsubmittedPurchases = GetUnsubmittedPurchases(purchaseRecords, storedPurchases);

				if (unsubmittedPurchases != null && unsubmittedPurchases.Count > 0)
				{
					SubmitUnsyncedPurchases(unsubmittedPurchases);
					return;
				}

				if (this.purchasedProducts == null || storedPurchases.Count != this.purchasedProducts.Count)
				{
					ReloadPurchases();
					return;
				}
			}
			else if (this.purchasedProducts == null)
			{
				ReloadPurchases();
			}
		}

		/// <summary>
		/// Raises MessageReceived before contacting the server. A non-null result saves the
		/// returned entitlements and clears the pending list; null stores the identifiers as
		/// pending and raises MessageSent. The map is reloaded either way. These events are raised
		/// on the calling thread and are not posted to the UI thread.
		/// </summary>
		private void SubmitUnsyncedPurchases(List<PurchaseItem> purchaseItems)
		{
			List<string> productIdentifiers = purchaseItems.Select(p => p.GetProductIdentifier()).ToList();
			RaiseMessageReceived(new ProductIdentifiersEventArgs(productIdentifiers));
			List<WebModels.Entitlement> entitlements = ContentApi.SubmitPurchases(purchaseItems);

			if (entitlements != null)
			{
				SaveEntitlements(entitlements);

				lock (this.pendingLock)
				{
					this.pendingIdentifiers = null;
				}
			}
			else
			{
				lock (this.pendingLock)
				{
					this.pendingIdentifiers = productIdentifiers;
				}

				RaiseMessageSent(new ProductIdentifiersEventArgs(productIdentifiers));
			}

			ReloadPurchases();
		}

		/// <summary>
		/// Converts each server entitlement into a stored purchase row with its identifier, token,
		/// package name and validity.
		/// </summary>
		private void SaveEntitlements(List<WebModels.Entitlement> entitlements)
		{
			this.purchaseDatabase.SavePurchases(entitlements.Select(e => new StoredPurchase
			{
				ProductIdentifier = e.GetProductIdentifier(),
				PurchaseToken = e.GetPurchaseToken(),
				PackageName = e.GetPackageName(),
				IsValid = e.IsValid()
			}).ToList());
		}

		/// <summary>
		/// Maps a billing error to dialog texts and reports whether the user cancelled. Only
		/// BillingUnavailable and ItemUnavailable set texts, and ServiceUnavailable posts
		/// OnBillingServiceUnavailable. Every other error leaves both texts null.
		/// </summary>
		private bool HandlePurchaseError(PurchaseError purchaseError, out string title, out string message)
		{
			bool userCancelled = false;
			title = null;
			message = null;

			switch (purchaseError)
			{
				case PurchaseError.BillingUnavailable:
					title = Strings.NotSupportedText;
					message = StringTable.DecodeText1652();
					break;
				case PurchaseError.ItemUnavailable:
					title = Strings.NotAvailableText;
					message = StringTable.DecodeText1662();
					break;
				case PurchaseError.ServiceUnavailable:
					ThreadHelper.PostToUiThreadGuarded(OnBillingServiceUnavailable);
					break;
				case PurchaseError.UserCancelled:
					userCancelled = true;
					break;
			}

			return userCancelled;
		}

		/// <summary>
		/// A store purchase counts as unsubmitted when the database has no row for its id or its
		/// row is flagged IsCurrent.
		/// </summary>
		private List<PurchaseItem> GetUnsubmittedPurchases(Dictionary<string, PurchaseRecord> purchaseRecords, Dictionary<string, StoredPurchase> persistedPurchases)
		{
			return purchaseRecords
				.Where(r => !persistedPurchases.TryGetValue(r.Key, out StoredPurchase storedPurchase) || storedPurchase.IsCurrent)
				.Select(r => CreatePurchaseItem(r.Value))
				.ToList();
		}

		/// <summary>
		/// Packs both payloads and both tokens, from the store purchase and from the record,
		/// together with the package name and a device hash, for submission to the server.
		/// </summary>
		private static PurchaseItem CreatePurchaseItem(PurchaseRecord purchaseRecord)
		{
			PurchaseItem purchaseItem = new PurchaseItem();
			purchaseItem.SetRecordPayload(purchaseRecord.Payload);
			purchaseItem.SetPurchasePayload(purchaseRecord.Purchase.Payload);
			purchaseItem.SetPackageName(purchaseRecord.PackageName);
			purchaseItem.SetProductIdentifier(purchaseRecord.Purchase.ProductId);
			purchaseItem.SetPurchaseToken(purchaseRecord.Purchase.PurchaseToken);
			purchaseItem.SetRecordToken(purchaseRecord.PurchaseToken);
			purchaseItem.SetDeviceId(DeviceIdentifier.ComputeDeviceHash());
			return purchaseItem;
		}

		/// <summary>
		/// Joins product names with a separator string into one dialog, trimming newline characters
		/// from both ends. If any identifier is not found, the generic text is shown instead of a
		/// partial list. Lookups go through AppCore.PurchaseService rather than through this
		/// instance.
		/// </summary>
		internal void ShowPendingPurchaseMessage(Android.App.Activity activity, List<string> productIdentifiers)
		{
			string productNames = string.Empty;
			bool unknownProduct = false;

			foreach (string productIdentifier in productIdentifiers)
			{
				ProductItem productItem = AppCore.PurchaseService.FindProductItem(productIdentifier);

				if (productItem != null)
				{
					productNames = string.Concat(productNames, productItem.Product.Name, StringTable.DecodeText1642());
				}
				else
				{
					unknownProduct = true;
					break;
				}
			}

			if (unknownProduct)
			{
				DialogHelper.ShowOkDialog(activity, Strings.PendingPurchaseMessageGenericText, Strings.PendingPurchaseText, null);
				return;
			}

			DialogHelper.ShowOkDialog(activity, string.Format(Strings.PendingPurchaseMessageFormatString, productNames.Trim('\n')), Strings.PendingPurchaseText, null);
		}

		internal void RaisePendingPurchases(PendingIdentifiersEventArgs e)
		{
			var handler = this.PendingPurchasesChanged;

			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// A range is owned when its Name is an owned purchase key.
		/// </summary>
		private bool IsRangeOwned(ModelYearRange modelYearRange)
		{
			return IsProductOwned(modelYearRange.Name);
		}

		/// <summary>
		/// Describes a purchase for display. Name is the key without its prefix, and the enabled
		/// state and version tag come from DownloadStorage, each given the manifest's enabled flag.
		/// </summary>
		private FeatureState CreateFeatureState(KeyValuePair<string, StoredPurchase> purchase)
		{
			bool found;
			bool current;
			string path;

			return new FeatureState
			{
				Name = StripPackagePrefix(purchase.Key),
				IsInstalled = true,
				IsEnabled = DownloadStorage.Instance.TryLocateFeature(purchase.Key, IsFeatureEnabled(purchase.Key), out found, out current),
				Tag = DownloadStorage.Instance.ReadVersions(purchase.Key, IsFeatureEnabled(purchase.Key), out path)
			};
		}

		/// <summary>
		/// Reports a failed product load with success false and no groups.
		/// </summary>
		private void RaiseProductLoadFailed()
		{
			RaisePurchasesUpdated(new PurchasesUpdatedEventArgs(false, null));
		}

		private ProductItem CreateProductItem(ProductListing listing)
		{
			return new ProductItem(listing.Product, listing.Price, IsFeatureEnabled(listing.ProductId));
		}

		/// <summary>
		/// Sets IsLoaded before notifying, so handlers that read IsLoaded already see true.
		/// </summary>
		private void OnProductsLoaded()
		{
			IsLoaded = true;
			RaisePurchasesUpdated(new PurchasesUpdatedEventArgs(true, this.loadedProductGroups));
		}

		/// <summary>
		/// A ServiceUnavailable billing error ends up raising Initialized.
		/// </summary>
		private void OnBillingServiceUnavailable()
		{
			RaiseInitialized(EventArgs.Empty);
		}

		/// <summary>
		/// Request for one product's content: IsOwned marks the primary product's entry,
		/// IsInstalled marks a purchased entry, and NeedsDownload says whether content must be
		/// fetched.
		/// </summary>
		internal class DownloadRequest
		{
			internal string ProductIdentifier { get; set; }

			internal bool IsOwned { get; set; }

			internal bool IsInstalled { get; set; }

			internal bool NeedsDownload { get; set; }
		}

		/// <summary>
		/// Per-key status used by GetDownloadRequests. Price holds the installed version string
		/// read from DownloadStorage, not a price.
		/// </summary>
		internal class ProductStatus
		{
			internal bool IsPrimary { get; set; }

			internal bool IsPurchased { get; set; }

			internal string Price { get; set; }
		}

		/// <summary>
		/// Pairs a store product with the localized price from the content server, which may be
		/// null.
		/// </summary>
		private class ProductListing
		{
			internal ProductListing(InAppBillingProduct product, string price)
			{
				Product = product;
				Price = price;
			}

			internal InAppBillingProduct Product { get; private set; }

			internal string ProductId
			{
				get
				{
					return Product.ProductId;
				}
			}

			internal string Price { get; private set; }
		}

		/// <summary>
		/// Inside AddOnStore the name PurchaseRecord refers to this nested type, so it is distinct
		/// from the namespace-level type named by the StoredPurchase alias. It wraps one store
		/// purchase read in LoadPurchasesAsync.
		/// </summary>
		private class PurchaseRecord
		{
			internal PurchaseRecord(InAppBillingPurchase purchase)
			{
				Purchase = purchase;
			}

			internal InAppBillingPurchase Purchase { get; set; }

			internal string PackageName { get; set; }

			internal string PurchaseToken { get; set; }

			internal string Payload { get; set; }
		}
	}
}
