using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using App.Helpers;
using App.Devices;
using ApplicationModel;
using Dashboards;
using WelmeBex.Mobile.Applications.Adapters;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "Units")]
    public partial class UnitsConfigurationActivity : CommonListActivity
    {
        #region Fields

        private bool isConnected;

        #endregion

        #region Protected Member Functions

        /// <summary>
        /// Called when the activity is first created. 
        /// </summary>
        /// <param name="bundle">The bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // Keep the screen on
            WindowHelper.KeepScreenOn(Window);

            base.OnCreate(bundle);

            Title = Strings.UnitsText;

            // Are we connected to the OBD adapter?
            isConnected = AppCore.Clock.GetConnection().IsConnected();

            LoadUnitList();
        }

        /// <summary>
        /// Called when the activity is being started. 
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            if (isConnected)
            {
                ShowCannotChangeWarning();
            }

            TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleFuel);
        }

        /// <summary>
        /// The default handler for the BackPressed event.  Updates the preferences if successful
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                if (!isConnected)
                {
                    // If we're editable, try to copy the current unit preferences over to the user preferences
                    SaveUnitChanges();
                }
            }
            catch (Exception error)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, error);
            }
            finally
            {
				base.OnBackPressed();
            }
        }

        #endregion

        #region Private Member Functions

        /// <summary>
        /// Lets the user know this screen is in read-only mode while connected
        /// </summary>
        private void ShowCannotChangeWarning()
        {
            DialogHelper.ShowOkDialog(this, Strings.CannotChangeUnitsWhileConnectedText,
                Strings.ChangesNotAllowedCaption, null);
        }

		private void LoadUnitList()
		{
            // Set up the units list adapter
            ListAdapter = new UnitGroupAdapter(this, Resource.Layout.UnitConfigurationRow,
                    System.Linq.Enumerable.ToList(UnitGroupCatalog.BuildUnitGroups()), AppCore.Preferences.LoggingPreferences.Document, isConnected);
		}

        private bool SaveUnitChanges()
        {
            bool settingsChanged = false;

            // Try to update the preferences
            UnitGroupAdapter adapter = ListAdapter as UnitGroupAdapter;

            if (adapter != null)
            {
                foreach (ItemIndex group in UnitGroupCatalog.BuildUnitGroups())
                {
                    UnitConversion unit = adapter.GetSelectedUnit(group);

                    if (unit != null)
                    {
                        settingsChanged |= AppCore.Preferences.LoggingPreferences.Document.TrySetUnit(group.Kind, unit);
                    }
                }

                if (settingsChanged)
                {
                    // Save the settings
                    ThreadHelper.RunInBackground(() => AppCore.Preferences.LoggingPreferences.Document.Save(AppCore.SettingsFile));

                    AppCore.Clock.GetCurrent().OnUnitsChanged(AppCore.Preferences.LoggingPreferences.Document);
                }
            }

            return settingsChanged;
        }

        private void ApplyUnitChoice(ConfigDocument unitSystem)
        {
            UnitGroupAdapter adapter = ListAdapter as UnitGroupAdapter;

            if (adapter != null)
            {
                adapter.UpdateUnitSystem(unitSystem);
            }
        }

        #endregion

        #region Protected Member Functions

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.UnitConfigurationMenu, menu);
            return true;
        }

        ///<summary>
        ///
        ///            Occurs when a menu item is selected.
        ///
        ///</summary>
        ///<param name="item">The menu item that was selected.</param>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // If we're in read-only mode, inform the user and do nothing
                if (isConnected)
                {
                    ShowCannotChangeWarning();
                }
                else
                {
                    // If we're editable, figure out what button was pressed
                    switch (item.ItemId)
                    {
                        case Resource.Id.UnitConfigurationMenu_SetToMetric:
                            ApplyUnitChoice(ConfigDocument.Primary());
                            return true;

                        case Resource.Id.UnitConfigurationMenu_SetToEnglish:
                            ApplyUnitChoice(ConfigDocument.Secondary());
                            return true;

                        default:
                            break;
                    }

                    return base.OnOptionsItemSelected(item);
                }
            }
            catch (Exception error)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, error);
            }

            return false;
        }

        #endregion
    }
}
