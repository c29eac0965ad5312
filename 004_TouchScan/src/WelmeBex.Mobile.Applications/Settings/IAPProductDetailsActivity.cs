/*
 * Shows one add-on product, the static CurrentProduct, with a heading, a description and a single
 * button. The button's text, background, text colour and enabled flag depend on a PurchaseState.
 * SetProductState derives that state from the product's download entitlements and flags, and
 * HandleStateChange maps each state to a DisplayState call. Button clicks either advance the state
 * locally or ask AppCore.PurchaseService to purchase, download or restore. Between OnStart and
 * OnStop the activity listens to the service's events, and most handlers act only when the event
 * names the current product's identifier, then recompute or override the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AddOnDownloads;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using App.Helpers;
using Dashboards;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
    /// <summary>
    /// Orientation and screen-size changes do not recreate the activity, so productState and
    /// initiatedPurchase survive rotation.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class IAPProductDetailsActivity : CommonActivity
    {
        /// <summary>
        /// SetProductState only ever yields Downloading, Download, Update, Verify, Purchased or
        /// Available. Buying, AwaitingPurchase, Verifying and Pending are set only by button clicks
        /// or events, and the next DisplayCurrentState replaces them with a derived state.
        /// </summary>
        private enum PurchaseState
        {
            Available,
            Buying,
            AwaitingPurchase,
            Download,
            Update,
            Downloading,
            Verifying,
            Verify,
            Purchased,
            Pending
        }

        /// <summary>
        /// Static, so it must be assigned before this activity starts, and every instance shares
        /// it. When it is null, no texts are set, SetProductState leaves the field at its default
        /// of Available, and ShowAvailable draws nothing.
        /// </summary>
        internal static DownloadGroup CurrentProduct { get; set; }

        private TextView _txtHeading;
        private Button _btnPurchaseDownload;
        private TextView _txtMessageText;
        private PurchaseState productState;
        /// <summary>
        /// Set to true when the service reports progress for this product, and cleared on OnStart
        /// and on a pending-purchase event. While it is true, SetProductState starts the download
        /// by itself once the product is purchased.
        /// </summary>
        private bool initiatedPurchase;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // SetContentView must come before SetupControls, because the FindViewById calls
                // need the layout. SetProductState must run before HandleStateChange so that the
                // first drawing uses the derived state.
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.IAPProductDetails);
                SetProductState();
                SetupControls();
                SetupTexts();
                HandleStateChange();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStart()
        {
            try
            {
                base.OnStart();
                // Reactions by event: DownloadStarted closes the screen; DownloadUpdated redraws
                // the state; MessageReceived shows Verifying; MessageSent shows a verification
                // problem; ProductsRefreshed redraws; ProgressChanged marks a purchase as started;
                // DownloadFailed redraws and may show a dialog; Initialized asks for an internet
                // connection; PendingPurchasesChanged shows Pending.
                AppCore.PurchaseService.DownloadStarted += this.InAppBillingService_ProductsPurchased;
                AppCore.PurchaseService.DownloadUpdated += this.InAppBillingService_DidReceiveProductsInformation;
                AppCore.PurchaseService.MessageReceived += this.InAppBillingService_ProductsRestored;
                AppCore.PurchaseService.MessageSent += this.InAppBillingService_VerificationFailed;
                AppCore.PurchaseService.ProductsRefreshed += this.InAppBillingService_DownloadAvailabilityChanged;
                AppCore.PurchaseService.ProgressChanged += this.InAppBillingService_ProductPurchased;
                AppCore.PurchaseService.DownloadFailed += this.InAppBillingService_DownloadStateUpdated;
                AppCore.PurchaseService.Initialized += this.InAppBillingService_InternetConnectionRequired;
                AppCore.PurchaseService.PendingPurchasesChanged += this.InAppBillingService_PendingPurchasesChanged;

                initiatedPurchase = false;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                base.OnStop();
                // Each handler added in OnStart is removed here. Until a handler is removed, its
                // delegate keeps this activity referenced from the service and lets it react while
                // stopped.
                AppCore.PurchaseService.DownloadStarted -= this.InAppBillingService_ProductsPurchased;
                AppCore.PurchaseService.DownloadUpdated -= this.InAppBillingService_DidReceiveProductsInformation;
                AppCore.PurchaseService.MessageReceived -= this.InAppBillingService_ProductsRestored;
                AppCore.PurchaseService.MessageSent -= this.InAppBillingService_VerificationFailed;
                AppCore.PurchaseService.ProductsRefreshed -= this.InAppBillingService_DownloadAvailabilityChanged;
                AppCore.PurchaseService.ProgressChanged -= this.InAppBillingService_ProductPurchased;
                AppCore.PurchaseService.DownloadFailed -= this.InAppBillingService_DownloadStateUpdated;
                AppCore.PurchaseService.Initialized -= this.InAppBillingService_InternetConnectionRequired;
                AppCore.PurchaseService.PendingPurchasesChanged -= this.InAppBillingService_PendingPurchasesChanged;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void SetupControls()
        {
            _txtHeading = FindViewById<TextView>(Resource.Id.IAPProductDetails_TitleText);
            _btnPurchaseDownload = FindViewById<Button>(Resource.Id.IAPProductDetails_BuyButton);
            _txtMessageText = FindViewById<TextView>(Resource.Id.IAPProductDetails_Description);
            _btnPurchaseDownload.Click += this.ProcessButtonClick;
        }

        private void SetupTexts()
        {
            DownloadGroup product = CurrentProduct;
            if (product != null)
            {
                _txtHeading.Text = product.Product.DisplayName;
                // HandleStateChange then replaces this price text with the label for the current
                // state.
                _btnPurchaseDownload.Text = product.Product.Price;
                _txtMessageText.Text = AddOnStore.BuildDownloadMessage(product);
            }
        }

        private void HandleStateChange()
        {
            switch (productState)
            {
                case PurchaseState.Available:
                    ShowAvailable();
                    break;
                case PurchaseState.Buying:
                    ShowBuying();
                    break;
                case PurchaseState.AwaitingPurchase:
                    ShowAwaitingPurchase();
                    break;
                case PurchaseState.Download:
                    ShowDownload();
                    break;
                case PurchaseState.Downloading:
                    ShowDownloading();
                    break;
                case PurchaseState.Verifying:
                    ShowVerifying();
                    break;
                case PurchaseState.Verify:
                    ShowVerify();
                    break;
                case PurchaseState.Purchased:
                    ShowPurchased();
                    break;
                case PurchaseState.Pending:
                    ShowPending();
                    break;
                case PurchaseState.Update:
                    ShowUpdate();
                    break;
                default:
                    break;
            }
        }

        private void UpdateViewControlsForCurrentState(string productIdentifier)
        {
            DownloadGroup product = CurrentProduct;

            if (product != null && productIdentifier == product.Product.ProductIdentifier)
            {
                DisplayCurrentState();
            }
        }

        private void DisplayCurrentState()
        {
            SetProductState();
            HandleStateChange();
        }

        /// <summary>
        /// Buying shows the Buy label with the button still enabled, so the purchase starts only on
        /// a second tap.
        /// </summary>
        private void ShowBuying()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.BuyText,
                Resource.Drawable.touchscan_primary_button,
                new Color(ContextCompat.GetColor(this, Resource.Color.primaryTextColour)),
                true);
        }

        private void ShowAwaitingPurchase()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.BuyText,
                Resource.Drawable.touchscan_primary_button,
                new Color(ContextCompat.GetColor(this, Resource.Color.primaryTextColour)),
                false);
        }

        private void ShowAvailable()
        {
            DownloadGroup product = CurrentProduct;
            if (product != null)
            {
                DisplayState(
                    product.Product.Price,
                    Resource.Drawable.touchscan_accent_button,
                    ThemeColors.PrimaryColor,
                    true);
            }
        }

        private void ShowPurchased()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.PurchasedText,
                Resource.Drawable.touchscan_primary_button,
                new Color(ContextCompat.GetColor(this, Resource.Color.primaryTextColour)),
                false);
        }

        private void ShowPending()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.PendingText,
                Resource.Drawable.touchscan_primary_button,
                new Color(ContextCompat.GetColor(this, Resource.Color.primaryTextColour)),
                false);
        }

        private void ShowDownload()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.DownloadText,
                Resource.Drawable.touchscan_accent_button,
                ThemeColors.PrimaryColor,
                true);
        }

        private void ShowDownloading()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.DownloadingText,
                Resource.Drawable.touchscan_accent_button,
                ThemeColors.PrimaryColor,
                false);
        }

        private void ShowVerifying()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.VerifyingText,
                Resource.Drawable.touchscan_primary_button,
                new Color(ContextCompat.GetColor(this, Resource.Color.primaryTextColour)),
                false);
        }
        private void ShowVerify()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.VerifyText,
                Resource.Drawable.touchscan_accent_button,
                ThemeColors.PrimaryColor,
                true);
        }

        private void ShowUpdate()
        {
            DisplayState(
                WelmeBex.Resources.General.Strings.UpdateText,
                Resource.Drawable.touchscan_accent_button,
                ThemeColors.PrimaryColor,
                true);
        }

        /// <summary>
        /// Accent drawables with ThemeColors.PrimaryColor text are used for Available, Download,
        /// Downloading, Verify and Update. The primary drawable with primaryTextColour is used for
        /// the other states. The button is enabled exactly in the states that ProcessButtonClick
        /// acts on.
        /// </summary>
        private void DisplayState(string buttonText, int buttonBackgroundDrawable, Color buttonTextColour, bool enabled)
        {
            _btnPurchaseDownload.Enabled = enabled;
            _btnPurchaseDownload.Text = buttonText;
            _btnPurchaseDownload.Background = ResourcesCompat.GetDrawable(Resources, buttonBackgroundDrawable, null);
            _btnPurchaseDownload.SetTextColor(buttonTextColour);
        }

        /// <summary>
        /// The checks run in priority order, and the first match wins. Any entitlement that is
        /// Downloading gives Downloading. Any entitlement that is NotStarted, Paused or Completed,
        /// or a purchased product, gives Download. After that come IsUpdateReady for Update,
        /// NeedsAttention for Verify and IsInstalled for Purchased; otherwise the state is
        /// Available. For example, a product that is purchased and also update-ready shows
        /// Download, not Update.
        /// </summary>
        private void SetProductState()
        {
            DownloadGroup product = CurrentProduct;

            if (product != null)
            {
                IEnumerable<Entitlement> transactions = product.Downloads;
                if (transactions != null && transactions.Any(t => t.State == DownloadState.Downloading))
                {
                    productState = PurchaseState.Downloading;
                }
                else if ((transactions != null && transactions.Any(t => t.State == DownloadState.NotStarted || t.State == DownloadState.Paused || t.State == DownloadState.Completed)) || product.Product.IsPurchased)
                {
                    productState = PurchaseState.Download;
                    // This is a side effect of deriving the state: it starts the download for a
                    // purchase begun while this screen was listening. It runs every time the state
                    // is derived while both conditions hold.
                    if (initiatedPurchase && product.Product.IsPurchased)
                    {
                        AppCore.PurchaseService.StartProductDownload(product.Product.ProductIdentifier);
                    }
                }
                else if (product.Product.IsUpdateReady)
                {
                    productState = PurchaseState.Update;
                }
                else if (product.Product.NeedsAttention)
                {
                    productState = PurchaseState.Verify;
                }
                else if (product.Product.IsInstalled)
                {
                    productState = PurchaseState.Purchased;
                }
                else
                {
                    productState = PurchaseState.Available;
                }
            }
        }

        private void ProcessButtonClick(object sender, EventArgs e)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                if (product != null)
                {
                    // Available moves to Buying with no service call. Buying moves to
                    // AwaitingPurchase, disables the button, and only then calls
                    // StartPurchaseOrDownload. Download and Update both start the product
                    // download, and Verify restores purchases. The other states are shown with a
                    // disabled button and do nothing here.
                    switch (productState)
                    {
                        case PurchaseState.Available:
                            productState = PurchaseState.Buying;
                            HandleStateChange();
                            break;
                        case PurchaseState.Buying:
                            productState = PurchaseState.AwaitingPurchase;
                            HandleStateChange();
                            AppCore.PurchaseService.StartPurchaseOrDownload(product.Product.ProductIdentifier);
                            break;
                        case PurchaseState.Download:
                        case PurchaseState.Update:
                            AppCore.PurchaseService.StartProductDownload(product.Product.ProductIdentifier);
                            break;
                        case PurchaseState.Verify:
                            AppCore.PurchaseService.RestorePurchases();
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_InternetConnectionRequired(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.ShowOkDialog(
                    this,
                    Strings.InternetConnectionRequiredText,
                    Strings.InternetRequiredTitleText,
                    null
                );
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_DidReceiveProductsInformation(object sender, DownloadEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                if (product != null && eventArgs.Download.ProductIdentifiers.Contains(product.Product.ProductIdentifier))
                {
                    DisplayCurrentState();
                }

            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_ProductsPurchased(object sender, DownloadEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                // When a download event names this product, the details screen closes itself.
                if (product != null && eventArgs.Download.ProductIdentifiers.Contains(product.Product.ProductIdentifier))
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_ProductsRestored(object sender, ProductIdentifiersEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                if (product != null && eventArgs.Identifiers.Contains(product.Product.ProductIdentifier))
                {
                    // The state change is posted to the UI thread. Verifying lasts until another
                    // event calls DisplayCurrentState.
                    ThreadHelper.PostToUiThreadGuarded(VerifyProductWasCorrectlyInstalled);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_VerificationFailed(object sender, ProductIdentifiersEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                if (product != null && eventArgs.Identifiers.Contains(product.Product.ProductIdentifier))
                {
                    ThreadHelper.PostToUiThreadGuarded(ShowVerificationProblem);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_ProductPurchased(object sender, ItemIdEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                // Here the event carries a single ItemId instead of a list. Setting the flag
                // before redrawing lets SetProductState start the download in the same pass if the
                // product already reports IsPurchased.
                if (product != null && product.Product.ProductIdentifier == eventArgs.ItemId)
                {
                    initiatedPurchase = true;
                    DisplayCurrentState();
                }

            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_DownloadStateUpdated(object sender, DownloadResultEventArgs eventArgs)
        {
            try
            {
                // The state is recomputed for every download failure, whatever the product. The
                // dialog appears only when the result failed and Version or Checksum is non-empty;
                // Checksum is passed as the dialog text and Version as its title.
                SetProductState();
                HandleStateChange();

                if (!eventArgs.Succeeded && (!string.IsNullOrEmpty(eventArgs.Version) || !string.IsNullOrEmpty(eventArgs.Checksum)))
                {
                    DialogHelper.ShowOkDialog(this, eventArgs.Checksum, eventArgs.Version, null);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void InAppBillingService_PendingPurchasesChanged(object sender, PendingIdentifiersEventArgs eventArgs)
        {
            try
            {
                DownloadGroup product = CurrentProduct;

                if (product != null && eventArgs.Identifiers.Contains(product.Product.ProductIdentifier))
                {
                    // Pending overrides the derived state until the next recompute, and clearing
                    // the flag stops any automatic download.
                    initiatedPurchase = false;
                    productState = PurchaseState.Pending;
                    HandleStateChange();
                }
                // The pending message is shown with all identifiers from the event, including
                // those of other products.
                AppCore.PurchaseService.ShowPendingPurchaseMessage(this, eventArgs.Identifiers);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void VerifyProductWasCorrectlyInstalled()
        {
            productState = PurchaseState.Verifying;
            HandleStateChange();
        }

        private void ShowVerificationProblem()
        {
            DialogHelper.ShowOkDialog(this, Strings.ProblemVerifyingPurchasePleaseTryAgainLaterMessageText, Strings.ProblemVerifyingPurchasesText, null);
            DisplayCurrentState();
        }

        private void InAppBillingService_DownloadAvailabilityChanged(object sender, FlagEventArgs e)
        {
            // This event carries no product identifier, so the state is always redrawn, posted to
            // the UI thread.
            ThreadHelper.PostToUiThreadGuarded(() => DisplayCurrentState());
        }
    }
}
