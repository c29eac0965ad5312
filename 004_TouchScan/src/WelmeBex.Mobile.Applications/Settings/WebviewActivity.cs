/*
 * Shows either a web address or an HTML string in a WebView, configured entirely from extras on
 * the Intent that started it. OnCreate reads a title resource id, a URL, HTML text and a
 * wide-viewport flag, sets the title, applies the viewport settings, then loads the URL if one is
 * given and the HTML otherwise.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Dashboards;
using G = App.Localization.StringTable;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Android.App.Activity(Label = "WebviewActivity")]
    public class WebviewActivity : CommonActivity
    {
        /// <summary>
        /// Callers must put their extras under these same keys for OnCreate to find them.
        /// </summary>
        internal static readonly string TitleExtraKey = (string)G.ReadTextBlock141();
        internal static readonly string UrlExtraKey = (string)G.ReadTextBlock142();
        internal static readonly string WideViewExtraKey = (string)G.ReadTextBlock143();
        internal static readonly string HtmlExtraKey = (string)G.ReadTextBlock144();


        /// <summary>
        /// Default for the title extra: when the caller passes no title, GetIntExtra returns -1 and
        /// the title is set to an empty string.
        /// </summary>
        private const int NoResourceId = -1;

        private bool useWidePortView;

        /// <summary>
        /// Handles customizing this activity when it is created
        /// </summary>
        /// <param name="bundle">The bundle that contains the previously saved state of this activity.</param>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);


            int resourceID = Intent.GetIntExtra(TitleExtraKey, NoResourceId);
            string webAddress = Intent.GetStringExtra(UrlExtraKey);
            string htmlContent = Intent.GetStringExtra(HtmlExtraKey);
            useWidePortView = Intent.GetBooleanExtra(WideViewExtraKey, false);

            SetContentView(2131427408);
            if (resourceID != NoResourceId)
                SetTitle(resourceID);
            else
                Title = string.Empty;

            Android.Webkit.WebView webview = FindViewById<Android.Webkit.WebView>(2131230835);
            webview.Settings.SetLayoutAlgorithm(Android.Webkit.WebSettings.LayoutAlgorithm.Normal);
            // When the flag is true, the page is laid out to a wide viewport and zoomed out so
            // that its full width fits the screen.
            if (useWidePortView)
            {
                webview.Settings.UseWideViewPort = true;
                webview.Settings.LoadWithOverviewMode = true;
            }

            //load either the web address or the html content
            if (!string.IsNullOrEmpty(webAddress))
            {
                // A non-empty URL takes precedence over the HTML, and the return skips loading the
                // HTML.
                webview.LoadUrl(webAddress);
                return;
            }

            // Reached only when the URL is null or empty; the base URL is null.
            webview.LoadDataWithBaseURL(null, htmlContent, (string)G.ReadTextBlock050(), (string)G.ReadTextBlock145(), null);
        }
    }
}
