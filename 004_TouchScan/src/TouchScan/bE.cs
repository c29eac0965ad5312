using Android.App;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Linq;
using Plugin.InAppBilling;
using Google.Android.Vending.Licensing;
using App.Localization;
using Android.Content.Res;
using Android.Net.Wifi;

namespace App.Helpers {
    abstract partial class RefreshableItem {

        private      object   syncRoot = new object();
        private readonly int  refreshIntervalMinutes = 30;
        private      DateTime lastRefresh = DateTime.Now.AddDays(-1);
        private static       HashSet<RefreshableItem>                                                                               items = new HashSet<RefreshableItem>();

        internal abstract bool                                              IsEnabled      { get; }
        protected abstract bool                                             CanRefresh     { get; }

        internal enum ResourceKind {
            Primary,
            Secondary,
            Tertiary,
            Quaternary
        }

        internal        abstract string                               ResolveValue(string key, RefreshableItem.ResourceKind kind, string argument = null, string extra = null);
        protected       static void                                   Register(RefreshableItem item)         { lock (items) { items.Add(item); } }
        internal        static List<RefreshableItem>                  Instances => items.Where(item => item.IsEnabled)                .ToList();
        internal        abstract List<Record>                         LoadItems(RefreshableItem.ResourceKind kind, string argument = null, string extra = null);
        internal        abstract string                               Tag { get; }
        internal        abstract string                               Format(string value, string argument = null);
        protected       void                                          Subscribe()                            { AppCore.EventSource.__n453a7f04c012f22552ca9f10(OnConfigurationChanged); AppCore.EventSource.__n012144613da3314e10aa9eb1(OnConfigurationChanged); }
        protected       static string                                 GetResourceName(RefreshableItem.ResourceKind kind) { string name = null;
            switch (kind) {
                case RefreshableItem.ResourceKind.Primary:     name = StringTable.DecodeText161(); break;
                case RefreshableItem.ResourceKind.Secondary:   name = StringTable.DecodeText162(); break;
                case RefreshableItem.ResourceKind.Tertiary:    name = StringTable.DecodeText163(); break;
                case RefreshableItem.ResourceKind.Quaternary:  name = StringTable.DecodeText164(); break;
                default: throw new ArgumentException(StringTable.DecodeText165());
            }
            return name;
        }

        protected       void                                          Store(__nab897fbdedfa502b2d839b6a.__n83891d7fe85c33e52c8b4e58 source, string value) {
            if (!source.__na2a0987f4e82310915f80058().HasFlag(cZB)) { source.__n282b4cd81499cbb8a6f64f2b(cZB); }
            string vehicle = Sensors.Vehicle.__n6140d50b544f4157f769104b(source.__nc40959a8fcf87f2fc3d37116());
            ResolveValue(value, RefreshableItem.ResourceKind.Primary, vehicle);
            source.__na6e864d93bb6a268ea94125e(cZc, cZB);
        }

        internal void Refresh() {
            if (IsEnabled && CanRefresh && __nab897fbdedfa502b2d839b6a.__n83891d7fe85c33e52c8b4e58.__n9973a6a6cd5abc8a268f577d() && IsRefreshDue()) {
                ThreadHelper.RunInBackground(BBA);
            }

            bool IsRefreshDue()                       { return (DateTime.Now - lastRefresh).TotalMinutes > refreshIntervalMinutes; }
        }
        private void OnConfigurationChanged(object sender, ConfigurationModel.__n8f11b05da785e43e713d0377 e) {
            try {
                if (IsEnabled && CanRefresh && e.__n7199f114eb4345de0e863967() != null) {
                    ThreadHelper.RunInBackground(() => {
                        Store(e.__n7199f114eb4345de0e863967(), e.__n153e028fb016838308f73fe9());
                    });
                }
            }
            catch (Exception ex) { AppCore.ErrorReporter.__n42dd5ec2e9d65c7d4827d498(ex); }
        }

    }

    class Record {
        private string name, description;

        internal string Name { get { return name; } set { name = value;} }
        internal string Description { get { return description; } set { description = value;} }
    }

}
