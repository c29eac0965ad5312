/*
 * Keeps the list of dashboard panels shown for the active vehicle, and creates, copies, imports
 * and deletes the dashboard files behind that list. File and preference work goes to a resource
 * loader and to DashboardService, and the vehicle repository supplies the list of vehicles.
 * Vehicle changed, added and removed events, and settings changes, are handled on background
 * threads. Those handlers reach ReloadDashboards, which works out the file list and which page to
 * show. It then posts ApplyDashboardFiles to the UI thread, which swaps in a fresh read-only panel
 * collection and raises DashboardsChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using App.Gauges;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using ColorConverters;
using DashboardEntries;
using ItemModels;
using LoggableItemModel;
using WelmeBex.Mobile.Applications;
using Sensors;
using Services;
using Summaries;

namespace Dashboards
{
    internal class DashboardManager : ApplicationResourceLoader, IApplicationDashboardManager
    {
        /// <summary>
        /// Fixed subfolder of the app data folder given to the constructor. It is the loader's
        /// root, and CreateDashboardPath puts every new panel file here.
        /// </summary>
        private string mDashboardFolder;
        private VehicleDataCache mVehicleDataCache;
        private ErrorReporter mErrorReporter;
        /// <summary>
        /// Does the file and entry work for every public operation. It is built with this manager
        /// as its callback target, so calls may come back into this class.
        /// </summary>
        private ResourceLoader mResourceLoader;
        /// <summary>
        /// Replaced as a whole, and only by ApplyDashboardFiles, never changed in place. Readers
        /// copy the field into a local first, so a swap during a loop leaves that loop on the old
        /// collection. It is null until the first reload.
        /// </summary>
        private ReadOnlyCollection<DashboardPanel> mDashboards;

        internal ReadOnlyCollection<DashboardPanel> Dashboards
        {
            get { return mDashboards; }
        }

        /// <summary>
        /// Registers all four event handlers, so reloads can start as soon as construction ends.
        /// The resource loader gets the error reporter from AppCore, not the errorReporter
        /// argument.
        /// </summary>
        internal DashboardManager(string potentialAppDataFolder, string resourceFileResDir, VehicleDataCache vehicleDataCache, ErrorReporter errorReporter)
        {
            this.mDashboardFolder = Path.Combine(potentialAppDataFolder, StringTable.DecodeText174());
            this.mVehicleDataCache = vehicleDataCache;
            this.mErrorReporter = errorReporter;
            mResourceLoader = new ResourceLoader(mDashboardFolder, resourceFileResDir, this, AppCore.ErrorReporter);
            this.mVehicleDataCache.AddVehicleChangedHandler(new EventHandler<VehicleEntryDetailsEventArgs>(OnVehicleChanged));
            DashboardRepository.AddVehicleRemovedHandler(new EventHandler<VehicleEntryDetailsEventArgs>(OnVehicleRemoved));
            DashboardRepository.AddVehicleAddedHandler(new EventHandler<VehicleEntryDetailsEventArgs>(OnVehicleAdded));
            this.mVehicleDataCache.AddSettingsChangedHandler(new EventHandler(OnSettingsChanged));
        }

        internal void Reset()
        {
            mResourceLoader.ResetApplicationResources();
        }

        internal string GetDashboardPath(string fileName)
        {
            return mResourceLoader.GetApplicationResourcePath(fileName);
        }

        internal string[] ListDashboardFiles()
        {
            return mResourceLoader.GetApplicationResourceFileNames(null);
        }

        /// <summary>
        /// Clears every current panel but keeps the collection reference, so the same panels stay
        /// listed afterwards.
        /// </summary>
        internal void DisposeDashboards()
        {
            var allDashboards = mDashboards;
            if (allDashboards != null)
            {
                foreach (var dashboard in allDashboards)
                {
                    dashboard.Clear();
                }
            }
        }

        /// <summary>
        /// Runs on whatever thread calls it; only the panel swap is posted to the UI thread. A null
        /// activePageIndex means going back to the panel saved as the last one viewed.
        /// </summary>
        private void ReloadDashboards(Vehicle vehicle, int? activePageIndex, Action afterDashboardsChangedEventAction = null)
        {
            IList<VehicleSummary> vehicleDashboards = DashboardService.GetVehicleDashboards(vehicle);

            var dashboardFilenames = vehicleDashboards.Select(dashboard => dashboard.GetFileName()).ToList();
            int lastVisibleIndex = 0;
            if (dashboardFilenames != null && dashboardFilenames.Count > 0)
            {
                // FindIndex returns -1 when the saved key is not among the file names. For
                // example, with names [a, b, c] and a saved key of c the index is 2, and with key
                // z it is -1.
                lastVisibleIndex = dashboardFilenames.FindIndex(fileName => fileName == AppCore.Preferences.ConnectionPreferences.LastDashboardKey);
                //Make sure index is positive 
                lastVisibleIndex = lastVisibleIndex > 0 ? lastVisibleIndex : 0;
            }

            ThreadHelper.PostToUiThreadGuarded(() =>
            {
                // The active index is resolved inside the posted action, but lastVisibleIndex and
                // the file list were fixed before posting.
                var useActivePageIndex = activePageIndex != null ? activePageIndex.Value : lastVisibleIndex;
                ApplyDashboardFiles(dashboardFilenames, useActivePageIndex, afterDashboardsChangedEventAction);
            });
        }

        /// <summary>
        /// Reloads for the vehicle that is active at call time, with no completion action.
        /// </summary>
        public void SelectPage(int pageIndex)
        {
            ShowPage(pageIndex, null);
        }

        internal void ShowPage(int pageIndex, Action afterDashboardsChangedEventAction)
        {
            var currentVehicle = AppCore.ConnectionService.GetActiveVehicle();
            ReloadDashboards(currentVehicle, pageIndex, afterDashboardsChangedEventAction);
        }

        /// <summary>
        /// New panels are built before the old ones are cleared. An exception while building leaves
        /// mDashboards unchanged and raises no event.
        /// </summary>
        private void ApplyDashboardFiles(IList<string> dashboardFileNames, int activeIndex, Action onCompleteAction)
        {
            List<DashboardPanel> dashboardsToLoad = new List<DashboardPanel>();
            foreach (string dashboardFileName in dashboardFileNames)
            {
                dashboardsToLoad.Add(new DashboardPanel(mResourceLoader.GetApplicationResourcePath(dashboardFileName)));
            }

            var existingEntries = mDashboards;
            if (existingEntries != null && existingEntries.Count > 0)
            {
                foreach (var dashboardData in existingEntries)
                {
                    dashboardData.Clear();
                }
            }
            // Listeners get activeIndex and onCompleteAction inside the ScheduledCallback. Nothing
            // here checks activeIndex against the new count, so an index past the end is passed on
            // as it is.
            mDashboards = new ReadOnlyCollection<DashboardPanel>(dashboardsToLoad);

            RaiseDashboardsChanged(new ScheduledCallback(activeIndex, onCompleteAction));
        }

        /// <summary>
        /// Returns 0 without touching the loader while DashboardService is not initialized;
        /// otherwise it returns whatever count or id the loader returns.
        /// </summary>
        internal int CreateDashboard(string vehicleIdentificationNumber, bool vehicleConnected, bool pidSupported)
        {
            if (DashboardService.IsInitialized())
            {
                return mResourceLoader.CreateApplicationResource(
                     vehicleIdentificationNumber,
                     vehicleConnected,
                     pidSupported,
                     AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement,
                     this,
                     false);
            }
            else
                return 0;
        }

        internal void ApplyDashboardOrder(IList<VehicleDetails> dashboardOrder)
        {
            DashboardService.ApplyOrder(dashboardOrder);
        }

        /// <summary>
        /// A null vehicle gives a null id, which asks DashboardService for the path used when no
        /// vehicle is set.
        /// </summary>
        internal void CopyDashboard(string fileName, Vehicle vehicle)
        {
            string vehicleId = vehicle == null ? null : vehicle.GetId();
            string sourcePath = DashboardService.GetTemplatePath(fileName);
            string targetPath = DashboardService.GetVehicleDashboardPath(fileName, vehicleId);
            mResourceLoader.TransferApplicationResource(targetPath, sourcePath);
        }

        /// <summary>
        /// With no vehicles the template goes once to the vehicle-less path. Otherwise it is copied
        /// into each vehicle's path, so three vehicles give three copies of the same source file.
        /// </summary>
        internal void CopyDashboardToPages(string fileName)
        {
            IList<Vehicle> allVehicles = DashboardRepository.GetVehicles();
            if (allVehicles == null || allVehicles.Count == 0)
            {
                string templatePath = DashboardService.GetTemplatePath(fileName);
                string targetPath = DashboardService.GetVehicleDashboardPath(fileName, null);
                mResourceLoader.TransferApplicationResource(targetPath, templatePath);
                return;
            }

            string sourcePath = DashboardService.GetTemplatePath(fileName);
            foreach (Vehicle vehicle in allVehicles)
            {
                string vehicleTargetPath = DashboardService.GetVehicleDashboardPath(fileName, vehicle.GetId());
                mResourceLoader.TransferApplicationResource(vehicleTargetPath, sourcePath);
            }
        }

        internal void MoveDashboard(string targetPath, string sourcePath)
        {
            mResourceLoader.TransferApplicationResource(targetPath, sourcePath);
        }

        internal void Refresh()
        {
            mResourceLoader.RefreshApplicationResources(this);
        }

        internal void DeleteDashboard(string fileName)
        {
            DashboardService.DeleteDashboardFile(fileName);
        }

        /// <summary>
        /// A null or empty list falls back to RemoveDashboard(null), which recreates the
        /// vehicle-less file. Otherwise each vehicle's file is removed first, then the entries, and
        /// the first page is reloaded.
        /// </summary>
        internal void DeleteDashboards(IList<Vehicle> vehicles)
        {
            if (vehicles != null && vehicles.Count > 0)
            {
                foreach (Vehicle vehicle in vehicles)
                {
                    mResourceLoader.RemoveApplicationResourceFile(vehicle);
                }
                mResourceLoader.RemoveVehicleEntries(vehicles);
                SelectPage(0);
                return;
            }
            RemoveDashboard(null);
        }

        internal void LoadDefaultSimpleDashboards(IList<Vehicle> vehicles)
        {
            // A null or empty list becomes a one-item list holding null, so the defaults are reset
            // for the vehicle-less entry set.
            IList<Vehicle> targets = vehicles != null && vehicles.Count > 0 ? vehicles : new List<Vehicle> { null };
            // Old entries are removed before the shared defaults are added.
            mResourceLoader.RemoveVehicleEntries(targets);
            mResourceLoader.AddSharedDefaultDashboards(targets);
            SelectPage(0);
        }

        internal void UnlinkDashboard(string dashboardGuid)
        {
            DashboardService.RemoveEntry(dashboardGuid);
        }

        /// <summary>
        /// Adds an entry only when no entry for this vehicle already has the same file name, so
        /// repeated calls do not create duplicates.
        /// </summary>
        internal void WritePreferences(Vehicle vehicle, VehicleSummary dashboard)
        {
            if (!DashboardService.GetDashboardInformation(vehicle).Any(d => d.GetFileName() == dashboard.GetFileName()))
            {
                DashboardService.AddEntry(vehicle, dashboard.GetFileName(), dashboard.Name, -1);
            }
        }

        internal void DeletePreferences(Vehicle vehicle, VehicleSummary dashboard)
        {
            DashboardService.RemoveEntry(vehicle, dashboard.GetFileName());
        }

        /// <summary>
        /// Reloads to the first page after import whatever the count; the count comes from the
        /// loader.
        /// </summary>
        internal int ImportDashboards(string folder, bool overwriteExisting, bool mergeDashboards)
        {
            int count = mResourceLoader.ImportApplicationResources(folder, overwriteExisting, mergeDashboards);
            SelectPage(0);
            return count;
        }

        /// <summary>
        /// Removes the vehicle's file and then adds one back, so the vehicle ends with a new file
        /// rather than none. It then reloads page 0.
        /// </summary>
        internal void RemoveDashboard(Vehicle vehicle)
        {
            mResourceLoader.RemoveApplicationResourceFile(vehicle);
            mResourceLoader.AddApplicationResourceFile(vehicle);
            SelectPage(0);
        }

        /// <summary>
        /// Each save writes to a newly made path from CreateDashboardPath, not the panel's existing
        /// file name.
        /// </summary>
        internal void SaveDashboard(Vehicle currentVehicle, VehicleSummary dashboard)
        {
            mResourceLoader.OverwriteApplicationResourceFile(currentVehicle, dashboard, CreateDashboardPath());
        }

        internal void SaveDashboardAt(Vehicle currentVehicle, VehicleSummary dashboard, int index)
        {
            mResourceLoader.InsertApplicationResourceFile(currentVehicle, dashboard, CreateDashboardPath(), index);
        }

        internal void SetDashboardName(Vehicle currentVehicle, VehicleSummary dashboard)
        {
            mResourceLoader.RenameApplicationResource(currentVehicle, dashboard);
        }

        /// <summary>
        /// The empty panel is saved to disk first because SerializableScreen reads its content back
        /// from that file. The screen is registered before being added for the vehicle.
        /// </summary>
        internal void CreateDashboardFromTemplate(Vehicle currentVehicle, out VehicleSummary newDashboard)
        {
            DashboardPanel dashToAdd = new DashboardPanel(CreateDashboardPath());
            dashToAdd.Save();
            SerializableScreen serScreen = new SerializableScreen();
            serScreen.LoadFromFile(dashToAdd.FileName);

            DashboardService.RegisterScreen(serScreen);
            mResourceLoader.AddDashboardFromSerializedScreen(currentVehicle, serScreen, out newDashboard);
        }

        /// <summary>
        /// Adds one screen for every vehicle, or only for the vehicle-less set when there are none.
        /// The output is the copy whose vehicle id equals the current vehicle's id, and it stays
        /// null if no id matches.
        /// </summary>
        internal void ResolveDashboard(Vehicle currentVehicle, out VehicleSummary newDashboard)
        {
            DashboardPanel dashToAdd = new DashboardPanel(CreateDashboardPath());
            dashToAdd.Save();
            SerializableScreen serScreen = new SerializableScreen();
            serScreen.LoadFromFile(dashToAdd.FileName);

            DashboardService.RegisterScreen(serScreen);
            IList<Vehicle> allVehicles = DashboardRepository.GetVehicles();
            newDashboard = null;
            VehicleSummary addedDashboard;
            if (allVehicles == null || allVehicles.Count == 0)
            {
                mResourceLoader.AddDashboardFromSerializedScreen(null, serScreen, out addedDashboard);
                newDashboard = addedDashboard;
                return;
            }

            foreach (Vehicle vehicle in allVehicles)
            {
                mResourceLoader.AddDashboardFromSerializedScreen(vehicle, serScreen, out addedDashboard);
                if (vehicle.GetId() == currentVehicle.GetId())
                {
                    newDashboard = addedDashboard;
                }
            }
        }

        /// <summary>
        /// Returns -1 for a null list as well as for a panel not in it.
        /// </summary>
        internal int IndexOfDashboard(IList<DashboardPanel> dashboards, DashboardPanel dashboard)
        {
            if (dashboards != null)
            {
                return dashboards.IndexOf(dashboard);
            }
            return -1;
        }

        /// <summary>
        /// Returns null for a null list and for any index outside 0 to Count-1. For example, index
        /// 3 in a list of 3 returns null.
        /// </summary>
        internal DashboardPanel GetDashboardAt(IList<DashboardPanel> dashboards, int index)
        {
            if (dashboards == null || index < 0 || index >= dashboards.Count)
            {
                return null;
            }
            return dashboards[index];
        }

        /// <summary>
        /// Returns the first panel whose FileName equals fileName exactly, or null.
        /// </summary>
        internal DashboardPanel FindDashboardByFileName(IList<DashboardPanel> dashboards, string fileName)
        {
            if (dashboards != null)
            {
                return dashboards.FirstOrDefault(dashboard => dashboard.FileName == fileName);
            }
            return null;
        }

        private string CreateDashboardPath()
        {
            // The name is the current tick count plus a fixed suffix, so files made later sort
            // later by name. Two calls in the same tick produce the same path.
            return Path.Combine(this.mDashboardFolder, DateTime.Now.Ticks.ToString() + StringTable.DecodeText1172());
        }

        /// <summary>
        /// Builds three default panels and saves each one to disk. Each saved file is read back
        /// into a SerializableScreen, and the three screens are returned in build order. The first
        /// two panels use a two-column, three-row layout: every item gets 49 and 32 as its first
        /// two layout values. The last two values pick from 0.5 or 50.5 and from 0.5, 33.5 or 66.5;
        /// each step is the matching size plus 1.
        /// </summary>
        public IList<SerializableScreen> BuildDefaultDashboards()
        {
            List<SerializableScreen> allScreens = new List<SerializableScreen>();
            DashboardPanel dashboard;
            RangeStyleDefinition rangeStyle;
            PaintStyleDefinition paintStyle;
            List<DashboardPanel> defaultDashboards = new List<DashboardPanel>();
            // Both sets come from the item registry by key, and their parameters and sensors are
            // dereferenced below without null checks.
            ParameterSet parameters = ValueModel.ItemRegistry.Find(ItemKey.GetCurrent());
            SensorKeySet items = ValueModel.ItemRegistry.Find(ItemKey.NewKey());

            dashboard = new DashboardPanel(CreateDashboardPath());
            defaultDashboards.Add(dashboard);
            rangeStyle = new RangeStyleDefinition() { Caption = 0d, TextModeValue = 140d };
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.Zero;
            ((GlowEffect)rangeStyle.Style.Gradient).PrimaryWidth = 0.33f;
            ((LabelStyle)rangeStyle.Style.Face).Width = 0.97f;
            ((LabelStyle)rangeStyle.Style.Face).Height = 0.6f;
            // The first gauge's gradient goes from -140 to 140.
            rangeStyle.Style.Gradient.PrimaryColor = -140f;
            rangeStyle.Style.Gradient.SecondaryColor = 140f;
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().FirstGauge), rangeStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 0.5f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.Dark)) { Caption = 0d, TextModeValue = 5000d };
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.Zero;
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().SecondGauge), rangeStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 33.5f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.DarkFill));
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.One;
            rangeStyle.Caption = 0d;
            rangeStyle.TextModeValue = 10d;
            ((StyleDefinition)rangeStyle).Label = ((ItemKey)parameters.GetFirstParameter()).GetLabel();
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem(parameters.GetFirstParameter()), rangeStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 66.5f), dashboard));

            rangeStyle = new RangeStyleDefinition();
            rangeStyle.Style.Gradient.PrimaryColor = -180f;
            rangeStyle.Style.Gradient.SecondaryColor = 110f;
            ((LabelStyle)rangeStyle.Style.Face).Enabled = true;
            // Two color stops are added to the label style, at values 240 and 100.
            rangeStyle.Style.Label.Stops.Add(new ColorStop() { Color = ColorText2.FromRgb(207, 0, 0), Value = 240f, Position = 220f });
            rangeStyle.Style.Label.Stops.Add(new ColorStop() { Color = ColorText2.FromRgb(10, 72, 120), Value = 100f, Position = 60f });
            rangeStyle.Caption = 60d;
            rangeStyle.TextModeValue = 240d;
            ((StyleDefinition)rangeStyle).Label = StringTable.DecodeText1122();
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().ThirdGauge), rangeStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 0.5f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.Dark));
            rangeStyle.TextModeValue = 80d;
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.One;
            ((StyleDefinition)rangeStyle).Label = StringTable.DecodeText1132();
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().FourthGauge), rangeStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 33.5f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.DarkFill));
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.Zero;
            rangeStyle.Caption = 0d;
            rangeStyle.TextModeValue = 20d;
            ((StyleDefinition)rangeStyle).Label = StringTable.DecodeText1142();
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetExtendedKeys().FirstGauge), rangeStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 66.5f), dashboard));
            // The first panel is saved and read back before the second is started, so later
            // changes do not reach its file.
            dashboard.Save();
            SerializableScreen serScreen = new SerializableScreen();
            serScreen.LoadFromFile(dashboard.FileName);
            allScreens.Add(serScreen);

            dashboard = new DashboardPanel(CreateDashboardPath());
            defaultDashboards.Add(dashboard);
            // The second panel holds six digital gauges in the same grid, each with its own
            // dark-skin paint style.
            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.Label = WelmeBex.Resources.ResourceUtilities.GetDescription(ItemKey.GetCommonKeys().FirstGauge);
            paintStyle.TextModeValue = ChartDirection.Zero;
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().FirstGauge), paintStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 0.5f), dashboard));

            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.TextModeValue = ChartDirection.Zero;
            paintStyle.Label = ((ItemKey)parameters.GetFirstParameter()).GetLabel();
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem(parameters.GetFirstParameter()), paintStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 0.5f), dashboard));

            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.Label = StringTable.DecodeText1152();
            paintStyle.TextModeValue = ChartDirection.One;
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().FifthGauge), paintStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 33.5f), dashboard));

            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.Label = StringTable.DecodeText1162();
            paintStyle.TextModeValue = ChartDirection.One;
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem((ItemKey)ItemKey.GetCommonKeys().SixthGauge), paintStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 33.5f), dashboard));

            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.TextModeValue = ChartDirection.Zero;
            paintStyle.Label = ((ItemKey)parameters.GetSecondParameter()).GetLabel();
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem(parameters.GetSecondParameter()), paintStyle, new PanelLayoutLocation(49f, 32f, 0.5f, 66.5f), dashboard));

            paintStyle = new PaintStyleDefinition(new StandardSkin(ChartTheme.Dark));
            paintStyle.TextModeValue = ChartDirection.Zero;
            paintStyle.Label = ((ItemKey)parameters.GetThirdParameter()).GetLabel();
            dashboard.DashboardItems.Add(new DigitalGaugeItem(new KeyedItem(parameters.GetThirdParameter()), paintStyle, new PanelLayoutLocation(49f, 32f, 50.5f, 66.5f), dashboard));
            dashboard.Save();
            serScreen = new SerializableScreen();
            serScreen.LoadFromFile(dashboard.FileName);
            allScreens.Add(serScreen);

            // The third panel keeps the last range style from the first panel and sets shadow,
            // widths, range and label on that same object.
            dashboard = new DashboardPanel(CreateDashboardPath());
            defaultDashboards.Add(dashboard);
            rangeStyle.Style.Face.ShowShadow = true;
            ((ShadowEffect)rangeStyle.Style.Gradient).PrimaryWidth = 0.18f;
            ((ShadowEffect)rangeStyle.Style.Gradient).SecondaryWidth = 0.4f;
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.Zero;
            // The range is set to -15 to 15, matching the two smaller gauges below.
            rangeStyle.Caption = -15d;
            rangeStyle.TextModeValue = 15d;
            ((StyleDefinition)rangeStyle).Label = WelmeBex.Resources.ResourceUtilities.GetDescription(ItemKey.GetAuxiliaryKeys().GetDefaultGauge());
            // This gauge uses 90 and 90 for its first two layout values and 5 and 0 for the last
            // two. The two smaller gauges below use 40 and 40, placed at 5 and 55 with a second
            // value of 60.
            dashboard.DashboardItems.Add(new RadialGaugeItem(new KeyedItem((ItemKey)ItemKey.GetAuxiliaryKeys().GetDefaultGauge()), rangeStyle, new PanelLayoutLocation(90f, 90f, 5f, 0f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.Plain));
            // The two smaller gauges wrap the primary and secondary sensors from the key set, and
            // each takes its label from the wrapped item's display name.
            WrappedItem wrappedItem = new WrappedItem(items.PrimarySensor);
            rangeStyle.Caption = -15d;
            rangeStyle.TextModeValue = 15d;
            ((StyleDefinition)rangeStyle).Label = ((LoggableItem)wrappedItem).GetDisplayName();
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.One;
            dashboard.DashboardItems.Add(new RadialGaugeItem(wrappedItem, rangeStyle, new PanelLayoutLocation(40f, 40f, 5f, 60f), dashboard));

            rangeStyle = new RangeStyleDefinition(new ButtonSpec(ChartType.Plain));
            wrappedItem = new WrappedItem(items.SecondarySensor);
            rangeStyle.Caption = -15d;
            rangeStyle.TextModeValue = 15d;
            ((StyleDefinition)rangeStyle).Label = ((LoggableItem)wrappedItem).GetDisplayName();
            ((StyleDefinition)rangeStyle).TextModeValue = ChartDirection.One;
            dashboard.DashboardItems.Add(new RadialGaugeItem(wrappedItem, rangeStyle, new PanelLayoutLocation(40f, 40f, 55f, 60f), dashboard));
            dashboard.Save();
            serScreen = new SerializableScreen();
            serScreen.LoadFromFile(dashboard.FileName);
            allScreens.Add(serScreen);

            return allScreens;
        }

        /// <summary>
        /// Holds each panel's item lock while it walks that panel's items, and calls
        /// ApplyUserSettings on every item that has a source. An exception is logged and stops the
        /// loop, so later panels are not updated for that change.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            try
            {
                var allDashboards = mDashboards;
                if (allDashboards != null)
                {
                    foreach (var dashboard in allDashboards)
                    {
                        lock (dashboard.DashboardItemsSyncLock)
                        {
                            foreach (PanelBase dashItem in dashboard.DashboardItems)
                            {
                                var source = dashItem.Source;
                                if (source != null)
                                {
                                    source.ApplyUserSettings();
                                }
                            }//foreach (PanelBase dashItem in dashboard.DashboardItems)
                        }//lock (dashboard.DashboardItemsSyncLock)
                    }//foreach (var dashboard in allDashboards)
                }//if (allDashboards != null)
            }
            catch (Exception ex)
            {
                mErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Reloads only when the event reports the vehicle as not connected, using that vehicle and
        /// the saved last-page position.
        /// </summary>
        private void OnVehicleChanged(object sender, VehicleEntryDetailsEventArgs e)
        {
            if (e.IsConnected() == false)
            {
                ThreadHelper.RunInBackground(() =>
                {
                    ReloadDashboards(e.GetVehicle(), null);
                });
            }
        }

        /// <summary>
        /// Simple mode: when no vehicles remain, the default screens are added to the vehicle-less
        /// set and page 0 is reloaded; when vehicles remain, nothing is reloaded here. Other mode:
        /// when no vehicles remain, RemoveDashboard(null) recreates the vehicle-less file and
        /// reloads page 0.
        /// </summary>
        private void OnVehicleRemoved(object sender, VehicleEntryDetailsEventArgs e)
        {
            ThreadHelper.RunInBackground(() =>
            {
                if (AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement)
                {
                    mResourceLoader.RemoveApplicationResourceFile(e.GetVehicle());

                    var allVehicles = DashboardRepository.GetVehicles();
                    if (allVehicles == null || allVehicles.Count == 0)
                    {
                        foreach (SerializableScreen defaultDash in DashboardService.GetDefaultDashboards())
                        {
                            VehicleSummary output;
                            mResourceLoader.AddDashboardFromSerializedScreen(null, defaultDash, out output);
                        }

                        ReloadDashboards(null, 0, null);
                        return;
                    }
                }
                else
                {
                    mResourceLoader.RemoveApplicationResourceFile(e.GetVehicle());

                    var allVehicles = DashboardRepository.GetVehicles();
                    if (allVehicles == null || allVehicles.Count == 0)
                    {
                        RemoveDashboard(null);
                    }
                }
            });
        }

        /// <summary>
        /// Simple mode adds the simple file and reloads at the saved last page. The other mode adds
        /// the full file and reloads at page 0. The try block covers only scheduling the work; the
        /// body runs later on a background thread.
        /// </summary>
        private void OnVehicleAdded(object sender, VehicleEntryDetailsEventArgs e)
        {
            try
            {
                if (AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement)
                {
                    ThreadHelper.RunInBackground(() =>
                    {
                        mResourceLoader.AddSimpleApplicationResourceFile(e.GetVehicle());
                        ReloadDashboards(e.GetVehicle(), null, null);
                    });
                }
                else
                {
                    ThreadHelper.RunInBackground(() =>
                    {
                        mResourceLoader.AddApplicationResourceFile(e.GetVehicle());
                        ReloadDashboards(e.GetVehicle(), 0, null);
                    });
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Raised on the UI thread from ApplyDashboardFiles after mDashboards has been replaced.
        /// Its arguments carry the page to show and an optional action for the listener to run.
        /// </summary>
        internal event EventHandler<ScheduledCallback> DashboardsChanged;

        protected void RaiseDashboardsChanged(ScheduledCallback newArgs)
        {
            // The handler is copied to a local first, so a listener that unsubscribes between the
            // null check and the call cannot cause a null call.
            EventHandler<ScheduledCallback> handler = DashboardsChanged;
            if (handler != null)
                handler(this, newArgs);
        }
    }
}
