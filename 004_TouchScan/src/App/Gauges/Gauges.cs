/*
 * Display options for gauges and charts, mostly as enums. Members carry either a literal
 * Description or a GeneralResourcefulDescription that names a localized string key. The two small
 * interfaces let a gauge expose a value-visibility flag and an alternate inner background colour.
 */
using System.ComponentModel;
using System.Drawing;
using WelmeBex.Resources.General;

namespace App.Gauges
{
    /// <summary>
    /// Each member's value is its multiplier: Thousand = 1000, so a reading of 2500 would show as
    /// 2.5 with the "x1000" label.
    /// </summary>
    internal enum ChartScaleKind
    {
        [Description("1")]
        Unity = 1,
        [Description("x1000")]
        Thousand = 1000,
    }

    internal enum ChartType
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark Fill")]
        DarkFill = 1,
        [Description("Dark Red Fill")]
        DarkRedFill = 2,
        [Description("Plain")]
        Plain = 3,
        [Description("Light")]
        Light = 4,
    }

    /// <summary>
    /// Has the same members, values and labels as FrameStyle.
    /// </summary>
    internal enum BorderStyle2
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark Red")]
        DarkRed = 1,
        [Description("Bevel")]
        Bevel = 2,
        [Description("Light")]
        Light = 3,
    }

    internal enum FrameStyle
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark Red")]
        DarkRed = 1,
        [Description("Bevel")]
        Bevel = 2,
        [Description("Light")]
        Light = 3,
    }

    /// <summary>
    /// Labels come from localized string keys, so their text depends on the active resources.
    /// </summary>
    internal enum ColorScheme
    {
        [GeneralResourcefulDescription((StringsKeys)1291)]
        Left = 0,
        [GeneralResourcefulDescription((StringsKeys)1293)]
        Right = 1,
        [GeneralResourcefulDescription((StringsKeys)1294)]
        Top = 2,
        [GeneralResourcefulDescription((StringsKeys)1290)]
        Bottom = 3,
    }

    /// <summary>
    /// Values 0 to 2, each labelled with its own digit.
    /// </summary>
    internal enum ChartDirection
    {
        [Description("0")]
        Zero = 0,
        [Description("1")]
        One = 1,
        [Description("2")]
        Two = 2,
    }

    internal enum GraphType
    {
        [GeneralResourcefulDescription((StringsKeys)1288)]
        Line = 0,
        [GeneralResourcefulDescription((StringsKeys)1287)]
        Bar = 1,
    }

    /// <summary>
    /// For gauges whose numeric readout can be turned on or off.
    /// </summary>
    internal interface IValueVisibility
    {
        bool ValueVisible { get; set; }
    }

    /// <summary>
    /// For styles that paint a second inner background colour.
    /// </summary>
    internal interface IAlternateInnerColorStyle
    {
        Color AlternateInnerBackgroundColor { get; set; }
    }

    internal enum ChartTheme
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark White")]
        DarkWhite = 1,
        [Description("Dark Blue")]
        DarkBlue = 2,
        [Description("Dark Red")]
        DarkRed = 3,
        [Description("Light")]
        Light = 4,
        [Description("Head-Up Display")]
        HeadUpDisplay = 5,
    }

    /// <summary>
    /// Distinct from Dashboards.PanelTheme, which has other members and localized labels.
    /// </summary>
    internal enum PanelTheme
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark Blue")]
        DarkBlue = 1,
        [Description("Dark Red")]
        DarkRed = 2,
        [Description("Light")]
        Light = 3,
        [Description("Frameless")]
        Frameless = 4,
    }

    internal enum LegendTheme
    {
        [Description("Dark")]
        Dark = 0,
        [Description("Dark Red")]
        DarkRed = 1,
        [Description("Light")]
        Light = 2,
    }
}
