/*
 * Android screen for viewing and editing the active vehicle: its name, read-only VIN,
 * year/make/model/option build, engine and fuel figures, scale factors and enhanced diagnostic
 * network. OnCreate loads the vehicle catalog in the background. Its UI-thread continuation then
 * picks a vehicle, or loads all saved vehicles and lets the user choose. UpdateModelView inflates
 * the controls on its first call and refreshes them afterwards. Build fields open catalog pickers
 * and can be corrected from VIN decoding. UpdateVehicleFromControls writes edits back and saves
 * them when the screen stops or the vehicle changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Strings = WelmeBex.Resources.General.Strings;
using WelmeBex.Mobile.Applications.Adapters;
using Dashboards;
using App.Helpers;
using App.Localization;
using AddOnDownloads;
using Adapters;
using NetworkSelection;
using CommunicationsPreferences;
using VehicleSync;
using Sensors;
using ColorConverters;
using Networking;
using ApplicationModel;
using EngineSettings;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "Vehicle Editor")]
    public partial class VehicleEditorActivity : CommonActivity
    {
        /// <summary>
        /// Key of the boolean intent extra read in OnCreate; when it is true the vehicle is treated
        /// as newly added and PopulateVehicleDetails skips the VIN-based build prompt. An absent
        /// extra reads as false.
        /// </summary>
        internal static readonly string IntentExtraKey = StringTable.ReadTextBlock100();
        /// <summary>
        /// Bound to the name text box despite its field name; PopulateVehicleDetails fills it from
        /// GetName and UpdateVehicleFromControls writes it back with SetName.
        /// </summary>
        private EditText _make;
        /// <summary>
        /// Bound to the VIN text box, which PopulateVehicleDetails fills and then disables, so the
        /// VIN is shown here but never edited or saved from this screen.
        /// </summary>
        private EditText _model;
        /// <summary>
        /// The four build fields wrap their text boxes in VehicleField so focus changes can open a
        /// picker or trigger a refresh; assigning Value from code raises neither event.
        /// </summary>
        private VehicleField _year;
        private VehicleField _makeEntry;
        private VehicleField _modelEntry;
        private VehicleField _optionEntry;
        private EditText _displacement;
        private EditText _brakeSpecificFuelConsumption;
        private EditText _fuelCost;
        private EditText _fuelTankCapacity;
        private EditText _speedScalingFactor;
        private EditText _fuelEconomyScalingFactor;
        /// <summary>
        /// Spinners backed by EnumArrayAdapter; selected positions are turned back into enum values
        /// by casting the adapter, so each cast in UpdateVehicleFromControls must match the adapter
        /// type set in InitializeControls.
        /// </summary>
        private Spinner _engineType;
        private Spinner _fuelType;
        private EditText _volumetricEfficiency;
        private Spinner _aspiration;
        private Button _rescanSupportedPIDsButton;
        private TextView _enhancedNetworkCaption;
        private Spinner _enhanced;
        private Button _enhancedNetworkButton;
        /// <summary>
        /// Picker buttons; UpdateModelView enables them only once _extrasPresent is true, that is,
        /// after the catalog has loaded.
        /// </summary>
        private Button _yearListMagic;
        private Button _makeListMagic;
        private Button _modelListMagic;
        private Button _optionListMagic;
        private LinearLayout _extrasLayout;
        private Button _purchaseButton;
        private TextView _availablePIDsCaption;
        private LinearLayout _layoutSupportedPIDs;
        private Button _supportedPIDsButton;
        /// <summary>
        /// Container hidden by HideMagicButtonsDuringLoad when no vehicles exist and shown again on
        /// every UpdateModelView.
        /// </summary>
        private LinearLayout _uiWaitContainer;
        /// <summary>
        /// Set to true by ShowLoadedExtras after the background catalog load succeeds; it gates the
        /// picker buttons and the extras availability check in UpdateModelView.
        /// </summary>
        private volatile bool _extrasPresent;
        /// <summary>
        /// Makes InitializeControls, and so SetContentView and all event wiring, run exactly once,
        /// on the first UpdateModelView call.
        /// </summary>
        private bool _uiLoaded;
        private bool _isNewVehicle;
        /// <summary>
        /// Progress dialogs and the wait alert are kept in fields so completion callbacks and
        /// OnDestroy can close them; each is copied out and the field cleared before dismissal, so
        /// a second closing path finds null.
        /// </summary>
        private AlertDialog _loadingDialog;
        private AlertDialog _loadingExtrasAlert;
        private AlertDialog _loadingVehiclesAlert;
        private AlertDialog _waitForExtrasToLoadAlert;
        /// <summary>
        /// Set when the user cancels the wait-for-extras alert so OnExtrasDataResponse ignores the
        /// purchase result; cleared again for each new purchase request.
        /// </summary>
        private bool _abortPopupLoad;
        /// <summary>
        /// Download entry found for the vehicle's year and make when Purchase Extras is pressed;
        /// its Name is compared with product identifiers in IsCurrentProduct and
        /// IsCurrentProductGroup.
        /// </summary>
        private ModelYearRange _currentProductCategory;

        /// <summary>
        /// Starts the load chain: LoadExtrasDataAlgorithm reads the catalog in the background, and
        /// its UI-thread continuation chooses the vehicle and closes the progress dialog. The
        /// controls are not inflated here; the first UpdateModelView call does that.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            WindowHelper.KeepScreenOn(Window);
            base.OnCreate(bundle);
            _isNewVehicle = Intent.GetBooleanExtra(IntentExtraKey, false);
            // Closed by ShowLoadedExtras or ShowBadLoad, or by OnDestroy if the screen closes
            // first.
            _loadingDialog = DialogHelper.ShowProgressDialog(this, Strings.LoadingEllipsis, string.Empty, global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
            ThreadHelper.RunInBackground(LoadExtrasDataAlgorithm);
        }

        /// <summary>
        /// Uses the connection service's active vehicle when there is one. Otherwise it loads every
        /// saved vehicle off the UI thread and lets ContinueVehicleLoadFinally choose among them.
        /// Also called after a delete, where _activeVehicle has already been cleared.
        /// </summary>
        private void LoadSelectedVehicle()
        {
            _activeVehicle = AppCore.ConnectionService.GetActiveVehicle();
            if (_activeVehicle == null)
            {
                _loadingVehiclesAlert = DialogHelper.ShowProgressDialog(this, Strings.LoadingVehicleDatabaseText, string.Empty, global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
                ThreadHelper.RunInBackground(LoadVehiclesFromDatabase);
            }
            else
            {
                ShowActiveVehicle();
            }
        }

        /// <summary>
        /// The null check covers calls made before InitializeControls has bound the container.
        /// </summary>
        private void HideMagicButtonsDuringLoad()
        {
            if (_uiWaitContainer != null)
            {
                _uiWaitContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Called at the start of every UpdateModelView, so the container comes back once controls
        /// are refreshed; the null check mirrors the hide method.
        /// </summary>
        private void ShowMagicButtonsAfterLoad()
        {
            if (_uiWaitContainer != null)
            {
                _uiWaitContainer.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The cancellable wait alert appears only while the purchase service reports it has not
        /// loaded. Its Cancel button runs HideWaitForExtrasAlert, which sets the abort flag.
        /// Otherwise DismissWaitForExtrasAlert closes it when the purchase result has been handled.
        /// </summary>
        private void ShowWaitForExtrasDialog()
        {
            if (!AppCore.PurchaseService.IsLoaded)
            {
                var alertWait = new AlertDialog.Builder(this);
                // The inflater is fetched from a system service whose name comes from StringTable
                // and is cast straight to LayoutInflater.
                LayoutInflater alertLayoutInflater = (LayoutInflater)GetSystemService(StringTable.DecodeText013());
                var alertWaitView = alertLayoutInflater.Inflate(Resource.Layout.AlertDialogView, null);
                var text = alertWaitView.FindViewById<TextView>(Resource.Id.AlertDialogView_Text);
                text.SetText(Strings.PleaseWaitWhileExtrasLoadText, TextView.BufferType.Normal);
                alertWait.SetView(alertWaitView);
                alertWait.SetTitle(Strings.LoadingExtrasTitleText);
                alertWait.SetPositiveButton(Strings.CancelText, HideWaitForExtrasAlert);
                _waitForExtrasToLoadAlert = alertWait.Show();
                // Applied to the dialog's own window after Show returns.
                _waitForExtrasToLoadAlert.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            }
        }

        /// <summary>
        /// Inflates the VehicleEditor layout and binds every control field; every other method that
        /// touches a control relies on this having run, which UpdateModelView ensures through
        /// _uiLoaded. For the build fields, losing focus with changed text refreshes the view.
        /// Focusing an empty field, unless empty was allowed, opens its picker.
        /// </summary>
        private void InitializeControls()
        {
            SetContentView(Resource.Layout.VehicleEditor);

            _make = FindViewById<EditText>(Resource.Id.VehicleEditor_NameText);
            _model = FindViewById<EditText>(Resource.Id.VehicleEditor_VINText);
            _year = new VehicleField(FindViewById<EditText>(Resource.Id.VehicleEditor_YearText));
            _makeEntry = new VehicleField(FindViewById<EditText>(Resource.Id.VehicleEditor_MakeText));
            _modelEntry = new VehicleField(FindViewById<EditText>(Resource.Id.VehicleEditor_ModelText));
            _optionEntry = new VehicleField(FindViewById<EditText>(Resource.Id.VehicleEditor_OptionText));
            _engineType = FindViewById<Spinner>(Resource.Id.VehicleEditor_VehicleTypeSelector);
            _fuelType = FindViewById<Spinner>(Resource.Id.VehicleEditor_FuelTypeSelector);
            _year.ValueChanged += ApplyOverrideChange;
            _makeEntry.ValueChanged += ApplyOverrideChange;
            _modelEntry.ValueChanged += ApplyOverrideChange;
            _optionEntry.ValueChanged += ApplyOverrideChange;
            _year.EmptyValueEntered += OnVehicleYearApplyButtonClick;
            _makeEntry.EmptyValueEntered += OnVehicleMakeApplyButtonClick;
            _modelEntry.EmptyValueEntered += OnVehicleModelApplyButtonClick;
            _optionEntry.EmptyValueEntered += OnVehicleOptionApplyButtonClick;
            FindViewById<TextView>(Resource.Id.VehicleEditor_BuildNotAvailableExplanationLabel).Text = Strings.VehicleBuildNotAvailableExplanationText;
            // Each EditTextWithHelp supplies a title, help text and inner EditText; only the inner
            // EditText is kept for reading and writing values.
            var displacementTriplet = FindViewById<EditTextWithHelp>(Resource.Id.VehicleEditor_EngineSizeTextWithHelp);
            displacementTriplet.TitleText = Strings.EngineSizeLitersText;
            displacementTriplet.HelpText = Strings.EngineSizeExplanationText;
            _displacement = displacementTriplet.EditTextControl;
            var volumetricEfficiencyTriplet = FindViewById<EditTextWithHelp>(Resource.Id.VehicleEditor_VolumetricEfficiencyTextWithHelp);
            volumetricEfficiencyTriplet.TitleText = Strings.VolumetricEfficiencyText;
            volumetricEfficiencyTriplet.HelpText = Strings.VolumetricEfficiencyExplanationText;
            _volumetricEfficiency = volumetricEfficiencyTriplet.EditTextControl;
            var bsfcTriplet = FindViewById<EditTextWithHelp>(Resource.Id.VehicleEditor_BrakeSpecificFuelConsumptionTextWithHelp);
            bsfcTriplet.TitleText = Strings.BrakeSpecificFuelConsumptionPoundPerHorsepowerHourText;
            bsfcTriplet.HelpText = Strings.BrakeSpecificFuelConsumptionExplanationText;
            _brakeSpecificFuelConsumption = bsfcTriplet.EditTextControl;
            _aspiration = FindViewById<Spinner>(Resource.Id.txt_Spinner_ForcedInduction);
            _fuelCost = FindViewById<EditText>(Resource.Id.VehicleEditor_FuelCostPerUnitText);
            TextView fuelCostCaption = FindViewById<TextView>(Resource.Id.VehicleEditor_FuelCostPerUnitLabel);
            // The caption becomes its own layout text combined with the configured currency symbol
            // through a format string from StringTable.
            fuelCostCaption.Text = string.Format(StringTable.DecodeText180(), fuelCostCaption.Text, AppCore.Preferences.ConnectionPreferences.CurrencySymbol);
            // The fluid-volume unit symbol comes from the logging preferences and only labels the
            // field; the capacity number is shown and saved as entered.
            string volumeUnit = AppCore.Preferences.LoggingPreferences.Document.GetUnit(App.Devices.ParameterKind.FluidVolume).Symbol;
            FindViewById<TextView>(Resource.Id.VehicleEditor_FuelTankCapacityLabel).Text = string.Format(StringTable.DecodeText180(), Strings.FuelTankCapacityText, volumeUnit);
            _fuelTankCapacity = FindViewById<EditText>(Resource.Id.VehicleEditor_FuelTankCapacityText);

            FindViewById<TextView>(Resource.Id.VehicleEditor_VehicleFuelEconomyScaleFactorLabel).Text = Strings.VehicleFuelEconomyScaleFactorCaption;
            EditTextWithHelp fuelScaling = FindViewById<EditTextWithHelp>(Resource.Id.VehicleEditor_VehicleFuelEconomyScaleFactorTextWithHelp);
            fuelScaling.TitleText = Strings.VehicleFuelEconomyScaleFactorCaption;
            fuelScaling.HelpText = Strings.VehicleFuelEconomyScaleFactorHelpText;
            _fuelEconomyScalingFactor = fuelScaling.EditTextControl;

            FindViewById<TextView>(Resource.Id.VehicleEditor_VehicleSpeedScaleFactorLabel).Text = Strings.VehicleSpeedScaleFactorCaption;
            EditTextWithHelp speedScaling = FindViewById<EditTextWithHelp>(Resource.Id.VehicleEditor_VehicleSpeedScaleFactorTextWithHelp);
            speedScaling.TitleText = Strings.VehicleSpeedScaleFactorCaption;
            speedScaling.HelpText = Strings.VehicleSpeedScaleFactorHelpText;
            _speedScalingFactor = speedScaling.EditTextControl;

            _yearListMagic = FindViewById<Button>(Resource.Id.VehicleEditor_SelectYearButton);
            // Picker buttons call the same Show*List methods as the empty-field events, but their
            // handlers report errors on screen instead of only logging them.
            _yearListMagic.Click += OnApplyYearClick;

            _makeListMagic = FindViewById<Button>(Resource.Id.VehicleEditor_SelectMakeButton);
            _makeListMagic.Click += OnApplyMakeClick;

            _modelListMagic = FindViewById<Button>(Resource.Id.VehicleEditor_SelectModelButton);
            _modelListMagic.Click += OnApplyModelClick;

            _optionListMagic = FindViewById<Button>(Resource.Id.VehicleEditor_SelectOptionButton);
            _optionListMagic.Click += OnApplyOptionClick;

            // The engine type and aspiration adapters are built without an explicit item list,
            // while the fuel type adapter is given every FuelType value from Enum.GetValues.
            var engineTypeAdapter = new EnumArrayAdapter<EngineType>(this, Android.Resource.Layout.SimpleSpinnerItem);
            engineTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _engineType.Adapter = engineTypeAdapter;

            var internalCombustionTypeAdapter = new EnumArrayAdapter<App.Devices.FuelType>(this, Android.Resource.Layout.SimpleSpinnerItem, new List<App.Devices.FuelType>((App.Devices.FuelType[])Enum.GetValues(typeof(App.Devices.FuelType))));
            internalCombustionTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _fuelType.Adapter = internalCombustionTypeAdapter;

            var fuelTypeAdapter = new EnumArrayAdapter<AspirationType>(this, Android.Resource.Layout.SimpleSpinnerItem);
            fuelTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _aspiration.Adapter = fuelTypeAdapter;

            // Rescan and enhanced-network controls start hidden; UpdateModelView reveals them
            // according to connection state and the diagnostic report.
            _rescanSupportedPIDsButton = FindViewById<Button>(Resource.Id.VehicleEditor_RescanPidsButton);
            _rescanSupportedPIDsButton.Text = Strings.RescanSupportedPIDsCaption;
            _rescanSupportedPIDsButton.Click += OnRescanSupportedPIDs;
            _rescanSupportedPIDsButton.Visibility = ViewStates.Gone;

            _enhancedNetworkCaption = FindViewById<TextView>(Resource.Id.VehicleEditor_EnhancedNetworkLabel);
            _enhancedNetworkCaption.Text = Strings.EnhancedNetworkCaption;
            _enhancedNetworkCaption.Visibility = ViewStates.Gone;
            _enhanced = FindViewById<Spinner>(Resource.Id.VehicleEditor_EnhancedNetworkSelector);
            _enhanced.Prompt = Strings.EnhancedNetworkCaption;
            _enhanced.Visibility = ViewStates.Gone;
            _enhancedNetworkButton = FindViewById<Button>(Resource.Id.VehicleEditor_EnhancedNetworkViewerButton);
            _enhancedNetworkButton.Text = Strings.ViewNetworksCaption;
            _enhancedNetworkButton.Visibility = ViewStates.Gone;
            _enhancedNetworkButton.Click += OnEnhancedNetworkViewClick;

            // The extras layout's visibility is controlled by UpdateModelView, which hides it, and
            // ShowExtrasLayout, which shows it.
            _extrasLayout = FindViewById<LinearLayout>(Resource.Id.VehicleEditor_PurchaseExtrasLayout);
            _purchaseButton = FindViewById<Button>(Resource.Id.VehicleEditor_PurchaseExtrasButton);
            _purchaseButton.Text = Strings.PurchaseExtrasText;
            _purchaseButton.Click += OnPurchaseExtrasClick;

            TextView enhancedAvailableText = FindViewById<TextView>(Resource.Id.VehicleEditor_EnhancedDiagnosticsAvailableCaptionLabel);
            enhancedAvailableText.Text = Strings.EnhancedDiagnosticsAvailableText;
            TextView enhancedAvailableExplanationText = FindViewById<TextView>(Resource.Id.VehicleEditor_EnhancedDiagnosticsAvailableLabel);
            enhancedAvailableExplanationText.Text = Strings.EnhancedDiagnosticAddOnAvailableThisVehicleText;

            // The supported-PID section starts hidden until ShowSupportedPids receives at least
            // one PID.
            _layoutSupportedPIDs = FindViewById<LinearLayout>(Resource.Id.VehicleEditor_SupportedPidsLayout);
            _layoutSupportedPIDs.Visibility = ViewStates.Gone;
            _availablePIDsCaption = FindViewById<TextView>(Resource.Id.VehicleEditor_SupportedPIDsLabel);
            _availablePIDsCaption.Visibility = ViewStates.Gone;
            _availablePIDsCaption.Text = Strings.SupportedPidsText;
            _supportedPIDsButton = FindViewById<Button>(Resource.Id.VehicleEditor_SupportedSaePidsViewerButton);
            _supportedPIDsButton.Click += OnViewSupportedPIDsClick;
            _uiWaitContainer = FindViewById<LinearLayout>(Resource.Id.ui_Lbl_Vehicle_Year);
        }

        /// <summary>
        /// Raised by VehicleField when the year box gains focus while empty and empty is not
        /// allowed; errors are only logged, so a failure leaves the user in the empty box without a
        /// message.
        /// </summary>
        private void OnVehicleYearApplyButtonClick(object sender, EventArgs e)
        {
            try
            {
                ShowYearListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Make counterpart of the year handler; the picker only opens when the year box holds an
        /// integer.
        /// </summary>
        private void OnVehicleMakeApplyButtonClick(object sender, EventArgs e)
        {
            try
            {
                ShowMakeListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Model counterpart; nothing is shown unless the make is filled and the year is an
        /// integer.
        /// </summary>
        private void OnVehicleModelApplyButtonClick(object sender, EventArgs e)
        {
            try
            {
                ShowModelListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Option counterpart; make, model and an integer year are all required before the picker
        /// opens.
        /// </summary>
        private void OnVehicleOptionApplyButtonClick(object sender, EventArgs e)
        {
            try
            {
                ShowOptionListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// The catalog query runs on a background thread and the picker is posted back, so the UI
        /// thread never waits on the catalog.
        /// </summary>
        private void ShowYearListWithCurrentEntryAtTop()
        {
            ThreadHelper.RunInBackground(DelayedShowYearPopupSelect);
        }

        /// <summary>
        /// The list starts with the not-listed entry, followed by catalog years newest first. For
        /// example, years 2012, 2014 and 2013 become [not listed, "2014", "2013", "2012"]. Union
        /// also removes repeated strings, so each year appears once.
        /// </summary>
        private void DelayedShowYearPopupSelect()
        {
            string[] vehicleYears = new[] { Strings.MyVehicleYearIsNotListedText }.Union(_vehicleCatalog.GetYears().OrderByDescending(year => year).Select(year => year.ToString())).ToArray();
            // The array is captured for the selection callback so SelectVehicleYear can recognise
            // index 0 as the not-listed entry.
            ThreadHelper.PostToUiThreadGuarded(() => ShowYearPicker(vehicleYears));
        }

        private void ShowYearPicker(string[] vehicleYears)
        {
            // The current box text is passed as the preselected entry; the callback receives the
            // chosen string.
            var editor = new SingleChoiceDialog(vehicleYears, _year.Value, Strings.YearText, value => SelectVehicleYear(vehicleYears, value));
            editor.Show4(this);
        }

        /// <summary>
        /// Picking the value already in the box does nothing. Index 0 clears the box, allows it to
        /// stay empty so focusing it no longer reopens the picker, and asks the user to type the
        /// year. Any other choice is stored and refreshed with buildChanged true, so other unsaved
        /// edits stay in place.
        /// </summary>
        private void SelectVehicleYear(string[] vehicleYears, string value)
        {
            if (value != _year.Value)
            {
                if (string.Equals(value, vehicleYears[0]))
                {
                    _year.Value = string.Empty;
                    _year.IsEmptyAllowed = true;
                    DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleYearText, Strings.YearText, null);
                }
                else
                {
                    _year.Value = value;
                    UpdateModelView(true);
                }
            }
        }

        /// <summary>
        /// Makes depend on the year, so nothing happens when the year box is empty or not an
        /// integer, for example "" or "20x5".
        /// </summary>
        private void ShowMakeListWithCurrentEntryAtTop()
        {
            if (int.TryParse(_year.Value, out int year))
            {
                ThreadHelper.RunInBackground(() =>
                {
                    string[] vehicleMakes = new[] { Strings.MyVehicleMakeIsNotListedText }.Union(_vehicleCatalog.GetMakes(year)).ToArray();
                    ThreadHelper.PostToUiThreadGuarded(() => ShowMakePicker(vehicleMakes));
                });
            }
        }

        /// <summary>
        /// A list of length one holds only the not-listed entry, meaning the catalog has no makes
        /// for that year; the user is asked to type the make instead of seeing a one-item picker.
        /// </summary>
        private void ShowMakePicker(string[] vehicleMakes)
        {
            if (vehicleMakes.Length == 1)
            {
                DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleMakeText, Strings.MakeText, null);
            }
            else
            {
                var editor = new SingleChoiceDialog(vehicleMakes, _makeEntry.Value, Strings.MakeText, value => SelectVehicleMake(vehicleMakes, value));
                editor.Show4(this);
            }
        }

        /// <summary>
        /// Same rules as SelectVehicleYear: an unchanged value is ignored, index 0 clears the box
        /// and allows empty entry, anything else is stored and refreshed. Choosing a new make
        /// leaves the model and option boxes as they were.
        /// </summary>
        private void SelectVehicleMake(string[] vehicleMakes, string value)
        {
            if (value != _makeEntry.Value)
            {
                if (string.Equals(value, vehicleMakes[0]))
                {
                    _makeEntry.Value = string.Empty;
                    _makeEntry.IsEmptyAllowed = true;
                    DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleMakeText, Strings.MakeText, null);
                }
                else
                {
                    _makeEntry.Value = value;
                    UpdateModelView(true);
                }
            }
        }

        /// <summary>
        /// Make and year are read on the UI thread before the background query starts, so the
        /// lambda works on a snapshot rather than the live text boxes.
        /// </summary>
        private void ShowModelListWithCurrentEntryAtTop()
        {
            string make = _makeEntry.Value;
            if (!string.IsNullOrEmpty(make) && int.TryParse(_year.Value, out int year))
            {
                ThreadHelper.RunInBackground(() =>
                {
                    string[] vehicleModels = new[] { Strings.MyVehicleModelIsNotListedText }.Union(_vehicleCatalog.GetModels(year, make)).ToArray();
                    ThreadHelper.PostToUiThreadGuarded(() => ShowModelPicker(vehicleModels));
                });
            }
        }

        /// <summary>
        /// A single-entry list means the catalog has no models for that year and make, so the user
        /// is asked to type one.
        /// </summary>
        private void ShowModelPicker(string[] vehicleModels)
        {
            if (vehicleModels.Length == 1)
            {
                DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleModelText, Strings.ModelText, null);
            }
            else
            {
                var editor = new SingleChoiceDialog(vehicleModels, _modelEntry.Value, Strings.ModelText, value => SelectVehicleModel(vehicleModels, value));
                editor.Show4(this);
            }
        }

        /// <summary>
        /// Same selection rules as the year and make pickers, applied to the model box.
        /// </summary>
        private void SelectVehicleModel(string[] vehicleModels, string value)
        {
            if (value != _modelEntry.Value)
            {
                if (string.Equals(value, vehicleModels[0]))
                {
                    _modelEntry.Value = string.Empty;
                    _modelEntry.IsEmptyAllowed = true;
                    DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleModelText, Strings.ModelText, null);
                }
                else
                {
                    _modelEntry.Value = value;
                    UpdateModelView(true);
                }
            }
        }

        /// <summary>
        /// The option list needs year, make and model together; the three values are captured
        /// before going to the background.
        /// </summary>
        private void ShowOptionListWithCurrentEntryAtTop()
        {
            string make = _makeEntry.Value;
            string model = _modelEntry.Value;
            if (!string.IsNullOrEmpty(make) && !string.IsNullOrEmpty(model) && int.TryParse(_year.Value, out int year))
            {
                ThreadHelper.RunInBackground(() =>
                {
                    string[] vehicleOptions = new[] { Strings.MyVehicleOptionIsNotListedText }.Union(_vehicleCatalog.GetOptions(year, make, model)).ToArray();
                    ThreadHelper.PostToUiThreadGuarded(() => ShowOptionPicker(vehicleOptions));
                });
            }
        }

        /// <summary>
        /// A single-entry list means no catalog options exist for that year, make and model.
        /// </summary>
        private void ShowOptionPicker(string[] vehicleOptions)
        {
            if (vehicleOptions.Length == 1)
            {
                DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleOptionText, Strings.OptionText, null);
            }
            else
            {
                var editor = new SingleChoiceDialog(vehicleOptions, _optionEntry.Value, Strings.OptionText, value => SelectVehicleOption(vehicleOptions, value));
                editor.Show4(this);
            }
        }

        /// <summary>
        /// Same selection rules as the other pickers, applied to the option box.
        /// </summary>
        private void SelectVehicleOption(string[] vehicleOptions, string value)
        {
            if (value != _optionEntry.Value)
            {
                if (string.Equals(value, vehicleOptions[0]))
                {
                    _optionEntry.Value = string.Empty;
                    _optionEntry.IsEmptyAllowed = true;
                    DialogHelper.ShowOkDialog(this, Strings.PleaseEnterVehicleOptionText, Strings.OptionText, null);
                }
                else
                {
                    _optionEntry.Value = value;
                    UpdateModelView(true);
                }
            }
        }

        /// <summary>
        /// Copies the active vehicle into every control and starts the supported-PID lookup.
        /// Volumetric efficiency is shown as a percentage: stored 0.85 appears as 85, and
        /// UpdateVehicleFromControls divides by 100 again. A null VIN shows the not-available text.
        /// It writes straight to bound controls, so InitializeControls must have run.
        /// </summary>
        private void PopulateVehicleDetails()
        {
            _make.Text = _activeVehicle.GetName();
            _model.Text = _activeVehicle.GetVin() ?? Strings.NotAvailableText;
            _model.Enabled = false;
            FindViewById<TextView>(Resource.Id.VehicleEditor_VINLabel).Text = Strings.VehicleIdentificationNumberText;
            _engineType.SetSelection(((EnumArrayAdapter<EngineType>)_engineType.Adapter).GetItemIndex(_activeVehicle.GetEngineType()));
            _fuelType.SetSelection(((EnumArrayAdapter<App.Devices.FuelType>)_fuelType.Adapter).GetItemIndex(_activeVehicle.GetFuelType()));
            _displacement.Text = _activeVehicle.GetDisplacementLiters().ToString();
            _volumetricEfficiency.Text = (100 * _activeVehicle.GetVolumetricEfficiency()).ToString();
            _brakeSpecificFuelConsumption.Text = _activeVehicle.GetBrakeSpecificFuelConsumption().ToString();
            _aspiration.SetSelection(((EnumArrayAdapter<AspirationType>)_aspiration.Adapter).GetItemIndex(_activeVehicle.GetAspiration()));
            _fuelCost.Text = _activeVehicle.GetFuelCost().ToString(StringTable.ReadTextBlock054());
            _fuelTankCapacity.Text = _activeVehicle.GetFuelTankCapacity().ToString(StringTable.ReadTextBlock102());
            _speedScalingFactor.Text = _activeVehicle.GetSpeedScaleFactor().ToString();
            _fuelEconomyScalingFactor.Text = _activeVehicle.GetFuelEconomyScaleFactor().ToString();
            // The VIN prompt path is taken only for an existing vehicle that has a VIN, whose
            // prompt was never shown, and that lacks a year or make. In that case the build fields
            // are filled after decoding by ApplyVinAndFields rather than here.
            if (!_isNewVehicle && !_activeVehicle.GetBuildInfo().IsBuildPromptShown()
                && (string.IsNullOrEmpty(_activeVehicle.GetYear()) || string.IsNullOrEmpty(_activeVehicle.GetMake()))
                && !string.IsNullOrEmpty(_activeVehicle.GetVin()))
            {
                ThreadHelper.RunInBackground(ShowVehicleBuildOrVinAlert);
            }
            else
            {
                _year.Value = _activeVehicle.GetYear();
                _makeEntry.Value = _activeVehicle.GetMake();
                _modelEntry.Value = _activeVehicle.GetModel();
                _optionEntry.Value = _activeVehicle.GetOption();
            }
            // Runs on every full populate, so the PID section always matches the vehicle just
            // shown.
            ThreadHelper.RunInBackground(CheckVehicleForSupportedPids);
        }

        /// <summary>
        /// Fills the four build fields from a single decoded build without refreshing the view; the
        /// values reach the vehicle only when UpdateVehicleFromControls runs.
        /// </summary>
        private void ShowDecodedBuildMenu(VinBuild parent)
        {
            _year.Value = parent.GetModelYear();
            _makeEntry.Value = parent.GetMake();
            _modelEntry.Value = parent.GetModel();
            _optionEntry.Value = parent.GetOption();
        }

        /// <summary>
        /// Shows the build chooser over the given candidates with the two callbacks. When
        /// showLaterMenu is true the vehicle is marked as having had its build prompt, so later
        /// ShowActiveVehicle and PopulateVehicleDetails calls do not prompt again. The
        /// DialogManager is disposed at the end of the using block.
        /// </summary>
        private void ShowVinDecodingBuildMenu(List<Vehicle2> vinPropertiesChildren, bool showLaterMenu, Action<Vehicle2> sendFirstChoice, Action<Vehicle> sendParent = null)
        {
            using (var hostContext = new DialogManager(this))
            {
                var vinMenuControl = new VehicleSelectionDialog(vinPropertiesChildren, false, showLaterMenu);
                vinMenuControl.Show(hostContext, sendFirstChoice, sendParent);
                if (showLaterMenu)
                {
                    _activeVehicle.GetBuildInfo().SetBuildPromptShown(true);
                }
            }
        }

        /// <summary>
        /// Copies the chosen candidate's build into the fields and refreshes without repopulating
        /// from the vehicle, so the chosen values stay visible until they are saved.
        /// </summary>
        private void DecodePopulateMenuWithMatchingPropertiesFromVin(Vehicle2 buildFromDecoder)
        {
            _year.Value = buildFromDecoder.GetVehicle().GetYear();
            _makeEntry.Value = buildFromDecoder.GetVehicle().GetMake();
            _modelEntry.Value = buildFromDecoder.GetVehicle().GetModel();
            _optionEntry.Value = buildFromDecoder.GetVehicle().GetOption();
            UpdateModelView(true);
        }

        /// <summary>
        /// Refreshes the screen for the active vehicle. Unless its build prompt was already shown,
        /// it checks in the background whether VIN decoding offers builds with enhanced
        /// diagnostics, and ShowVehicleBuildOrVinAlert(List) presents any it finds.
        /// </summary>
        private void ShowActiveVehicle()
        {
            UpdateModelView(false);
            if (_activeVehicle != null && !_activeVehicle.GetBuildInfo().IsBuildPromptShown())
            {
                string year = _activeVehicle.GetYear();
                string make = _activeVehicle.GetMake();
                string model = _activeVehicle.GetModel();
                string option = _activeVehicle.GetOption();
                CheckForEnhancedVinBuilds(year, make, model, option, ShowVehicleBuildOrVinAlert);
            }
        }

        /// <summary>
        /// Wraps each decoded build as a Vehicle2 candidate. Engine, transmission, gear count,
        /// drive type and aspiration are taken from the active vehicle, while year, make, model,
        /// option and the enhanced flag come from the build. updateClick is passed on as
        /// showLaterMenu.
        /// </summary>
        private void SelectChildPerformedVehicleUpdateBuild(List<VinBuild> dataToUpdate, bool updateClick)
        {
            List<Vehicle2> childrenList = new List<Vehicle2>();
            foreach (VinBuild childItem in dataToUpdate)
            {
                Vehicle item = new Vehicle();
                item.SetEngine(_activeVehicle.GetEngine());
                item.SetTransmissionType(_activeVehicle.GetTransmissionType());
                item.SetNumberOfGears(_activeVehicle.GetNumberOfGears());
                item.SetDriveType(_activeVehicle.GetDriveType());
                item.SetAspiration(_activeVehicle.GetAspiration());
                item.SetYear(childItem.GetModelYear());
                item.SetMake(childItem.GetMake());
                item.SetModel(childItem.GetModel());
                item.SetOption(childItem.GetOption());
                Vehicle2 newChildChoice = new Vehicle2();
                newChildChoice.SetVehicle(item);
                newChildChoice.SetIsEnhanced(childItem.HasEnhancedDiagnostics());
                childrenList.Add(newChildChoice);
            }
            ShowVinDecodingBuildMenu(childrenList, updateClick, VinDecodingUpdatedWithSelection);
        }

        /// <summary>
        /// Splits the build check into two flags. With year "2015" and make, model and option all
        /// filled, yearValue is 2015 and both flags are true. A blank option makes both false with
        /// yearValue 0. Year "abc" with the rest filled gives hasModelAndOption true and
        /// hasAllInformation false. TryParse runs only when model and option exist, so yearValue is
        /// set to 0 first.
        /// </summary>
        private void ParseBuild(string year, string make, string model, string option, out int yearValue, out bool hasModelAndOption, out bool hasAllInformation)
        {
            hasModelAndOption = !string.IsNullOrWhiteSpace(model) && !string.IsNullOrWhiteSpace(option);
            yearValue = 0;
            hasAllInformation = hasModelAndOption && int.TryParse(year, out yearValue) && !string.IsNullOrWhiteSpace(make);
        }

        /// <summary>
        /// Shows a progress dialog, then decides off the UI thread whether VIN decoding yields
        /// enhanced builds. For a complete build the catalog already supports, the VIN is not
        /// decoded and the answer is false. Otherwise the answer is true if any decoded build has
        /// enhanced diagnostics. FinishVinLookup receives the answer on the UI thread.
        /// </summary>
        private void CheckForEnhancedVinBuilds(string year, string make, string model, string option, Action<List<VinBuild>> retryHasBuildsWithEnhanced)
        {
            _loadingExtrasAlert = DialogHelper.ShowProgressDialog(this, Strings.InitializingText, string.Empty, global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
            ParseBuild(year, make, model, option, out int yearValue, out bool hasModelAndOption, out bool hasAllInformation);
            List<VinBuild> vinProperties = null;
            if (hasAllInformation)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    bool vinDecodingHasEnhancedBuilds = false;
                    try
                    {
                        // Always true on this path, because hasAllInformation already includes
                        // hasModelAndOption.
                        if (hasModelAndOption)
                        {
                            bool enhancedDiagnosticsAvailable = _vehicleCatalog.SupportsEnhancedDiagnostics(yearValue, make, model, option);
                            if (!enhancedDiagnosticsAvailable)
                            {
                                vinDecodingHasEnhancedBuilds = DecodeVinHasEnhancedBuilds(out vinProperties);
                            }
                        }
                    }
                    finally
                    {
                        // Posted from finally so the progress dialog closes even if the catalog or
                        // decoder throws; the exception still propagates on the background thread.
                        ThreadHelper.PostToUiThreadGuarded(() => FinishVinLookup(vinDecodingHasEnhancedBuilds, vinProperties, retryHasBuildsWithEnhanced));
                    }
                });
                return;
            }
            // Incomplete build: the VIN is decoded directly, with no catalog check first.
            ThreadHelper.RunInBackground(() =>
            {
                bool vinDecodingHasEnhancedBuilds = DecodeVinHasEnhancedBuilds(out vinProperties);
                ThreadHelper.PostToUiThreadGuarded(() => FinishVinLookup(vinDecodingHasEnhancedBuilds, vinProperties, retryHasBuildsWithEnhanced));
            });
        }

        /// <summary>
        /// Invokes the callback with the decoded builds only when at least one has enhanced
        /// diagnostics; the progress dialog is closed in finally even if the callback throws.
        /// </summary>
        private void FinishVinLookup(bool vinDecodingHasEnhancedBuilds, List<VinBuild> vinProperties, Action<List<VinBuild>> retryHasBuildsWithEnhanced)
        {
            try
            {
                if (vinDecodingHasEnhancedBuilds)
                {
                    retryHasBuildsWithEnhanced(vinProperties);
                }
            }
            finally
            {
                AlertDialog dialog = _loadingExtrasAlert;
                _loadingExtrasAlert = null;
                DialogHelper.DismissDialog(dialog);
            }
        }

        /// <summary>
        /// For a complete build, enhanced diagnostics count as available only if the catalog
        /// supports them and the purchase service has no pending download for that year and make.
        /// The callback gets the answer on the UI thread; a failed query reports false because the
        /// post sits in finally. For an incomplete build notAllInformation runs at once on the
        /// calling thread.
        /// </summary>
        private void CheckEnhancedDiagnosticsAvailable(string year, string make, string model, string option, Action notAllInformation, Action<bool> runAfterEnhancedCheckIfHasAllInformation)
        {
            ParseBuild(year, make, model, option, out int yearValue, out bool hasModelAndOption, out bool hasAllInformation);
            if (hasAllInformation)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    bool enhancedDiagnosticsAvailable = false;
                    try
                    {
                        if (hasModelAndOption)
                        {
                            enhancedDiagnosticsAvailable = _vehicleCatalog.SupportsEnhancedDiagnostics(yearValue, make, model, option) && !AppCore.PurchaseService.HasPendingDownload(yearValue, make);
                        }
                    }
                    finally
                    {
                        if (runAfterEnhancedCheckIfHasAllInformation != null)
                        {
                            ThreadHelper.PostToUiThreadGuarded(() => runAfterEnhancedCheckIfHasAllInformation(enhancedDiagnosticsAvailable));
                        }
                    }
                });
                return;
            }
            notAllInformation?.Invoke();
        }

        /// <summary>
        /// Takes the alert out of the field before dismissing it, so a repeated call finds null and
        /// does nothing.
        /// </summary>
        private void DismissWaitForExtrasAlert()
        {
            AlertDialog dialog = _waitForExtrasToLoadAlert;
            _waitForExtrasToLoadAlert = null;
            if (dialog != null)
            {
                dialog.Dismiss();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Decodes the active vehicle's VIN against the shared VehicleDatabase; returns true if any
        /// decoded build has enhanced diagnostics, and false for an empty result.
        /// </summary>
        private bool DecodeVinHasEnhancedBuilds(out List<VinBuild> vinProperties)
        {
            vinProperties = VinDecoder.Decode(_activeVehicle.GetVin(), VehicleDatabase.GetInstance());
            return vinProperties.Any(build => build.HasEnhancedDiagnostics());
        }

        /// <summary>
        /// Central refresh. The first call inflates the controls and forces a full populate. Later
        /// calls with buildChanged true keep the edited fields and only recompute dependent
        /// sections. Picker buttons follow _extrasPresent. With a diagnostic report, applicable
        /// vehicles get the enhanced-network selector. Without one, the enhanced controls are
        /// hidden and the extras layout may appear after an availability check.
        /// </summary>
        private void UpdateModelView(bool buildChanged)
        {
            if (!_uiLoaded)
            {
                _uiLoaded = true;
                // The freshly inflated controls are empty, so the first call must populate them
                // whatever the caller asked for.
                buildChanged = false;
                InitializeControls();
            }
            ShowMagicButtonsAfterLoad();
            // Hidden on every refresh; only ShowExtrasLayout, after the availability check below,
            // can show it again.
            _extrasLayout.Visibility = ViewStates.Gone;
            _yearListMagic.Enabled = _extrasPresent;
            _makeListMagic.Enabled = _extrasPresent;
            _modelListMagic.Enabled = _extrasPresent;
            _optionListMagic.Enabled = _extrasPresent;
            if (_activeVehicle != null)
            {
                if (!buildChanged)
                {
                    PopulateVehicleDetails();
                }
                if (AppCore.DiagnosticService != null)
                {
                    DiagnosticReport accessInterface = AppCore.DiagnosticService.GetDiagnosticReport();
                    if (accessInterface != null)
                    {
                        // Rescan is offered only with a live connection on a detected protocol and
                        // an active session.
                        if (AppCore.Clock.GetConnection().IsConnected() && AppInfo.IsDetectedProtocol(AppCore.Clock.GetConnection().GetProtocol()) && AppCore.GetActiveSession() != null)
                        {
                            _rescanSupportedPIDsButton.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _rescanSupportedPIDsButton.Visibility = ViewStates.Gone;
                        }
                        // Applicability uses the saved vehicle's build, not the field values. For
                        // a vehicle it does not apply to, the method returns early. The enhanced
                        // controls then keep their previous visibility and the extras check is
                        // skipped.
                        if (!accessInterface.IsApplicable(_activeVehicle.GetYearValue(), _activeVehicle.GetMake(), _activeVehicle.GetModel(), _activeVehicle.GetOption()))
                        {
                            return;
                        }
                        // The adapter starts with a prompt item that has no device status. The
                        // vehicle's saved protocol and network are then preselected.
                        EnhancedNetworkItem defaultItem = new EnhancedNetworkItem(Strings.PromptText, default(App.Devices.DeviceStatus?), StringTable.ReadTextBlock101(), null);
                        EnhancedNetworkAdapter spinnerAdapter = NetworkSelector.CreateNetworkAdapter(this, accessInterface, true, defaultItem);
                        spinnerAdapter.SelectNetwork(_activeVehicle.GetEnhancedProtocol(), _activeVehicle.GetEnhancedNetwork());
                        _enhanced.Adapter = spinnerAdapter;
                        _enhancedNetworkCaption.Visibility = ViewStates.Visible;
                        _enhanced.Visibility = ViewStates.Visible;
                        _enhancedNetworkButton.Visibility = ViewStates.Visible;
                        return;
                    }
                }
                // Reached when there is no diagnostic service or no report: every enhanced control
                // is hidden and the spinner's adapter dropped, so UpdateVehicleFromControls will
                // not write a network.
                _rescanSupportedPIDsButton.Visibility = ViewStates.Gone;
                _enhancedNetworkCaption.Visibility = ViewStates.Gone;
                _enhanced.Visibility = ViewStates.Gone;
                _enhanced.Adapter = null;
                _enhancedNetworkButton.Visibility = ViewStates.Gone;
                if (_extrasPresent)
                {
                    // Unlike the applicability check above, this uses the current field values, so
                    // unsaved build edits change whether the extras layout appears.
                    string year = _year.Value;
                    string msgMake = _makeEntry.Value;
                    string msgModel = _modelEntry.Value;
                    string msgOption = _optionEntry.Value;
                    CheckEnhancedDiagnosticsAvailable(year, msgMake, msgModel, msgOption, null, ShowExtrasLayout);
                }
            }
        }

        /// <summary>
        /// Lists every loaded vehicle by display name with the active one preselected.
        /// selectedItemPosition stays -1, meaning no preselection, when none matches. The dialog
        /// cannot be cancelled; ActivateSelectedVehicle closes it after a choice.
        /// </summary>
        private void ShowVehiclePicker()
        {
            if (_vehicles != null)
            {
                int selectedItemPosition = -1;
                string[] vehicleSelectionList = new string[_vehicles.Count];
                for (int indexVehicleList = 0; indexVehicleList < vehicleSelectionList.Length; indexVehicleList++)
                {
                    if (_activeVehicle != null && _activeVehicle.IsSameVehicle(_vehicles[indexVehicleList]))
                    {
                        selectedItemPosition = indexVehicleList;
                    }
                    vehicleSelectionList[indexVehicleList] = VehicleFormatter.GetDisplayName(_vehicles[indexVehicleList]);
                }
                new AlertDialog.Builder(this).SetTitle(Strings.SelectVehicleText).SetSingleChoiceItems(vehicleSelectionList, selectedItemPosition, ActivateSelectedVehicle).SetCancelable(false).Show();
            }
        }

        /// <summary>
        /// Writes the controls into the active vehicle, saves it in the background and, when year,
        /// make, model or option changed, passes it to VehicleSyncService. Numbers are read with
        /// double.TryParse in the current culture. Text that fails to parse or fails a range check
        /// leaves the stored value untouched.
        /// </summary>
        private void UpdateVehicleFromControls()
        {
            if (_activeVehicle != null)
            {
                bool vehicleBuildUpdated = false;
                _activeVehicle.SetName(_make.Text);
                // An empty or non-integer year leaves the stored year untouched, while make, model
                // and option below are written even when empty.
                if (int.TryParse(_year.Value, out int year))
                {
                    // The parsed year is compared in canonical form. Stored "2015" with box text "
                    // 2015" parses to 2015, counts as unchanged and is saved as "2015".
                    vehicleBuildUpdated |= _activeVehicle.GetYear() != year.ToString();
                    _activeVehicle.SetYear(year.ToString());
                }
                vehicleBuildUpdated |= _activeVehicle.GetMake() != _makeEntry.Value;
                vehicleBuildUpdated |= _activeVehicle.GetModel() != _modelEntry.Value;
                vehicleBuildUpdated |= _activeVehicle.GetOption() != _optionEntry.Value;
                _activeVehicle.SetMake(_makeEntry.Value);
                _activeVehicle.SetModel(_modelEntry.Value);
                _activeVehicle.SetOption(_optionEntry.Value);
                // Spinner positions map back to enum values through the same adapters
                // InitializeControls attached.
                _activeVehicle.SetEngineType(((EnumArrayAdapter<EngineType>)_engineType.Adapter).GetItem(_engineType.SelectedItemPosition));
                _activeVehicle.SetFuelType(((EnumArrayAdapter<App.Devices.FuelType>)_fuelType.Adapter).GetItem(_fuelType.SelectedItemPosition));
                _activeVehicle.SetAspiration(((EnumArrayAdapter<AspirationType>)_aspiration.Adapter).GetItem(_aspiration.SelectedItemPosition));
                if (double.TryParse(_displacement.Text, out double newValue))
                {
                    _activeVehicle.SetDisplacementLiters(newValue);
                }

                // The accepted range is above 0 up to 200 percent, stored as a fraction: 85
                // becomes 0.85, while 0 or 250 is ignored.
                if (double.TryParse(_volumetricEfficiency.Text, out newValue) && newValue > 0 && newValue <= 200)
                {
                    _activeVehicle.SetVolumetricEfficiency(0.01 * (newValue));
                }
                if (double.TryParse(_brakeSpecificFuelConsumption.Text, out newValue) && newValue > 0)
                {
                    _activeVehicle.SetBrakeSpecificFuelConsumption(newValue);
                }
                if (double.TryParse(_fuelCost.Text, out newValue) && newValue > 0)
                {
                    _activeVehicle.SetFuelCost(newValue);
                }
                // Only applies when the spinner holds an EnhancedNetworkAdapter, that is, after
                // UpdateModelView showed the selector. A selected item without a network clears
                // the stored network name.
                if (_enhanced.Adapter is EnhancedNetworkAdapter enhancedAdapter)
                {
                    EnhancedNetworkItem selectedItem = enhancedAdapter.SelectedItem;
                    if (selectedItem != null)
                    {
                        _activeVehicle.SetEnhancedProtocol(selectedItem.ObdProtocol);
                        if (selectedItem.Network == null)
                        {
                            _activeVehicle.SetEnhancedNetwork(null);
                        }
                        else
                        {
                            _activeVehicle.SetEnhancedNetwork(selectedItem.Network.GetName());
                        }
                    }
                }
                if (double.TryParse(_fuelTankCapacity.Text, out newValue) && newValue > 0)
                {
                    _activeVehicle.SetFuelTankCapacity(newValue);
                }
                // Scale factors accept any parsed number, including zero or negative. The text is
                // then rewritten from the vehicle, so input that did not parse visibly reverts.
                if (double.TryParse(_fuelEconomyScalingFactor.Text, out newValue))
                {
                    _activeVehicle.SetFuelEconomyScaleFactor(newValue);
                }
                _fuelEconomyScalingFactor.Text = _activeVehicle.GetFuelEconomyScaleFactor().ToString();
                if (double.TryParse(_speedScalingFactor.Text, out newValue))
                {
                    _activeVehicle.SetSpeedScaleFactor(newValue);
                }
                _speedScalingFactor.Text = _activeVehicle.GetSpeedScaleFactor().ToString();
                // Captured so the background save works on this vehicle even if _activeVehicle is
                // replaced before the save runs.
                Vehicle vehicleToSave = _activeVehicle;
                ThreadHelper.RunInBackground(() => DashboardRepository.SaveVehicle(vehicleToSave));
                // Sync runs only when the build itself changed, not for edits to name, fuel or
                // scale values.
                if (vehicleBuildUpdated)
                {
                    VehicleSyncService.ProcessVehicle(_activeVehicle);
                }
            }
        }

        /// <summary>
        /// Opens the add-vehicle dialog; OnVehicleAdded handles a plain result and
        /// OnVehicleAddedWithBuilds a result that comes with candidate builds.
        /// </summary>
        private void AddNewVehicle()
        {
            try
            {
                AddVehicleDialog vehicleAdder = new AddVehicleDialog();
                vehicleAdder.ShowAddVehicleDialog(this, OnVehicleAdded, OnVehicleAddedWithBuilds);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Makes _activeVehicle the connection's active vehicle, passing true where the other call
        /// sites pass false. It then repopulates the screen and reloads the vehicle list in the
        /// background so the picker includes the new entry.
        /// </summary>
        private void ActivateNewVehicle()
        {
            AppCore.ConnectionService.SetActiveVehicle(_activeVehicle, true);
            UpdateModelView(false);
            ThreadHelper.RunInBackground(ReloadVehicles);
        }

        /// <summary>
        /// The picker-button handlers mirror the empty-field handlers but show errors on screen.
        /// </summary>
        private void OnApplyYearClick(object sender, EventArgs e)
        {
            try
            {
                ShowYearListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        private void OnApplyMakeClick(object sender, EventArgs e)
        {
            try
            {
                ShowMakeListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        private void OnApplyModelClick(object sender, EventArgs e)
        {
            try
            {
                ShowModelListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        private void OnApplyOptionClick(object sender, EventArgs e)
        {
            try
            {
                ShowOptionListWithCurrentEntryAtTop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Called with the tapped index. When a different vehicle is chosen, the controls are first
        /// saved into the current one. UpdateVehicleFromControls writes to _activeVehicle, so it
        /// must run before the field is replaced. The dialog is dismissed and disposed in every
        /// case.
        /// </summary>
        private void ActivateSelectedVehicle(object sender, DialogClickEventArgs e)
        {
            try
            {
                AlertDialog dialog = (AlertDialog)sender;
                try
                {
                    int i = e.Which;
                    // Negative Which values are dialog button codes, not list positions, so they
                    // select nothing.
                    if (i >= 0)
                    {
                        if (_activeVehicle == null || !_activeVehicle.IsSameVehicle(_vehicles[i]))
                        {
                            UpdateVehicleFromControls();
                            _activeVehicle = _vehicles[i];
                            AppCore.ConnectionService.SetActiveVehicle(_activeVehicle, false);
                            ShowActiveVehicle();
                        }
                    }
                }
                finally
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the enhanced network viewer; no data is passed with the intent.
        /// </summary>
        private void OnEnhancedNetworkViewClick(object sender, EventArgs e)
        {
            try
            {
                Intent enhancedNetworkViewerActivity = new Intent(this, typeof(EnhancedNetworkViewerActivity));
                StartActivity(enhancedNetworkViewerActivity);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// The list is handed over through a static property before the viewer starts; nothing
        /// opens when no PIDs were found.
        /// </summary>
        private void OnViewSupportedPIDsClick(object sender, EventArgs e)
        {
            try
            {
                var returnSupportedPIDs = _pidsSupportedByVehicle;
                if (returnSupportedPIDs != null && returnSupportedPIDs.Count > 0)
                {
                    Intent supportedPIDsViewerActivity = new Intent(this, typeof(SupportedPIDsViewerActivity));
                    SupportedPIDsViewerActivity.NeedsExtraData = returnSupportedPIDs;
                    StartActivity(supportedPIDsViewerActivity);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Forces a PID rescan; the outcome arrives through RecheckSupportedPIDs, registered in
        /// OnStart.
        /// </summary>
        private void OnRescanSupportedPIDs(object sender, EventArgs e)
        {
            try
            {
                AppCore.ConnectionService.ScanSupportedPids(true, null);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Subscribes to purchase updates and PID-scan notifications; OnStop removes both, so these
        /// handlers run only while the screen is started.
        /// </summary>
        protected override void OnStart()
        {
            try
            {
                TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleYear);
                base.OnStart();
                AppCore.PurchaseService.PurchasesUpdated += OnExtrasDataResponse;
                AppCore.ConnectionService.AddSupportedPidsScannedHandler(RecheckSupportedPIDs);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                UpdateModelView(false);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Removes the handlers added in OnStart, saves any edits into the active vehicle and
        /// refreshes the connection's view of it.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                base.OnStop();
                AppCore.PurchaseService.PurchasesUpdated -= OnExtrasDataResponse;
                AppCore.ConnectionService.RemoveSupportedPidsScannedHandler(RecheckSupportedPIDs);
                if (_activeVehicle != null)
                {
                    UpdateVehicleFromControls();
                    AppCore.ConnectionService.RefreshActiveVehicle();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Closes any progress dialog still open so none outlives the activity; each field is
        /// cleared first, so later completion callbacks find null.
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                base.OnDestroy();
                AlertDialog cancelWaitForAllExtrasToLoad = _loadingDialog;
                _loadingDialog = null;
                DialogHelper.DismissDialog(cancelWaitForAllExtrasToLoad);
                AlertDialog loadingDialog = _loadingVehiclesAlert;
                _loadingVehiclesAlert = null;
                DialogHelper.DismissDialog(loadingDialog);
                AlertDialog cancelVehicleLoadingExtras = _loadingExtrasAlert;
                _loadingExtrasAlert = null;
                DialogHelper.DismissDialog(cancelVehicleLoadingExtras);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.VehicleEditorMenu, menu);
            return true;
        }

        /// <summary>
        /// Vehicle-changing menu actions are refused while connected. Delete confirms, clears the
        /// vehicle's data and reloads through LoadSelectedVehicle. Select loads the list on first
        /// use, synchronously on the UI thread, and shows the picker when vehicles exist. Add
        /// confirms and opens the add dialog. Other items go to the base class; an exception is
        /// logged and false returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.VehicleEditorMenu_DeleteVehicle:
                        // Captured before the dialog so the confirmation deletes this vehicle even
                        // though _activeVehicle is cleared first.
                        Vehicle activeVehicle = _activeVehicle;
                        if (AppCore.Clock.GetConnection().IsConnected())
                        {
                            Toast.MakeText(this, Strings.CannotDeleteVehicleWhileConnectedText, ToastLength.Long).Show();
                        }
                        else if (activeVehicle != null)
                        {
                            DialogHelper.ShowYesNoDialog(this, Strings.ConfirmDeleteVehicleText, Strings.DeleteText, (o, args) =>
                            {
                                try
                                {
                                    if (args.Which == (int)DialogButtonType.Positive)
                                    {
                                        // Cleared before LoadSelectedVehicle so the screen no
                                        // longer holds the deleted vehicle; LoadSelectedVehicle
                                        // then asks the connection service for the active one.
                                        _activeVehicle = null;
                                        AppCore.ConnectionService.ClearVehicleData(activeVehicle);
                                        LoadSelectedVehicle();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
                                }
                            });
                        }
                        return true;
                    case Resource.Id.VehicleEditorMenu_SelectVehicle:
                        if (AppCore.Clock.GetConnection().IsConnected())
                        {
                            Toast.MakeText(this, Strings.CannotChangeVehicleWhileConnectedText, ToastLength.Long).Show();
                        }
                        else
                        {
                            if (_vehicles == null)
                            {
                                _vehicles = DashboardRepository.GetVehicles();
                            }
                            if (_vehicles != null && _vehicles.Count > 0)
                            {
                                ShowVehiclePicker();
                            }
                        }
                        return true;
                    case Resource.Id.VehicleEditorMenu_AddVehicle:
                        if (AppCore.Clock.GetConnection().IsConnected())
                        {
                            DialogHelper.ShowOkDialog(this, Strings.CannotChangeVehicleWhileConnectedText, Strings.WarningCaption, null);
                        }
                        else
                        {
                            DialogHelper.ShowYesNoDialog(this, Strings.ConfirmManuallyAddVehicleText, Strings.PleaseConfirmCaption, AddNewVehicle, null);
                        }
                        return true;
                }
                return base.OnOptionsItemSelected(item);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Raised by any build field whose text changed; refreshes dependent sections without
        /// overwriting the edited fields.
        /// </summary>
        private void ApplyOverrideChange(object sender, EventArgs e)
        {
            try
            {
                UpdateModelView(true);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Called by the connection service after a PID scan; it moves to the activity's UI thread,
        /// refreshes and then re-queries supported PIDs in the background.
        /// </summary>
        private void RecheckSupportedPIDs(object sender, EventArgs e)
        {
            if (_activeVehicle != null)
            {
                ThreadHelper.RunOnActivityUiThread(this, () =>
                {
                    UpdateModelView(true);
                    ThreadHelper.RunInBackground(CheckVehicleForSupportedPids);
                });
            }
        }

        /// <summary>
        /// Saves the controls first so the download lookup uses the year and make now in the boxes.
        /// If a download exists, it shows the wait alert, clears the abort flag and asks the
        /// purchase service to load. The answer comes back through OnExtrasDataResponse.
        /// </summary>
        private void OnPurchaseExtrasClick(object sender, EventArgs e)
        {
            try
            {
                UpdateVehicleFromControls();
                _currentProductCategory = AddOnStore.FindDownload(_activeVehicle.GetYearValue(), _activeVehicle.GetMake());
                if (_currentProductCategory != null)
                {
                    ShowWaitForExtrasDialog();
                    _abortPopupLoad = false;
                    AppCore.PurchaseService.Load(null);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Ignored once the user has cancelled. A changed, non-empty result is matched in the
        /// background. A changed but empty one closes the alert and shows the check-internet
        /// message. An unchanged result reports that extras could not load. On error the alert is
        /// dismissed and any failure of that dismissal is swallowed.
        /// </summary>
        private void OnExtrasDataResponse(object sender, PurchasesUpdatedEventArgs e)
        {
            try
            {
                if (!_abortPopupLoad)
                {
                    if (e.Changed)
                    {
                        List<ProductGroup> productCategories = e.Purchases;
                        if (productCategories != null && productCategories.Count > 0)
                        {
                            ThreadHelper.RunInBackground(() => LoadAddOns(productCategories));
                        }
                        else
                        {
                            DismissWaitForExtrasAlert();
                            DialogHelper.ShowOkDialog(this, Strings.NoAddOnsLoadedCheckInternetText, Strings.InternetRequiredTitleText, null);
                        }
                    }
                    else
                    {
                        DismissWaitForExtrasAlert();
                        DialogHelper.ShowOkDialog(this, Strings.ExtrasCouldNotBeLoadedText, Strings.UnableToLoadExtrasText, null);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
                try
                {
                    _waitForExtrasToLoadAlert?.Dismiss();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Groups the products into content packs and picks the pack holding the current download's
        /// product. The UI thread then opens that pack, or just closes the alert when none matches
        /// or grouping throws.
        /// </summary>
        private void LoadAddOns(List<ProductGroup> productCategories)
        {
            try
            {
                List<ContentPack> packs = AppCore.PurchaseService.BuildDownloadGroups(productCategories);
                ContentPack category = packs.Find(IsCurrentProductPack);
                if (category != null)
                {
                    ThreadHelper.PostToUiThreadGuarded(() => OpenProductScreens(category));
                }
                else
                {
                    ThreadHelper.PostToUiThreadGuarded(DismissWaitForExtrasAlert);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
                ThreadHelper.PostToUiThreadGuarded(DismissWaitForExtrasAlert);
            }
        }

        /// <summary>
        /// Starts the list screen and then the details screen, each fed through a static property
        /// set before its StartActivity, so the details screen opens on top of the list. The wait
        /// alert is closed in finally.
        /// </summary>
        private void OpenProductScreens(ContentPack category)
        {
            try
            {
                DownloadGroup group = category.Groups.Find(IsCurrentProductGroup);
                IAPListViewActivity.ViewModel = category;
                Intent listIntent = new Intent(this, typeof(IAPListViewActivity));
                StartActivity(listIntent);
                IAPProductDetailsActivity.CurrentProduct = group;
                Intent detailsIntent = new Intent(this, typeof(IAPProductDetailsActivity));
                StartActivity(detailsIntent);
            }
            finally
            {
                DismissWaitForExtrasAlert();
            }
        }

        public VehicleEditorActivity() { }

        /// <summary>
        /// Background half of OnCreate. On success ShowLoadedExtras continues on the UI thread. On
        /// failure the progress dialog is closed and the exception rethrown on the background
        /// thread, so no vehicle is loaded and _extrasPresent stays false.
        /// </summary>
        private void LoadExtrasDataAlgorithm()
        {
            try
            {
                // _vehicleCatalog is assigned here on the background thread and read later by the
                // picker and availability queries.
                _vehicleCatalog = VehicleDatabase.GetInstance().GetCatalog();
                ThreadHelper.PostToUiThreadGuarded(ShowLoadedExtras);
            }
            catch
            {
                ThreadHelper.PostToUiThreadGuarded(ShowBadLoad);
                throw;
            }
        }

        /// <summary>
        /// Marks the catalog as present before loading the vehicle, so the first UpdateModelView
        /// enables the pickers; the progress dialog closes even if loading throws.
        /// </summary>
        private void ShowLoadedExtras()
        {
            try
            {
                _extrasPresent = true;
                LoadSelectedVehicle();
            }
            finally
            {
                AlertDialog dialog = _loadingDialog;
                _loadingDialog = null;
                DialogHelper.DismissDialog(dialog);
            }
        }

        private void ShowBadLoad()
        {
            AlertDialog dialog = _loadingDialog;
            _loadingDialog = null;
            DialogHelper.DismissDialog(dialog);
        }

        /// <summary>
        /// Runs in the background; whether the read succeeds or fails, ContinueVehicleLoadFinally
        /// runs on the UI thread to close the loading dialog and act on _vehicles.
        /// </summary>
        private void LoadVehiclesFromDatabase()
        {
            try
            {
                _vehicles = DashboardRepository.GetVehicles();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
            finally
            {
                ThreadHelper.RunOnUiThread(this, ContinueVehicleLoadFinally);
            }
        }

        /// <summary>
        /// No vehicles: a message, and the wait container is hidden. Exactly one: it becomes active
        /// without asking. More than one: the picker opens.
        /// </summary>
        private void ContinueVehicleLoadFinally()
        {
            try
            {
                AlertDialog loadingDialog = _loadingVehiclesAlert;
                _loadingVehiclesAlert = null;
                DialogHelper.DismissDialog(loadingDialog);
                if (_vehicles == null || _vehicles.Count == 0)
                {
                    Toast.MakeText(this, Strings.NoVehiclesInDatabaseErrorText, ToastLength.Long).Show();
                    HideMagicButtonsDuringLoad();
                }
                else if (_vehicles.Count == 1)
                {
                    _activeVehicle = _vehicles[0];
                    AppCore.ConnectionService.SetActiveVehicle(_activeVehicle, false);
                    ShowActiveVehicle();
                }
                else
                {
                    ShowVehiclePicker();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Cancel button of the wait alert: it disposes the dialog and sets the abort flag so a
        /// later purchase response is ignored. The field is cleared first so
        /// DismissWaitForExtrasAlert will not touch the disposed dialog.
        /// </summary>
        private void HideWaitForExtrasAlert(object sender, DialogClickEventArgs e)
        {
            try
            {
                _waitForExtrasToLoadAlert = null;
                ((AlertDialog)sender).Dispose();
            }
            catch
            {
            }
            try
            {
                _abortPopupLoad = true;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Background half of the VIN prompt started by PopulateVehicleDetails: decodes the VIN and
        /// applies the result on the UI thread.
        /// </summary>
        private void ShowVehicleBuildOrVinAlert()
        {
            List<VinBuild> vinProperties = VinDecoder.Decode(_activeVehicle.GetVin(), VehicleDatabase.GetInstance());
            ThreadHelper.PostToUiThreadGuarded(() => ApplyVinAndFields(vinProperties));
        }

        /// <summary>
        /// Puts the saved build into the fields, with null shown as empty. Then a single decoded
        /// build overwrites them directly, while several open the chooser without marking the
        /// prompt as shown. An empty result leaves the saved values.
        /// </summary>
        private void ApplyVinAndFields(List<VinBuild> vinProperties)
        {
            _year.Value = string.IsNullOrEmpty(_activeVehicle.GetYear()) ? string.Empty : _activeVehicle.GetYear();
            _makeEntry.Value = string.IsNullOrEmpty(_activeVehicle.GetMake()) ? string.Empty : _activeVehicle.GetMake();
            _modelEntry.Value = string.IsNullOrEmpty(_activeVehicle.GetModel()) ? string.Empty : _activeVehicle.GetModel();
            _optionEntry.Value = string.IsNullOrEmpty(_activeVehicle.GetOption()) ? string.Empty : _activeVehicle.GetOption();
            if (vinProperties.Count == 1)
            {
                ShowDecodedBuildMenu(vinProperties[0]);
            }
            else if (vinProperties.Count > 1)
            {
                SelectChildPerformedVehicleUpdateBuild(vinProperties, false);
            }
        }

        /// <summary>
        /// Background lookup of the SAE PIDs recorded for this vehicle's id; the list is applied on
        /// the activity's UI thread.
        /// </summary>
        private void CheckVehicleForSupportedPids()
        {
            var supportedSaePids = VehicleSyncService.GetVehicles(_activeVehicle.GetId());
            ThreadHelper.RunOnUiThreadGuarded(this, () => ShowSupportedPids(supportedSaePids));
        }

        /// <summary>
        /// Stores the list for the viewer button and shows the PID section only when the list has
        /// entries.
        /// </summary>
        private void ShowSupportedPids(List<IConfigurationManager.SupportedSaePid> supportedSaePids)
        {
            _pidsSupportedByVehicle = supportedSaePids;
            if (supportedSaePids.Count > 0)
            {
                _layoutSupportedPIDs.Visibility = ViewStates.Visible;
                _availablePIDsCaption.Visibility = ViewStates.Visible;
            }
            else
            {
                _layoutSupportedPIDs.Visibility = ViewStates.Gone;
                _availablePIDsCaption.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Callback from FinishVinLookup, reached only when some decoded build has enhanced
        /// diagnostics. With one build, the prompt is marked shown and a yes/no offer to apply it
        /// follows. With several, the chooser opens with the later option, which also marks the
        /// prompt.
        /// </summary>
        private void ShowVehicleBuildOrVinAlert(List<VinBuild> vinProperties)
        {
            if (vinProperties.Count == 1)
            {
                _activeVehicle.GetBuildInfo().SetBuildPromptShown(true);
                DialogHelper.ShowYesNoDialog(this, string.Format(Strings.MoreAccurateVehicleBuildFormatText, vinProperties[0].ToString()), Strings.UpdateVehicleBuildText, () => ApplyFirstVin(vinProperties), null);
            }
            else
            {
                SelectChildPerformedVehicleUpdateBuild(vinProperties, true);
            }
        }

        /// <summary>
        /// Applies the offered build to the fields and refreshes; it reaches the vehicle only
        /// through a later UpdateVehicleFromControls.
        /// </summary>
        private void ApplyFirstVin(List<VinBuild> vinProperties)
        {
            _year.Value = vinProperties[0].GetModelYear();
            _makeEntry.Value = vinProperties[0].GetMake();
            _modelEntry.Value = vinProperties[0].GetModel();
            _optionEntry.Value = vinProperties[0].GetOption();
            UpdateModelView(true);
        }

        /// <summary>
        /// Selection callback of the chooser opened by SelectChildPerformedVehicleUpdateBuild.
        /// </summary>
        private void VinDecodingUpdatedWithSelection(Vehicle2 selection)
        {
            DecodePopulateMenuWithMatchingPropertiesFromVin(selection);
            UpdateModelView(true);
        }

        /// <summary>
        /// Only ever shows the layout; hiding happens at the start of UpdateModelView.
        /// </summary>
        private void ShowExtrasLayout(bool enhancedDiagnosticsAvailable)
        {
            if (enhancedDiagnosticsAvailable)
            {
                _extrasLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// A null result leaves the current vehicle as it was.
        /// </summary>
        private void OnVehicleAdded(Vehicle vehicle)
        {
            try
            {
                if (vehicle != null)
                {
                    _activeVehicle = vehicle;
                    ActivateNewVehicle();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Shows the entered build in the fields and offers the candidate builds. Picking one
        /// copies its build into the new vehicle, while declining keeps it as entered; both end in
        /// ActivateNewVehicle. The prompt flag is not set because showLaterMenu is false.
        /// </summary>
        private void OnVehicleAddedWithBuilds(Vehicle vehicle, List<Vehicle2> builds)
        {
            try
            {
                if (vehicle != null)
                {
                    _activeVehicle = vehicle;
                    _year.Value = _activeVehicle.GetYear();
                    _makeEntry.Value = _activeVehicle.GetMake();
                    _modelEntry.Value = _activeVehicle.GetModel();
                    _optionEntry.Value = _activeVehicle.GetOption();
                    ShowVinDecodingBuildMenu(builds, false, ApplyChosenBuildToNewVehicle, KeepNewVehicleAsEntered);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Only year, make, model and option are copied from the candidate into the new vehicle.
        /// </summary>
        private void ApplyChosenBuildToNewVehicle(Vehicle2 build)
        {
            Vehicle chosen = build.GetVehicle();
            _activeVehicle.SetYear(chosen.GetYear());
            _activeVehicle.SetMake(chosen.GetMake());
            _activeVehicle.SetModel(chosen.GetModel());
            _activeVehicle.SetOption(chosen.GetOption());
            ActivateNewVehicle();
        }

        private void KeepNewVehicleAsEntered(Vehicle vehicle)
        {
            ActivateNewVehicle();
        }

        /// <summary>
        /// Background refresh of the list used by the vehicle picker and the select menu.
        /// </summary>
        private void ReloadVehicles()
        {
            _vehicles = DashboardRepository.GetVehicles();
        }

        /// <summary>
        /// A pack matches when any of its groups' products carries the current download's Name as
        /// its identifier; relies on _currentProductCategory being set by OnPurchaseExtrasClick.
        /// </summary>
        private bool IsCurrentProductPack(ContentPack pack)
        {
            return pack.Groups.Select(group => group.Product).Any(IsCurrentProduct);
        }

        private bool IsCurrentProduct(ProductItem product)
        {
            return product.ProductIdentifier == _currentProductCategory.Name;
        }

        private bool IsCurrentProductGroup(DownloadGroup group)
        {
            return group.Product.ProductIdentifier == _currentProductCategory.Name;
        }

        /// <summary>
        /// Wraps a build text box and turns focus changes into two events. Gaining focus records
        /// the text and, if the box is empty and empty is not allowed, raises EmptyValueEntered.
        /// Losing focus raises ValueChanged only when the text differs from what it was at focus:
        /// "2014" edited to "2015" raises it, and leaving "2014" does not.
        /// </summary>
        private class VehicleField
        {
            private string _valueOnFocus;

            internal VehicleField(EditText editText)
            {
                EditText = editText;
                editText.FocusChange += OnFocusChange;
            }

            /// <summary>
            /// Starts false and is set to true when the user picks the not-listed entry, so an
            /// intentionally empty box stops reopening its picker; nothing here resets it.
            /// </summary>
            internal bool IsEmptyAllowed { get; set; }

            private void OnFocusChange(object sender, View.FocusChangeEventArgs e)
            {
                if (e.HasFocus)
                {
                    _valueOnFocus = Value;
                    if (!IsEmptyAllowed && string.IsNullOrEmpty(Value))
                    {
                        EmptyValueEntered?.Invoke(this, EventArgs.Empty);
                    }
                }
                else if (_valueOnFocus != Value)
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }

            internal EditText EditText { get; private set; }

            /// <summary>
            /// Reads and writes the text box directly, so no separate copy of the value is kept.
            /// </summary>
            internal string Value
            {
                get { return EditText.Text; }
                set { EditText.Text = value; }
            }

            internal event EventHandler ValueChanged;

            internal event EventHandler EmptyValueEntered;
        }
    }
}
