using System;
using System.Globalization;
using App.Devices;
using App.Helpers;
using App.Localization;
using ApplicationModel;

namespace ValueFormatting
{
    /// <summary>
    /// Writes a live value for the user: in the unit the unit system chose for its item, rounded to the item's decimals;
    /// the value of a status PID as the state it stands for; a user-defined PID's value in its own units and number format
    /// </summary>
    internal static class ValueFormatter
    {
        /// <param name="value">The value, in the metric unit of its item</param>
        /// <param name="withUnit">True to write the unit's symbol after the number</param>
        internal static string FormatValue(PidValue value, bool withUnit)
        {
            ItemKey key = value.GetKey();
            if (key is StateKey && !string.IsNullOrEmpty(value.GetText()))
            {
                return value.GetText();
            }
            string symbol;
            double shown = ScaleValue(value, out symbol);
            CultureInfo culture = AppCore.ApplicationContext == null ? CultureInfo.CurrentCulture : AppCore.ApplicationContext.GetCulture();
            UserPid userPid = key as UserPid;
            string number = userPid == null || string.IsNullOrEmpty(userPid.FormatSpecification) ? Math.Round(shown, key.Decimals()).ToString(culture) : shown.ToString(userPid.FormatSpecification, culture);
            if (!withUnit || string.IsNullOrEmpty(symbol))
            {
                return number;
            }
            return string.Format(culture, StringTable.DecodeText046(), number, symbol);
        }

        /// <summary>
        /// The value in the unit the unit system chose for its item (a user-defined PID in its own units), with that unit's
        /// symbol; an item without a unit has no symbol
        /// </summary>
        /// <param name="value">The value, in the metric unit of its item</param>
        internal static double ScaleValue(PidValue value, out string symbol)
        {
            ItemKey key = value.GetKey();
            ItemIndex units = key.UnitId() == ParameterKind.None ? null : UnitCatalog.Lookup(key.UnitId());
            UnitConversion unit = units == null ? null : units.Current;
            double shown = unit == null ? value.GetValue() : unit.Convert(value.GetValue());
            symbol = unit == null ? null : unit.Symbol;
            UserPid userPid = key as UserPid;
            ConfigDocument document = AppCore.Preferences == null ? null : AppCore.Preferences.LoggingPreferences.Document;
            if (userPid != null && document != null)
            {
                // A user-defined PID has units of its own: in an imperial unit system its scaling gives the imperial value
                if (UserPid.IsImperial(document))
                {
                    shown = shown * userPid.Scaling.Slope + userPid.Scaling.Intercept;
                }
                symbol = userPid.GetUnitText(document);
            }
            return shown;
        }
    }
}
