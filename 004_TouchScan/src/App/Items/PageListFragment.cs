/*
 * Shows a list of PID values and their formatted readings, built from one of two sources. When the
 * activity's intent carries the item bundle with its secondary flag set and the current snapshot
 * has a custom PID factory, OnCreateView fills the adapter once from that factory and the fragment
 * stays passive. Otherwise OnStart subscribes to application messages and connection changes and
 * registers the fragment, and OnStop undoes all three. Each incoming PidValue is then added or
 * replaced on the UI thread. Connection changes are forwarded as RequiredPIDsChanged, and
 * RequiredPids reports what the PID reader currently requires.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using App.Helpers;
using App.Localization;
using ApplicationModel;
using ItemModels;
using ValueFormatting;

namespace App.Items
{
    [Android.Runtime.Register("pgf")]
    internal class PageListFragment : AndroidX.Fragment.App.ListFragment, IPageListFragment
    {
        /// <summary>
        /// True when the fragment should subscribe to live updates in OnStart and OnStop. The
        /// constructor starts it true, and OnCreateView clears it only after filling the list from
        /// a custom PID factory. If OnCreateView throws before its final assignment, the flag keeps
        /// its prior value.
        /// </summary>
        private bool mFromCustomPIDConfig;

        public PageListFragment()
        {
            this.mFromCustomPIDConfig = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                AndroidX.Fragment.App.FragmentActivity activity = this.Activity;
                View view = inflater.Inflate(2131427509, container, false);
                bool fromConfigPage = false;
                PidSnapshotList customPIDFactory = null;
                // The bundle may be absent. In that case fromConfigPage stays false and the
                // fragment takes live updates.
                Bundle intentData = this.Activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
                if (intentData != null)
                {
                    if (ItemStateController.Snapshot != null)
                    {
                        customPIDFactory = ItemStateController.Snapshot.GetCustomPidFactory();
                        // Both the bundle flag and a non-null factory are required, so the loop
                        // below never iterates a null factory.
                        fromConfigPage = intentData.GetBoolean(ItemStateController.ItemKeySecondary, false) && customPIDFactory != null;
                    }
                    intentData.Dispose();
                }

                if (fromConfigPage == true)
                {
                    // Every PID in every group goes through AddOrUpdatePid. The first one creates
                    // the adapter, and later ones with an equal key replace earlier entries
                    // instead of duplicating them.
                    foreach (PidGroup PIDList in customPIDFactory)
                    {
                        foreach (PidValue PID in PIDList)
                        {
                            AddOrUpdatePid(PID);
                        }
                    }
                }
                // Inverted here: a list filled from the factory skips the message and connection
                // subscriptions in OnStart and OnStop.
                this.mFromCustomPIDConfig = !fromConfigPage;
                return view;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            // Reached only after an exception has been logged, so no view is returned.
            return null;
        }

        public override void OnStart()
        {
            try
            {
                base.OnStart();

                if (this.mFromCustomPIDConfig == true)
                {
                    AppCore.ApplicationContext.AddMessageHandler(new EventHandler<MessageEventArgs>(this.OnMessageReceived));
                    AppCore.Clock.GetConnection().AddConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(this.OnConnectionChanged));
                    AppCore.ApplicationContext.RegisterPageListFragment(this);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override void OnStop()
        {
            try
            {
                if (this.mFromCustomPIDConfig == true)
                {
                    // These are new delegate instances, but delegates built from the same target
                    // and method compare equal to the ones created in OnStart.
                    AppCore.ApplicationContext.RemoveMessageHandler(new EventHandler<MessageEventArgs>(this.OnMessageReceived));
                    AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(this.OnConnectionChanged));
                    AppCore.ApplicationContext.UnregisterPageListFragment(this);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // Placed in finally so the base lifecycle call runs even when unsubscribing
                // throws.
                base.OnStop();
            }
        }

        /// <summary>
        /// Adds or updates a PID entry in the view
        /// </summary>
        /// <param name="pid">The new Required PID</param>
        private void AddOrUpdatePid(PidValue pid)
        {
            // The first PID creates the adapter around a fresh list, and every later one goes to
            // ReplacePage.
            if (this.ListAdapter == null)
            {
                List<PidValue> newAdapterList = new List<PidValue>();
                newAdapterList.Add(pid);
                this.ListAdapter = new PageAdapter(this.Activity, 2131427510, newAdapterList);
            }
            else
            {
                ((PageAdapter)this.ListAdapter).ReplacePage(pid);
            }
        }

        #region event handlers

        /// <summary>
        /// Handles the receipt of a new Package message
        /// </summary>
        /// <param name="sender">The object sending the event call</param>
        /// <param name="e">The Message to be handeled</param>
        private void OnMessageReceived(object sender, MessageEventArgs e)
        {
            try
            {
                if (e.GetMessage() is PidValue)
                {
                    // The update is wrapped in an action and handed to ThreadHelper with the
                    // activity, so adapter changes go through RunOnUiThread rather than running in
                    // the caller's context.
                    global::System.Action action = () =>
                    {
                        // The fragment can be detached between posting and running the action, and
                        // then the update is dropped.
                        if (this.IsDetached)
                        {
                            return;
                        }

                        try
                        {
                            this.AddOrUpdatePid(e.GetMessage());
                        }
                        catch (Exception ex)
                        {
                            AppCore.ErrorReporter.LogException(ex);
                        }
                    };
                    ThreadHelper.RunOnUiThread(this.Activity, action);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void OnConnectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Only signals the change; subscribers get the new set by reading RequiredPids.
                RaiseRequiredPidsChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Raised whenever the connection state changes, as the required PIDs may have changed
        /// </summary>
        public event EventHandler RequiredPIDsChanged;
        protected void RaiseRequiredPidsChanged(EventArgs e)
        {
            // Copying the field to a local first means the null check and the call see the same
            // handler, even if a subscriber detaches in between.
            EventHandler handler = this.RequiredPIDsChanged;
            handler?.Invoke(this, e);
        }


        #endregion

        /// <summary>
        /// Gets the array of required PIDs
        /// </summary>
        public ItemKey[] RequiredPids
        {
            get
            {
                // Returns null, not an empty array, while the clock's connection reports not
                // connected.
                return AppCore.Clock.GetConnection().IsConnected() ? AppCore.Clock.GetPidReader().GetRequiredPids() : null;
            }
        }

        #region Subclasses

        [Android.Runtime.Register("pra")]
        private class PageAdapter : ArrayAdapter<PidValue>
        {
            internal PageAdapter(global::Android.Content.Context context, int resource, IList<PidValue> objects) : base(context, resource, objects)
            {
                // Keeps its own reference to the list for the lookups in ReplacePage and GetView.
                this.mPIDs = objects;
            }

            /// <summary>
            /// Add the new entry or updates if it already exists
            /// </summary>
            /// <param name="pid">The PID value being added/updated</param>
            internal void ReplacePage(PidValue pid)
            {
                bool bEntryExists = false;
                // Linear search comparing keys with ==, where the first match is replaced.
                // Example: with keys A and B listed, a value for B overwrites index 1 and
                // refreshes the view, while a value for C is appended.
                for (int i = 0; i < this.mPIDs.Count; i++)
                {
                    if (this.mPIDs[i].GetKey() == pid.GetKey())
                    {
                        this.mPIDs[i] = pid;
                        bEntryExists = true;
                        break;
                    }
                }

                if (!bEntryExists)
                {
                    // A new key goes into mPIDs and is also passed to the base adapter's Add.
                    this.mPIDs.Add(pid);
                    base.Add(pid);
                }
                else
                {
                    //Notify the data change so we update the list view
                    this.NotifyDataSetChanged();
                }
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View listRowView = convertView;
                // Out-of-range positions return convertView as given, which may be null.
                if (position >= 0 && position < this.mPIDs.Count)
                {
                    // get a new view if needed
                    if (listRowView == null)
                    {
                        LayoutInflater inflater = (LayoutInflater)this.Context.GetSystemService(StringTable.DecodeText013());
                        listRowView = inflater.Inflate(2131427510, null);
                    }

                    // see if there is an item at this position
                    PidValue ARPIDToShow = this.mPIDs[position];
                    // A null entry leaves a recycled row showing whatever it last held.
                    if (ARPIDToShow != null)
                    {
                        // Update view
                        TextView PIDDescriptionTextView = listRowView.FindViewById<TextView>(2131230977);
                        if (PIDDescriptionTextView != null)
                        {
                            ItemKey PIDToShow = ARPIDToShow.GetKey();
                            PIDDescriptionTextView.Text = PIDToShow.GetDescription();
                        }

                        TextView PIDValueTextView = listRowView.FindViewById<TextView>(2131230978);
                        if (PIDValueTextView != null)
                        {
                            PIDValueTextView.Text = WindowHelper.AddDirectionMark(ValueFormatter.FormatValue(ARPIDToShow, true));
                        }
                    }
                }

                return listRowView;
            }

            private IList<PidValue> mPIDs;
        }

        #endregion
    }
}
