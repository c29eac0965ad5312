/*
 * Dashboard types: gauge kinds, item visibility, panel layout and configuration contracts, and the
 * settings enums for layout, theme, button actions, language and grid snapping. Most enum members
 * carry localized labels through GeneralResourcefulDescription string keys. The same key can label
 * members of different enums, such as the one shared by LayoutMode.Automatic and
 * LanguageSelection.Automatic.
 */
using System.Collections.Generic;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;

namespace Dashboards
{
    internal enum ItemStatus
    {
        Visible = 0,
        Hidden = 1,
        NotAvailable = 2,
    }

    internal enum GaugeType
    {
        RadialGauge = 0,
        DigitalGauge = 1,
        ArcGauge = 2,
        CompassGauge = 3,
        GraphGauge = 4,
        PushButton = 5,
    }

    /// <summary>
    /// A panel item with a layout location and an edit-mode flag.
    /// </summary>
    internal interface IPanelLayoutItem
    {
        PanelLayoutLocation Location { get; }

        bool EditModeEnabled { get; }

        /// <summary>
        /// The suggested sizes are passed by reference, so the item can replace them with the size
        /// it settles on.
        /// </summary>
        void FinalizeLayoutSize(ref float suggestedWidth, ref float suggestedHeight);
    }

    /// <summary>
    /// A configuration panel that can save itself when it closes and switch to a list of loggable
    /// item sections.
    /// </summary>
    internal interface IConfigurationPanel
    {
        void SaveConfigurationOnClose();

        void SwitchToSubGroup(List<LoggableItemSection> loggableItemSections);
    }

    internal interface IDashboardReloader
    {
        void ReloadDashboards(bool scrollToBottom);
    }

    internal enum LayoutMode
    {
        [GeneralResourcefulDescription((StringsKeys)676)]
        Manual = 0,
        [GeneralResourcefulDescription((StringsKeys)240)]
        Automatic = 1,
    }

    /// <summary>
    /// Separate from App.Gauges.PanelTheme; the None member shares its string key with
    /// GridSnapMode.None.
    /// </summary>
    internal enum PanelTheme
    {
        [GeneralResourcefulDescription((StringsKeys)274)]
        None = 0,
        [GeneralResourcefulDescription((StringsKeys)263)]
        Low = 1,
        [GeneralResourcefulDescription((StringsKeys)267)]
        Medium = 2,
        [GeneralResourcefulDescription((StringsKeys)255)]
        High = 3,
    }

    /// <summary>
    /// Actions a dashboard push button can trigger.
    /// </summary>
    internal enum ButtonAction
    {
        [GeneralResourcefulDescription((StringsKeys)114)]
        ResetTotalFuelEconomy = 0,
        [GeneralResourcefulDescription((StringsKeys)1278)]
        StartStopLogging = 1,
        [GeneralResourcefulDescription((StringsKeys)926)]
        CalibrateDeviceSensors = 2,
        [GeneralResourcefulDescription((StringsKeys)1279)]
        ResetTrip = 3,
    }

    /// <summary>
    /// MobileCellPosition can be read and set directly; SwapItems exchanges the items at two
    /// indexes.
    /// </summary>
    internal interface IGridCells
    {
        int MobileCellPosition { get; set; }

        void SwapItems(int from, int to, bool doNotSetMobileCellPosition);
    }

    /// <summary>
    /// English has no description attribute, unlike Automatic.
    /// </summary>
    internal enum LanguageSelection
    {
        [GeneralResourcefulDescription((StringsKeys)240)]
        Automatic = 0,
        English = 1,
    }

    /// <summary>
    /// FourByFour uses the same string key as PanelTheme.Medium.
    /// </summary>
    internal enum GridSnapMode
    {
        [GeneralResourcefulDescription((StringsKeys)274)]
        None = 0,
        [GeneralResourcefulDescription((StringsKeys)1284)]
        Small = 1,
        [GeneralResourcefulDescription((StringsKeys)267)]
        FourByFour = 2,
        [GeneralResourcefulDescription((StringsKeys)1283)]
        TenByTen = 3,
    }
}
