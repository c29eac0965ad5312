/*
 * Lists the products of the content pack held in the static ViewModel; while it is null, the
 * screen shows no title and no adapter. OnStart clears the details screen's product, builds the
 * adapter and subscribes to seven purchase service events, and OnStop removes the same seven. The
 * download and refresh events only redraw the adapter, while the message, initialized and pending
 * events show dialogs. A start may show the pack's Path once and offer to download pending add-ons
 * when auto download is off. Going back first asks whether to stop running downloads, then
 * schedules a catalog refresh.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AddOnDownloads;
using App.Helpers;
using App.Localization;
using CommunicationsPreferences;
using Dashboards;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
	[Activity(Label = "")]
	public class IAPListViewActivity : CommonListActivity
	{
		const int ProductEntryLayout = 2131427414;

		int LastFirstVisibleItemPosition;
		/// <summary>
		/// Set on the first MessageSent and cleared only through ResetPurchaseNotification, which
		/// the adapter receives. Until then, later events are ignored.
		/// </summary>
		bool _purchaseNotificationShowing;
		/// <summary>
		/// Instance fields that are never reset, so the Path dialog and the download prompt each
		/// show at most once per activity instance, not once per start.
		/// </summary>
		bool _extrasLaunchCompleted;
		bool _offlineDownloadPromptShowing;

		/// <summary>
		/// IAPCategoryListViewActivity sets this to null on each of its starts. Readers copy it to
		/// a local so that a single read is used throughout a method.
		/// </summary>
		internal static ContentPack ViewModel { get;set; }

		protected override void OnStart()
		{
			try
			{
				base.OnStart();

				// Set title if available
				var viewModel = ViewModel;
				if (viewModel != null)
					Title = viewModel.Version;

				// Make sure we don't go back to the details page (clear out details page's model)
				IAPProductDetailsActivity.CurrentProduct = null;

				// Initialize the list
				InitializeList();

				// Bind to events
				AppCore.PurchaseService.ProgressChanged += OnDownloadItemProgressChanged;
				AppCore.PurchaseService.DownloadFailed += OnDownloadItemDataReceived;
				AppCore.PurchaseService.DownloadUpdated += OnDownloadItemDownloaded;

				AppCore.PurchaseService.ProductsRefreshed += OnOfflineDataUpdated;
				AppCore.PurchaseService.MessageSent += OnPurchaseNeedsConsumption;
				AppCore.PurchaseService.Initialized += OnInternetConnectionRequired;
				AppCore.PurchaseService.PendingPurchasesChanged += OnBeginDownload;

				// Restore item position at top of screen
				ListView.Post(RestoreListPosition);

				if (viewModel != null && viewModel.HasPath && !_extrasLaunchCompleted)
				{
					_extrasLaunchCompleted = true;
					DialogHelper.ShowOkDialog(this, viewModel.Path, string.Empty, null);
				}

				// The prompt needs auto download off, no earlier prompt on this instance, a view
				// model, and at least one group that needs downloading.
				if (!AppCore.Clock.GetCurrent().IsAutoDownloadEnabled() && !_offlineDownloadPromptShowing && viewModel != null && viewModel.GroupsById.Values.Any(x => NeedsDownload(x)))
				{
					_offlineDownloadPromptShowing = true;

					DialogHelper.ShowYesNoDialog(this, Strings.AddOnsNeedDownloadedMessageText, Strings.DownloadAddOnsTitleText, DownloadPendingAddOns, null);
				}
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		/// <summary>
		/// A group needs download when its product is pending install and none of its downloads is
		/// Downloading or in the default state; a null list counts as idle. For example, an empty
		/// list gives true if the product is pending install, and a list holding one Downloading
		/// entry gives false.
		/// </summary>
		bool NeedsDownload(DownloadGroup l)
		{
			return (l.Downloads == null || l.Downloads.All(x => x.State != DownloadState.Downloading && x.State != default(DownloadState))) && l.Product.IsPendingInstall;
		}

		void DownloadPendingAddOns()
		{
			var viewModel = ViewModel;
			if (viewModel != null)
			{
				var downloadables = viewModel.GroupsById.Values.Where(x => NeedsDownload(x)).ToList();

				// If any downloadable is a subscription, only the first downloadable in the list
				// is started, whichever it is; otherwise each one is started in turn.
				if (downloadables.Any(x => x.Product.IsSubscription))
					AppCore.PurchaseService.StartProductDownload(downloadables[0].Product.ProductIdentifier);
				else
				{
					foreach (var item in downloadables)
						AppCore.PurchaseService.StartProductDownload(item.Product.ProductIdentifier);
				}
			}
		}

		protected override void OnStop()
		{
			try
			{
				base.OnStop();

				// Unbind from events
				AppCore.PurchaseService.ProgressChanged -= OnDownloadItemProgressChanged;
				AppCore.PurchaseService.DownloadFailed -= OnDownloadItemDataReceived;
				AppCore.PurchaseService.DownloadUpdated -= OnDownloadItemDownloaded;

				AppCore.PurchaseService.ProductsRefreshed -= OnOfflineDataUpdated;
				AppCore.PurchaseService.MessageSent -= OnPurchaseNeedsConsumption;
				AppCore.PurchaseService.Initialized -= OnInternetConnectionRequired;
				AppCore.PurchaseService.PendingPurchasesChanged -= OnBeginDownload;

				// Save item at top of screen
				LastFirstVisibleItemPosition = ListView.FirstVisiblePosition;
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		public override void OnBackPressed()
		{
			try
			{
				// With any download running, back waits for the yes or no answer; otherwise it
				// schedules the refresh and leaves at once.
				var viewModel = ViewModel;

				// Prompt to cancel all downloads first
				if (viewModel != null && viewModel.GroupsById.Values.Any(x => x.Downloads != null && x.Downloads.Any(y => y.State == DownloadState.Downloading)))
					DialogHelper.ShowYesNoDialog(this, Strings.ContinueAndCancelDownloadQuestionText, Strings.DownloadDownloadsInProgressText, (sender, e) =>
					{
						// Only the positive button stops the downloads and leaves; any other
						// button keeps the screen and its downloads.
						if (e.Which == (int)DialogButtonType.Positive)
						{
							// Cancel all downloads
							AppCore.PurchaseService.StopDownloads(viewModel.Groups);

							ProductCatalog.ScheduleRefresh();

							base.OnBackPressed();
						}
					});
				else
				{
					ProductCatalog.ScheduleRefresh();

					base.OnBackPressed();
				}
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		void InitializeList()
		{
			var viewModel = ViewModel;
			// ResetPurchaseNotification lets the adapter re-enable the verify-purchases dialog,
			// and RestorePurchases is handed over for the adapter to call.
			if (viewModel != null)
				ListAdapter = new ProductListAdapter(this, ProductEntryLayout, viewModel, ResetPurchaseNotification, AppCore.PurchaseService.RestorePurchases);
		}

		void ResetPurchaseNotification()
		{
			_purchaseNotificationShowing = false;
		}

		void OnInternetConnectionRequired(object sender, EventArgs args)
		{
			try
			{
				DialogHelper.ShowOkDialog(this, Strings.InternetConnectionRequiredText, Strings.InternetRequiredTitleText, null);
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		/// <summary>
		/// The three download handlers ignore their args and redraw every row. A missing adapter,
		/// or one of another type, is skipped.
		/// </summary>
		void OnDownloadItemProgressChanged(object sender, ItemIdEventArgs args)
		{
			try
			{
				var adapter = ListAdapter as ProductListAdapter;
				if (adapter != null)
					adapter.NotifyDataSetChanged();
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		void OnDownloadItemDataReceived(object sender, DownloadResultEventArgs args)
		{
			try
			{
				var adapter = ListAdapter as ProductListAdapter;
				if (adapter != null)
					adapter.NotifyDataSetChanged();
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		void OnDownloadItemDownloaded(object sender, DownloadEventArgs args)
		{
			try
			{
				var adapter = ListAdapter as ProductListAdapter;
				if (adapter != null)
					adapter.NotifyDataSetChanged();
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		void OnOfflineDataUpdated(object sender, FlagEventArgs args)
		{
			// Unlike the download handlers, this one posts the redraw to the UI thread before
			// touching the adapter.
			ThreadHelper.PostToUiThreadGuarded(() => 
			{
				var adapter = ListAdapter as ProductListAdapter;
				if (adapter != null)
					adapter.NotifyDataSetChanged();
			});
		}

		void OnPurchaseNeedsConsumption(object sender, ProductIdentifiersEventArgs args)
		{
			// The flag is set on the calling thread before posting, so events that arrive before
			// the post runs are dropped too.
			if (!_purchaseNotificationShowing)
			{
				_purchaseNotificationShowing = true;

				ThreadHelper.PostToUiThreadGuarded(() =>
				{
					// Each identifier is shown as the product's display name when the product is
					// found, otherwise as the raw identifier.
					var purchasesNeedingConsumptionFailedToVerifyProductIds = args.Identifiers.Select(x =>
					{
						var product = AppCore.PurchaseService.FindProductItem(x);
						return product == null ? x : product.DisplayName;
					}).ToList();
					var message = string.Empty;
					// One name is used as is, and two go into a two-slot format. Three or more
					// have all but the last joined with one separator, and the last is appended
					// through a final format. For example, A, B and C give A and B joined, then C
					// added. An empty list shows no dialog.
					if (purchasesNeedingConsumptionFailedToVerifyProductIds.Count > 0)
					{
						if (purchasesNeedingConsumptionFailedToVerifyProductIds.Count == 1) message = purchasesNeedingConsumptionFailedToVerifyProductIds[0];
						else if (purchasesNeedingConsumptionFailedToVerifyProductIds.Count == 2) message = string.Format(StringTable.ReadTextBlock043(), purchasesNeedingConsumptionFailedToVerifyProductIds[0], purchasesNeedingConsumptionFailedToVerifyProductIds[1]);
						else
						{
							message = string.Join(StringTable.ReadTextBlock044(), purchasesNeedingConsumptionFailedToVerifyProductIds.Take(purchasesNeedingConsumptionFailedToVerifyProductIds.Count - 1));
							message += string.Format(StringTable.ReadTextBlock045(), purchasesNeedingConsumptionFailedToVerifyProductIds[purchasesNeedingConsumptionFailedToVerifyProductIds.Count - 1]);
						}

						DialogHelper.ShowOkDialog(this, string.Format(Strings.ProblemVerifyingPurchasesTryAgainLaterFormatString, message), Strings.ProblemVerifyingPurchasesText, null);
					}
				});
			}
		}

		void OnBeginDownload(object sender, PendingIdentifiersEventArgs args)
		{
			try
			{
				// The service shows the message for the pending identifiers, with this activity as
				// the context.
				AppCore.PurchaseService.ShowPendingPurchaseMessage(this, args.Identifiers);
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		void RestoreListPosition()
		{
			ListView.SetSelection(LastFirstVisibleItemPosition);
		}
	}
}
