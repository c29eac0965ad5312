/*
 * Shows the list of purchasable extras grouped by category. Each start opens a wait dialog unless
 * the purchase service is already loaded, clears the product list's shared view model, subscribes
 * to the service's PurchasesUpdated and Initialized events, and then asks the service to load.
 * When PurchasesUpdated reports changed, non-empty groups and no adapter is set yet, the groups
 * are built into view models on a pool thread and bound on the UI thread, and then the wait dialog
 * closes. OnStop removes both handlers and saves the scroll position that OnStart restores.
 */
using System;
using System.Collections.Generic;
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
	[Activity(Label = "Purchase Extras")]
	public class IAPCategoryListViewActivity : CommonListActivity
	{
		const int CategoryEntryLayout = 2131427410;
		const int PleaseWaitLayout = 2131427357;
		const int PleaseWaitTextId = 2131230729;

		/// <summary>
		/// The wait dialog, non-null only while it is shown. Clearing it before dismissing means a
		/// second dismiss request finds null and does nothing.
		/// </summary>
		AlertDialog _pleaseWaitForExtrasToLoadMessage;
		/// <summary>
		/// The first visible row, saved in OnStop and reapplied by RestoreListPosition. It starts
		/// at 0, so the first start scrolls to the top.
		/// </summary>
		int LastFirstVisibleItemPosition;

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		protected override void OnStart()
		{
			try
			{
				base.OnStart();

				Title = Strings.PurchaseExtrasText;

				ShowLoadingMessage();

				// IAPListViewActivity skips its title and adapter while this is null.
				IAPListViewActivity.ViewModel = null;

				// The handlers are attached before Load so they are in place when Load raises the
				// events. OnStop removes the same pair, so each start and stop cycle leaves one
				// subscription.
				AppCore.PurchaseService.PurchasesUpdated += OnOfflineDataLoadCompleted;
				AppCore.PurchaseService.Initialized += OnInternetConnectionRequired;

				AppCore.PurchaseService.Load(null);

				// Posted so that the selection runs after the list has been laid out.
				ListView.Post(RestoreListPosition);

				TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleEngine);
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		protected override void OnStop()
		{
			try
			{
				base.OnStop();

				AppCore.PurchaseService.PurchasesUpdated -= OnOfflineDataLoadCompleted;
				AppCore.PurchaseService.Initialized -= OnInternetConnectionRequired;

				// Save item at top of screen
				LastFirstVisibleItemPosition = ListView.FirstVisiblePosition;
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}

		/// <summary>
		/// The dialog's only button is labelled Cancel, and its handler closes the whole screen,
		/// not just the dialog.
		/// </summary>
		void ShowLoadingMessage()
		{
			if (!AppCore.PurchaseService.IsLoaded)
			{
				var alertDialogBuilder = new AlertDialog.Builder(this);

				var viewInflater = (LayoutInflater)GetSystemService(StringTable.DecodeText013());
				var view = viewInflater.Inflate(PleaseWaitLayout, null);

				var textView = view.FindViewById<TextView>(PleaseWaitTextId);
				textView.SetText(Strings.PleaseWaitWhileExtrasLoadText, TextView.BufferType.Normal);

				alertDialogBuilder.SetView(view);

				alertDialogBuilder.SetTitle(Strings.LoadingExtrasTitleText);
				alertDialogBuilder.SetPositiveButton(Strings.CancelText, OnPleaseWaitForExtrasToLoadMessageCancel);

				_pleaseWaitForExtrasToLoadMessage = alertDialogBuilder.Show();
				_pleaseWaitForExtrasToLoadMessage.Window.SetFlags(Android.Views.WindowManagerFlags.Fullscreen, Android.Views.WindowManagerFlags.Fullscreen);
			}
		}

		/// <summary>
		/// The field is cleared before Dismiss, so a repeated call from the finally block or the
		/// worker's error path is harmless.
		/// </summary>
		void DismissLoadingMessage()
		{
			var dialog = _pleaseWaitForExtrasToLoadMessage;
			_pleaseWaitForExtrasToLoadMessage = null;
			dialog?.Dismiss();
			dialog?.Dispose();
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

		void OnOfflineDataLoadCompleted(object sender, PurchasesUpdatedEventArgs args)
		{
			try
			{
				// When Changed is false, the dialog closes and the could-not-be-loaded message is
				// shown instead.
				if (args.Changed)
				{
					List<ProductGroup> productCategories = args.Purchases;
					// Only the first non-empty result builds an adapter. A later update, with an
					// adapter already set, falls to the else branch and only closes the dialog. A
					// null or empty result also shows the no-add-ons message.
					if (ListAdapter == null && productCategories != null && productCategories.Count > 0)
					{
						// BuildDownloadGroups runs off the UI thread. The adapter is set back on
						// the UI thread, and the finally closes the dialog even if the adapter
						// constructor throws.
						ThreadHelper.QueueOnPool(() =>
						{
							try
							{
								var productCategoryViewModels = AppCore.PurchaseService.BuildDownloadGroups(productCategories);
								ThreadHelper.PostToUiThreadGuarded(() =>
								{
									try
									{
										ListAdapter = new CategoryListAdapter(this, CategoryEntryLayout, productCategoryViewModels);
									}
									finally
									{
										DismissLoadingMessage();
									}
								});
							}
							catch (System.Exception exception)
							{
								AppCore.ErrorReporter.LogException(exception);
								// On a build failure the dialog is still closed from the UI
								// thread; otherwise it would stay up with no list behind it.
								ThreadHelper.PostToUiThreadGuarded(DismissLoadingMessage);
							}
						});
					}
					else
					{
						DismissLoadingMessage();

						if (productCategories == null || productCategories.Count == 0)
							DialogHelper.ShowOkDialog(this, Strings.NoAddOnsLoadedCheckInternetText, Strings.InternetRequiredTitleText, null);
					}
				}
				else
				{
					DismissLoadingMessage();

					DialogHelper.ShowOkDialog(this, Strings.ExtrasCouldNotBeLoadedText, Strings.UnableToLoadExtrasText, null);
				}
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);

				// Swallows a failing dismiss so that it does not escape the event handler.
				try 
				{
					DismissLoadingMessage();
				}
				catch { }
			}
		}

		void RestoreListPosition()
		{
			ListView.SetSelection(LastFirstVisibleItemPosition);
		}

		/// <summary>
		/// The field is dropped first so a later DismissLoadingMessage does nothing. A dispose
		/// failure is ignored so that Finish still runs and leaves the screen.
		/// </summary>
		void OnPleaseWaitForExtrasToLoadMessageCancel(object sender, DialogClickEventArgs args)
		{
			try
			{
				_pleaseWaitForExtrasToLoadMessage = null;
				((AlertDialog)sender).Dispose();
			}
			catch { }

			try
			{
				Finish();
			}
			catch (Exception exception)
			{
				AppCore.ErrorReporter.LogException(exception);
			}
		}
	}
}
