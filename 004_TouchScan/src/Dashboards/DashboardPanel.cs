/*
 * Manages one dashboard page: a list of gauge panels inherited from DashboardStore, mirrored as
 * child views of a PanelLayout that sits inside a LinearLayout found in the given view. Initialize
 * must run first: it wires the long-click and edit-mode listeners, creates the layout and sets the
 * flag that lets view creation and Clear do any work. LoadItems then loads items off the UI thread
 * if needed and attaches a view for each one on the UI thread. List changes happen under
 * DashboardItemsSyncLock, and list order is kept matching child order so front and back moves line
 * up. Leaving edit mode on any item saves the page in the background.
 */
using System;
using Android.Widget;
using App.Gauges;
using App.Helpers;
using WelmeBex.Mobile.Applications;

namespace Dashboards
{
    internal class DashboardPanel : DashboardStore
    {
        /// <summary>
        /// Host container looked up once from the activity view and reused across later Initialize
        /// calls.
        /// </summary>
        public LinearLayout MainLayoutPanel;
        /// <summary>
        /// Holds one child view per item; its child order tracks the order of DashboardItems.
        /// </summary>
        public PanelLayout LayoutPanel;

        private Android.Views.View.IOnLongClickListener _iOnLongClickListener;
        private IEditModeListener _editModeListener;
        /// <summary>
        /// Set by Initialize and reset by Clear; while false, Clear and view creation do nothing.
        /// </summary>
        private bool _disposedValue;

        internal DashboardPanel(string PIDsDatapath) : base(PIDsDatapath)
        {
        }

        internal DashboardPanel(string PIDsDatapath, bool bluetoothInUse) : base (PIDsDatapath, bluetoothInUse)
        {
        }

        internal void MoveItem(ContextHolder context, PanelBase dashboardItem, PanelBase dashboardInformationItem)
        {
            // The new item is added only if the old one was on this page, so moving an absent item
            // changes nothing. Its label is copied over before the new view is built.
            if (RemoveItem(dashboardItem))
            {
                dashboardInformationItem.Data.Label = dashboardItem.Data.Label;
                AddItem(context, dashboardInformationItem);
            }
        }

        internal void AddItem(ContextHolder context, PanelBase dashboardItem)
        {
            lock (DashboardItemsSyncLock)
            {
                DashboardItems.Add(dashboardItem);
            }

            // Runs outside the lock, since it touches views rather than the shared list.
            InsertItemToLayoutPanel(context, dashboardItem);
            // Each attached view needs this handler so edit-mode changes reach the listener and
            // trigger a save.
            dashboardItem.View.EditModeChanged += OnEditModeChanged;
        }

        private void InsertItemToLayoutPanel(ContextHolder context, PanelBase dashboardItem)
        {
            // State is applied before the view is added, so the view is first laid out with its
            // configured state.
            dashboardItem.ApplyState(context);
            LayoutPanel.AddView(dashboardItem.View);
            dashboardItem.View.SetPadding(0, 0, 0, 0);
            // The same listener is used for every item, taken from Initialize; before Initialize
            // it is null.
            dashboardItem.View.SetOnLongClickListener(_iOnLongClickListener); 
        }

        internal void Clear()
        {
            // Runs only after Initialize; resetting the flag first makes a second call do nothing.
            if (_disposedValue)
            {
                _disposedValue = false;

                lock (DashboardItemsSyncLock)
                {
                    // Unhooks each item's handler and stops it, but leaves the items in the list
                    // so a later Initialize and LoadItems can show them again.
                    DashboardItems.ForEach(ReleaseItem);
                }

                if (LayoutPanel != null)
                {
                    LayoutPanel.RemoveAllViews();
                }

                if (MainLayoutPanel != null)
                {
                    MainLayoutPanel.RemoveAllViews();
                }

                // Dropping the references makes the next Initialize look up the host again and
                // build a fresh layout.
                LayoutPanel = null;
                MainLayoutPanel = null;
                _iOnLongClickListener = null;
                _editModeListener = null;
            }
        }

        internal void LoadItems(Android.App.Activity context)
        {
            // Items are already loaded, so views are built right away on the calling thread.
            if (Loaded)
            {
                CreateAllDashboardItemViewInBackground(context);
                return;
            }

            // Load runs in the background; the required PIDs and a sensor refresh are requested
            // before views are built on the UI thread through the guarded post.
            ThreadHelper.RunInBackground(() =>
            {
                Load();
                AppCore.ApplicationContext.RefreshRequiredPids();
                SensorListener.Instance.RequestRefresh();
                ThreadHelper.RunOnUiThreadGuarded(context, () => CreateAllDashboardItemViewInBackground(context));
            });
        }

