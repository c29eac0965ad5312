/*
 * Reads freeze-frame data from the connected adapter and shows it as a list: an optional
 * trigger-code header, a caption, then every value of every group. OnCreateView chooses what to
 * show first, either a snapshot from ItemStateController when the intent asks for reconfiguration
 * or the data restored through ReadState. OnResume starts a fresh read when connected and nothing
 * is loaded yet, and the refresh menu item and a new connection also start one. Reads run on a
 * pool thread in ReadData, and their result is posted to the UI thread and passed to
 * LoadData(data). LoadData records it as PreviousData, which is what GetState and WriteState
 * persist.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.OS;
using WelmeBex.Resources.General;
using WelmeBex.Mobile.Applications;
using System.Xml;
using System.Globalization;
using AndroidX.Fragment.App;
using App.Helpers;
using ApplicationModel;


namespace App.Items
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Freeze frame data.
    /// </summary>
    [Android.Runtime.Register("fff")]
    class FreezeFrameFragment : StatefulListFragment<FreezeFrameData>
    {
        /// <summary>
        /// Shown while a read is in progress; it is hidden on completion, on failure and when the
        /// fragment stops.
        /// </summary>
        private ProgressBar _progressBar;

        /// <summary>
        /// The data last shown, including null; it is both the persisted state and the reason later
        /// resumes skip a new read.
        /// </summary>
        private FreezeFrameData PreviousData { get; set; }

        /// <summary>
        /// Corresponds to super-class's method.
        /// </summary>
        /// <param name="inflater"></param>
        /// <param name="container"></param>
        /// <param name="savedInstanceState"></param>
        /// <returns></returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Taken before the try so the catch block can still report the error on this activity.
            FragmentActivity activity = Activity;
            try
            {
                View result = inflater.Inflate(Resource.Layout.FreezeFrame, container, false);
                _progressBar = result.FindViewById<ProgressBar>(Resource.Id.FreezeFrame_ProgressBar);
                TitleView = result.FindViewById<TextView>(Android.Resource.Id.Empty);

                bool reconfiguring = false;
                FreezeFrameData data = null;

                // The reconfiguration path applies only when the intent carries a bundle under
                // ItemKeyPrimary.
                Bundle reConfigurationBundle = activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
                if (reConfigurationBundle != null)
                {
                    if (ItemStateController.Snapshot != null)
                    {
                        data = ItemStateController.Snapshot.GetFreezeFrame();
                        // Reconfiguring needs both the flag under ItemKeySecondary and a non-null
                        // freeze frame in the snapshot; either one alone falls back to
                        // PreviousData.
                        reconfiguring = reConfigurationBundle.GetBoolean(ItemStateController.ItemKeySecondary, false) && data != null;
                    }
                    reConfigurationBundle.Dispose();
                }

                // Snapshot data takes precedence over restored data.
                if (reconfiguring)
                {                    
                    LoadData(data);
                }
                else if(PreviousData != null)
                {
                    LoadData(PreviousData);
                }
                return result;
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex);
            }
            // Null is returned only when inflating or loading threw and the error was shown.
            return null;
        }

        /// <summary>
        /// Corresponds to super-class's method.
        /// </summary>
        public override void OnResume()
        {
            try
            {
                base.OnResume();
                FreezeFrameData data = PreviousData;

                // Reads only when an adapter is connected and nothing has been loaded, so
                // returning to the fragment does not re-read data already shown.
                if (AppCore.Clock.GetConnection().IsConnected() && data == null)
                {
                    LoadData();
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }       

        /// <summary>
        /// Corresponds to super-class's method.
        /// </summary>
        public override void OnStart()
        {
            // Registered on start and removed on stop, so reloads on connection happen only while
            // the fragment is started.
            AppCore.Clock.GetConnection().AddConnectionChangedHandler(AdapterOnConnectedHandler);
            base.OnStart();
        }

        /// <summary>
        /// Corresponds to super-class's method.
        /// </summary>
        public override void OnStop()
        {
            try
            {
                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(AdapterOnConnectedHandler);
                // A read may still be in progress, so the progress bar is hidden here as well as
                // on completion.
                _progressBar.Visibility = ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStop();
            }
        }

        /// <summary>
        /// Implements super-class's method.
        /// </summary>
        protected override FreezeFrameData GetState()
        {
            return PreviousData;
        }

        /// <summary>
        /// Implements super-class's method.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="writer"></param>
        /// <param name="culture"></param>
        protected override void WriteState(FreezeFrameData data, XmlWriter writer, CultureInfo culture)
        {
            data.WriteXml(writer, culture);
        }

        /// <summary>
        /// Implements super-class's method.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="culture"></param>
        protected override void ReadState(XmlNode node, CultureInfo culture)
        {
            // The restored value is what OnCreateView shows when there is no reconfiguration
            // snapshot.
            PreviousData = FreezeFrameData.FromXml(node, culture);
        }

        private void LoadData(FreezeFrameData data)
        {
            // Stored before validation, so an empty or null result is also what gets persisted and
            // what stops OnResume from reading again.
            PreviousData = data;            
            // A null result, null groups or zero groups all show the no-data text and clear the
            // list.
            if( data == null || data.GetGroups() == null || data.GetGroups().Count == 0)
            {
                TitleView.Text = Strings.NoFreezeFrameDataAvailableText;
                ListAdapter = null;
                return;
            }

            // A trouble-code set with zero codes only raises a warning, and the data is still
            // shown; a null set shows no warning.
            if (data.GetTroubleCodes() != null && data.GetTroubleCodes().GetCodeCount() == 0)
            {
                Toast.MakeText(Activity, Strings.FreezeFrameDataWithNoCodesWarning, ToastLength.Long).Show();
            }

            // The capacity counts groups rather than values, so it is only a starting size. With a
            // trigger code, the list begins with the key's description, the code, then the
            // caption, followed by all values.
            List<object> items = new List<object>(data.GetGroups().Count + 3);
            if (data.GetTriggerCode() != null)
            {
                items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(ItemKey.GetObdKeys().FreezeFrameTroubleCode));
                items.Add(data.GetTriggerCode());
            }
            items.Add(Strings.FreezeFrameText);
            foreach (PidGroup group in data.GetGroups())
            {
                foreach (PidValue value in group)
                {
                    items.Add(value);
                }
            }

            DiagnosticsListAdapter adapter = new DiagnosticsListAdapter(Activity, Resource.Layout.PIDResponseRow, items);
            ListAdapter = adapter;
        }

        private void LoadData()
        {
            // When the adapter does not support freeze-frame mode, a message is shown and no read
            // or progress bar is started.
            if (!AppCore.Clock.IsModeSupported(ObdMode.FreezeFrame))
            {
                TitleView.Text = Strings.FeatureNotSupportedByConnectedAdapterText;
                return;
            }

            _progressBar.Visibility = ViewStates.Visible;
            // The read blocks on the adapter, so it runs on a pool thread and reports back to the
            // UI thread.
            ThreadHelper.QueueOnPool(ReadData);
        }

        private void AdapterOnConnectedHandler(object sender, ConnectionChangedEventArgs e)
        {
            // Only a transition to connected triggers work; through EnableAdapterButtons this
            // starts a new read on the UI thread.
            if(e.IsConnected())
            {
                ThreadHelper.RunOnUiThread(Activity, EnableAdapterButtons);
            }            
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.FreezeFrameMenu, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // Refresh reads again only when connected; otherwise it shows a toast, and in both
                // cases the item counts as handled.
                if (item.ItemId == Resource.Id.FreezeFrameMenu_RefreshItem)
                {
                    if (AppCore.Clock.GetConnection().IsConnected())
                    {
                        LoadData();
                    }
                    else
                    {
                        Toast.MakeText(Activity, Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
                    }
                    return true;
                }
                return base.OnOptionsItemSelected(item);
                
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            // Reached only when handling threw and the exception was logged.
            return false;
        }

        private void ReadData()
        {
            try
            {
                var freezeFrame = AppCore.Clock.GetFreezeFrameReader().ReadFreezeFrame(0);
                // The view and list must be changed on the main thread, so the result is posted
                // there.
                ThreadHelper.RunOnUiThread(Activity, () =>
                    { // This is completion handler back on main thread.
                        // A detached fragment has no view to fill, so the result is dropped.
                        if (this.IsDetached)
                            return;
                        try
                        {
                            LoadData(freezeFrame);
                        }
                        catch (Exception ex)
                        {
                            AppCore.ErrorReporter.LogException(ex);
                        }
                        finally
                        {
                            _progressBar.Visibility = ViewStates.Invisible;
                        }
                    });
            }
            catch (Exception exc)
            {
                // The error is shown to the user only while the fragment is attached; otherwise it
                // is only logged.
                if (!IsDetached)
                {
                    AppCore.ErrorReporter.ShowErrorOnActivity(Activity, exc);
                }
                else
                {
                    AppCore.ErrorReporter.LogException(exc);
                }
            }            
            finally
            {
                // Runs after success and after failure, so the progress bar is always hidden even
                // when the read threw before posting a result.
                ThreadHelper.RunOnUiThread(Activity, HideProgressButDontError); // This will execute on main thread. Progress has come to and end.
            }
        }

        // Delegate method to run on main thread. 
        private void HideProgressButDontError()
        {
            // After detaching, the progress bar is no longer shown, so it is left alone.
            if (!IsDetached)
            {
                try
                {
                    _progressBar.Visibility = ViewStates.Invisible;
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }                
            }
        }


        // Delegate method to run on main thread. 
        private void EnableAdapterButtons()
        {
            // Calls LoadData, which checks mode support and starts a new read; failures are logged
            // so the posted callback does not throw.
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }


    }

}
