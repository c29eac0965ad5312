/*
 * Base for items that process trips flagged for upload through their own ResolveValue, either in
 * periodic batches or as log events arrive. Refresh starts a background batch only when the item
 * is enabled, can refresh, the trip database is open and more than 30 minutes have passed since
 * the last batch; UploadPending then walks the flagged trips under a per-instance lock. Subscribe
 * routes logging-stopped and log-file-closed events to OnConfigurationChanged, which stores a
 * single trip at once. Store marks the trip pending, resolves its log path against the vehicle
 * directory name, then updates its flags with Uploaded and UploadPending.
 */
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
        /// <summary>
        /// Starts one day in the past so the first Refresh call is already due, since 24 hours
        /// exceeds the 30-minute interval.
        /// </summary>
        private      DateTime lastRefresh = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Shared by all subclasses; Register locks it while adding, and the set ignores a second
        /// registration of the same instance.
        /// </summary>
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
        /// <summary>
        /// Builds a new list of the enabled instances at call time, so a later change to IsEnabled
        /// is not reflected in a list already returned.
        /// </summary>
        internal        static List<RefreshableItem>                  Instances => items.Where(item => item.IsEnabled)                .ToList();
        internal        abstract List<Record>                         LoadItems(RefreshableItem.ResourceKind kind, string argument = null, string extra = null);
        internal        abstract string                               Name { get; }
        protected       abstract AccessLevel                          PrimaryAccess { get; }
        protected       abstract AccessLevel                          SecondaryAccess { get; }
        internal        abstract string                               Format(string value, string argument = null);
        protected       void                                          Subscribe()                            { AppCore.EventSource.AddLoggingStoppedHandler(OnConfigurationChanged); AppCore.EventSource.AddLogFileClosedHandler(OnConfigurationChanged); }
        /// <summary>
        /// Maps each ResourceKind to its name; a value outside the four members, possible through a
        /// cast, throws ArgumentException.
        /// </summary>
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

        /// <summary>
        /// The pending flag is set first, so if ResolveValue throws the trip stays pending and the
        /// next batch picks it up again.
        /// </summary>
        protected       void                                          Store(Trips.Trip source, string value) {
            if (!source.GetFlags().HasFlag(Trips.TripFlags.UploadPending)) { source.SetFlag(Trips.TripFlags.UploadPending); }
            string vehicle = Sensors.Vehicle.GetDirectoryName(source.GetVehicleId());
            // Both callers pass a log file path as value; it goes in as the key, with the vehicle
            // directory name as the argument.
            ResolveValue(value, RefreshableItem.ResourceKind.Primary, vehicle);
            // Same call shape that UploadPending uses with None to drop a trip whose log file is
            // gone.
            source.UpdateFlags(Trips.TripFlags.Uploaded, Trips.TripFlags.UploadPending);
        }

        internal void Refresh() {
            if (IsEnabled && CanRefresh && Trips.Trip.IsDatabaseOpen() && IsRefreshDue()) {
                ThreadHelper.RunInBackground(UploadPending);
            }

            // Example: with the last batch at 10:00, a call at 10:31 gives 31 minutes, which
            // exceeds 30, so a batch starts; at exactly 10:30 it does not.
            bool IsRefreshDue()                       { return (DateTime.Now - lastRefresh).TotalMinutes > refreshIntervalMinutes; }
        }

        private void UploadPending() {
            lock (syncRoot) {
                // Stamped as the batch begins, so Refresh calls during a long batch see it as not
                // due; a batch already queued waits on the lock.
                lastRefresh = DateTime.Now;
                foreach (Trips.Trip trip in Trips.Trip.FindFlagged(Trips.TripFlags.UploadPending)) {
                    string path = trip.GetLogFilePath();
                    // A trip with an empty or vanished log path can never be stored, so its
                    // pending flag is cleared to keep it out of later batches.
                    if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path)) {
                        trip.UpdateFlags(Trips.TripFlags.None, Trips.TripFlags.UploadPending);
                        continue;
                    }
                    // The first failure is logged and ends the batch; the remaining trips keep
                    // their pending flag and are retried at the next due refresh.
                    try { Store(trip, path); }
                    catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); break; }
                }
            }
        }

        private void OnConfigurationChanged(object sender, ConfigurationModel.LogFileEventArgs e) {
            try {
                // Events without a trip are ignored; storing runs on the thread pool so the event
                // source does not wait for it.
                if (IsEnabled && CanRefresh && e.GetTrip() != null) {
                    ThreadHelper.RunInBackground(() => {
                        Store(e.GetTrip(), e.GetFilePath());
                    });
                }
            }
            catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); }
        }

    }

    /// <summary>
    /// Name and description pair returned by LoadItems.
    /// </summary>
    class Record {
        private string name, description;

        internal string Name { get { return name; } set { name = value;} }
        internal string Description { get { return description; } set { description = value;} }
    }

}