        internal void Initialize(Android.App.Activity context, Android.Views.View view, Android.Views.View.IOnLongClickListener onLongClickListener, IEditModeListener editModeListener)
        {
            _iOnLongClickListener = onLongClickListener;
            _editModeListener = editModeListener;

            // The host is kept on re-initialization, but a new PanelLayout is still created and
            // appended each time.
            if (MainLayoutPanel == null)
            {
                MainLayoutPanel = view.FindViewById<LinearLayout>(Resource.Id.Dashboard_Layout);
            }

            LayoutPanel = new PanelLayout(context, Dirty);
            LayoutPanel.IsLandscape = WindowHelper.IsLandscape(context.WindowManager.DefaultDisplay);
            LayoutPanel.CaptionText = WelmeBex.Resources.General.Strings.LoadingEllipsis;
            MainLayoutPanel.AddView(LayoutPanel);
            _disposedValue = true;
        }

        private void CreateAllDashboardItemViewInBackground(Android.App.Activity context)
        {
            if (_disposedValue)
            {
                if (LayoutPanel != null)
                {
                    // Replaces the loading caption once items are about to be attached.
                    LayoutPanel.CaptionText = WelmeBex.Resources.Dashboard.Strings.EmptyDashboardInstructionsText;
                }

                lock (DashboardItemsSyncLock)
                {
                    var platformContext = new ContextHolder(context);
                    
                    DashboardItems.ForEach(delegate(PanelBase dashboardItem)
                    {
                        InsertItemToLayoutPanel(platformContext, dashboardItem);
                        dashboardItem.View.EditModeChanged += OnEditModeChanged;
                        // Reset follows attaching, so the item starts fresh with its view already
                        // in the layout.
                        dashboardItem.Reset();
                    });
                }
            }
        }

        internal void BringToFront(PanelBase dashboardItem)
        {
            lock (DashboardItemsSyncLock)
            {
                // Remove then Add moves the item to the end of the list, matching
                // BringChildToFront, which places the view last among the children. Nothing
                // happens if the item is not on this page.
                if (DashboardItems.Remove(dashboardItem))
                {
                    DashboardItems.Add(dashboardItem);
                    LayoutPanel.BringChildToFront(dashboardItem.View);
                }
            }
        }

        internal void SendToBack(PanelBase dashboardItem)
        {
            lock (DashboardItemsSyncLock)
            {
                if (DashboardItems.Remove(dashboardItem))
                {
                    DashboardItems.Insert(0, dashboardItem);

                    // The view is removed and re-added at index 0 so the child order matches the
                    // list, where the item is now first.
                    LayoutPanel.RemoveView(dashboardItem.View);
                    LayoutPanel.AddView(dashboardItem.View, 0);
                }
            }
        }

        internal bool RemoveItem(PanelBase dashboardItem)
        {
            lock (DashboardItemsSyncLock)
            {
                // The lock is held so removal from the list and from the layout happen as one
                // step.
                return TryRemoveDashboardItemFromListAndReleaseDashboardItemView(dashboardItem);
            }
        }

        private bool TryRemoveDashboardItemFromListAndReleaseDashboardItemView(PanelBase dashboardItem)
        {
            if (DashboardItems.Remove(dashboardItem))
            {
                LayoutPanel.RemoveView(dashboardItem.View);
                dashboardItem.Stop();

                return true;
            }

            return false;
        }

        private void OnEditModeChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be the item's EditableView; a failed cast, like any
                // other error here, is logged rather than thrown into the view's event.
                var editableView = (EditableView)sender;

                // Leaving edit mode is the point at which changes are persisted.
                if (!editableView.EditModeEnabled)
                {
                    SaveInBackground();
                }

                _editModeListener.EditModeChanged(editableView.EditModeEnabled);
                LayoutPanel?.Invalidate();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void ReleaseItem(PanelBase dashboardItem)
        {
            // An item that was never attached may have no view, so unhooking is skipped.
            if (dashboardItem.View != null)
            {
                dashboardItem.View.EditModeChanged -= OnEditModeChanged;
            }

            dashboardItem.Stop();
        }
    }
}
