using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AddOnDownloads;
using Android.Host;
using Android.Views;
using Android.Widget;
using App.Helpers;
using ContentServerStub;
using Plugin.InAppBilling;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Settings;
using Xunit;

namespace TouchScan.Tests
{
    /// <summary>
    /// Purchase extras on the stand-in phone: the billing stand-in lists the products and has nothing bought unless a test
    /// marks it; the content server stand-in holds the packages of two add-ons and verifies only what a test ordered.
    /// </summary>
    public class PurchasesTests
    {
        private static readonly Lazy<ContentServer> content = new Lazy<ContentServer>(() =>
        {
            string folder = Path.Combine(Path.GetTempPath(), "touchscan-content-" + Guid.NewGuid().ToString("N"));
            foreach (string feature in new[] { "ford.2015", "mazda.2014" })
            {
                Directory.CreateDirectory(Path.Combine(folder, feature));
                File.WriteAllText(Path.Combine(folder, feature, "manifest.json"), "{\"version\": \"1.0\"}");
                File.WriteAllText(Path.Combine(folder, feature, feature), feature);
            }
            var server = new ContentServer(folder);
            server.Start();
            return server;
        });

        /// <summary>Settings > Purchase extras > the category named <paramref name="category"/>: its product list; runs <paramref name="test"/> on it.</summary>
        private static void OnProductList(string category, Action<IAPListViewActivity> test)
        {
            TestApp.Start();
            AppCore.Preferences.ConnectionPreferences.ContentServerAddress = content.Value.Address;
            int shown = Phone.Activities.Count;
            try
            {
                TestApp.Show<SettingsActivity>();
                Phone.Layout();
                Assert.True(Phone.Tap(Phone.FindView("Purchase extras")));
                Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity is IAPCategoryListViewActivity c && c.ListAdapter != null), "no add-on categories");
                Phone.Layout();
                Assert.True(Phone.Tap(Phone.FindView(category)));
                Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity is IAPListViewActivity), "no product list");
                test((IAPListViewActivity)Phone.CurrentActivity);
            }
            finally
            {
                while (Phone.Activities.Count > shown)
                {
                    Phone.CurrentActivity.Finish();
                    Phone.PumpFor(50);
                }
            }
        }

        /// <summary>The list scrolled to the product's row; the row as shown.</summary>
        private static View ShowRow(IAPListViewActivity list, string productId)
        {
            int position = IAPListViewActivity.ViewModel.Groups.FindIndex(g => g.Product.ProductIdentifier == productId);
            list.ListView.SetSelection(position);
            Phone.Layout();
            return list.ListView.GetChildAt(position - list.ListView.FirstVisiblePosition);
        }

        private static bool Shows(View row, int id) => row.FindViewById<View>(id).Visibility == ViewStates.Visible;

        [Fact]
        public void TheProductListOfAMakeShowsItsProductsNotOwned() => OnProductList("Honda, Acura", list =>
        {
            List<DownloadGroup> products = IAPListViewActivity.ViewModel.Groups;
            List<View> rows = Enumerable.Range(0, list.ListAdapter.Count).Select(i => list.ListAdapter.GetView(i, null, list.ListView)).ToList();

            Assert.Equal(17, rows.Count);   // all model years 2006-2021, then each year
            Assert.Equal("Honda Enhanced Diagnostics (2006-2021)", rows[0].FindViewById<TextView>(Resource.Id.IAPProductRow_TitleText).Text);
            Assert.All(rows, row => Assert.True(Shows(row, Resource.Id.IAPProductRow_PriceText) && !Shows(row, Resource.Id.IAPProductRow_ActionButton)));
            Assert.All(products, product => Assert.False(product.Product.IsOwned));
        });

        [Fact]
        public void BuyingAProductEndsCancelledAndItStaysNotOwned() => OnProductList("Mazda", list =>
        {
            const string productId = "enhanced.mazda.2014";
            var ended = new List<string>();
            EventHandler<DownloadResultEventArgs> purchaseEnded = (sender, e) => ended.Add(e.Identifier);
            Phone.Tap(ShowRow(list, productId));
            Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity is IAPProductDetailsActivity), "no product details");
            AppCore.PurchaseService.DownloadFailed += purchaseEnded;
            try
            {
                Phone.Layout();
                Button buy = (Button)Phone.FindView("IAPProductDetails_BuyButton");
                string price = buy.Text;
                Phone.Tap(buy);
                Assert.Equal("Buy", buy.Text);
                Phone.Tap(buy);

                Assert.True(TestApp.PumpUntil(() => ended.Contains(productId)), "the purchase did not end");
                Assert.True(TestApp.PumpUntil(() => buy.Text == price && buy.Enabled), "the product is not offered again");
                Assert.Empty(Phone.Dialogs);
                Assert.False(AppCore.PurchaseService.IsOwned(productId));
            }
            finally
            {
                AppCore.PurchaseService.DownloadFailed -= purchaseEnded;
            }
        });

        [Fact]
        public void AProductMarkedBoughtShowsOwnedAndItsDownloadStarts()
        {
            const string productId = "enhanced.ford.2015";
            TestApp.Start();
            AppCore.Preferences.ConnectionPreferences.ContentServerAddress = content.Value.Address;
            CrossInAppBilling.MarkBought(productId);
            content.Value.AddOrder(productId);
            AppCore.PurchaseService.RestorePurchases();
            Assert.True(TestApp.PumpUntil(() => AppCore.PurchaseService.IsOwned(productId)), "the purchase was not restored");

            OnProductList("Ford, Lincoln, Mercury", list =>
            {
                var started = new List<string>();
                EventHandler<DownloadEventArgs> downloadStarted = (sender, e) => started.AddRange(e.Download.ProductIdentifiers);
                AppCore.PurchaseService.DownloadStarted += downloadStarted;
                try
                {
                    View row = ShowRow(list, productId);
                    Assert.False(Shows(row, Resource.Id.IAPProductRow_PriceText));
                    Assert.True(Shows(row, Resource.Id.IAPProductRow_ActionButton));
                    Assert.NotNull(Phone.FindView("Some of your add-ons need to be downloaded. Download them now?"));

                    Phone.Tap(Phone.FindView("Yes"));

                    Assert.Contains(productId, started);
                    Assert.True(TestApp.PumpUntil(() => Shows(ShowRow(list, productId), Resource.Id.IAPProductRow_DownloadStatusText)), "the row shows no download");
                }
                finally
                {
                    AppCore.PurchaseService.DownloadStarted -= downloadStarted;
                }
            });
        }
    }
}
