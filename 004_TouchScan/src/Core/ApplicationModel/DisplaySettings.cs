using System;
using App.Helpers;
using ColorScales;

namespace ApplicationModel
{
    /// <summary>
    /// The settings the app works with now: the unit system, the theme and its colours, the rate of the phone's sensors,
    /// downloading add-ons, showing optional monitors
    /// </summary>
    internal class DisplaySettings
    {
        /// <summary>
        /// The phone's sensors are read at Android's normal rate (one event every 200 ms)
        /// </summary>
        private const double SensorSampleRate = 5d;

        private readonly ColorTheme colorTheme = new ColorTheme();
        private ConfigDocument units;
        private MapDisplayMode theme;
        private EventHandler<ThemeChangedEventArgs> themeChanged;
        private bool autoDownload;
        private bool showOptionalMonitors = true;

        /// <summary>
        /// The samples a second of the phone's sensors
        /// </summary>
        internal double GetSampleRate()
        {
            return SensorSampleRate;
        }

        /// <summary>
        /// The unit system values are shown in: the last one set, else the user's
        /// </summary>
        internal ConfigDocument GetUnitSystem()
        {
            ConfigDocument current = units;
            if (current == null)
            {
                current = AppCore.Preferences?.LoggingPreferences.Document ?? ConfigDocument.Primary();
            }
            return current;
        }

        /// <summary>
        /// Takes in the unit system the user changed to; the live values follow it
        /// </summary>
        internal void OnUnitsChanged(ConfigDocument units)
        {
            this.units = units;
            AppCore.ApplicationContext?.SetUnits(units);
        }

        /// <summary>
        /// False: add-on content is downloaded when the user agrees, as the add-on screens ask
        /// </summary>
        internal bool IsAutoDownloadEnabled()
        {
            return autoDownload;
        }

        /// <summary>
        /// True: the readiness lists show the monitors the vehicle's standard does not require too
        /// </summary>
        internal bool GetShowOptionalMonitors()
        {
            return showOptionalMonitors;
        }

        internal ColorTheme GetColorTheme()
        {
            return colorTheme;
        }

        internal void SetTheme(MapDisplayMode theme)
        {
            if (this.theme == theme)
            {
                return;
            }
            this.theme = theme;
            themeChanged?.Invoke(this, new ThemeChangedEventArgs());
        }

        internal void AddThemeChangedHandler(EventHandler<ThemeChangedEventArgs> handler)
        {
            themeChanged += handler;
        }
    }

    /// <summary>
    /// The colours of the theme, by their use
    /// </summary>
    internal class ColorTheme
    {
        internal ThemeColor GetColor(ThemeColorKind kind)
        {
            switch (kind)
            {
                default:
                    return new ThemeColor(Dashboards.ThemeColors.PrimaryColor);
            }
        }
    }

    /// <summary>
    /// The uses of the theme's colours
    /// </summary>
    internal enum ThemeColorKind
    {
        /// <summary>Selected and highlighted elements</summary>
        Selection
    }

    /// <summary>
    /// A colour of the theme
    /// </summary>
    internal struct ThemeColor
    {
        private readonly Android.Graphics.Color color;

        internal ThemeColor(Android.Graphics.Color color)
        {
            this.color = color;
        }

        /// <summary>
        /// The colour as HTML writes it ("#82C3FF")
        /// </summary>
        internal string ToHex()
        {
            return "#" + (color.ToArgb() & 0xFFFFFF).ToString("X6", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The user chose another theme
    /// </summary>
    internal class ThemeChangedEventArgs : EventArgs
    {
    }
}
