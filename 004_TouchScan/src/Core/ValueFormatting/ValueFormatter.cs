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
    /// the value of a status PID as the state it stands for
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
            ItemIndex units = UnitCatalog.Lookup(key.UnitId());
            UnitConversion unit = units == null ? null : units.Current;
            double shown = unit == null ? value.GetValue() : unit.Convert(value.GetValue());
            CultureInfo culture = AppCore.ApplicationContext == null ? CultureInfo.CurrentCulture : AppCore.ApplicationContext.GetCulture();
            string number = Math.Round(shown, key.Decimals()).ToString(culture);
            if (!withUnit || unit == null || string.IsNullOrEmpty(unit.Symbol))
            {
                return number;
            }
            return string.Format(culture, StringTable.DecodeText046(), number, unit.Symbol);
        }
    }
}
