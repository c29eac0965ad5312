using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// A value of an item at a time: a reading of an OBD-II parameter, an axis of a phone sensor, a calculated value.
    /// The value is in the metric unit of the item; the unit system converts it for display
    /// </summary>
    internal class PidValue : ScaledItem
    {
        private readonly ItemKey key;
        private readonly DateTime time;
        private readonly double value;
        private readonly string text;

        internal PidValue(ItemKey key, DateTime time, double value)
        {
            this.key = key;
            this.time = time;
            this.value = value;
        }

        /// <summary>
        /// The value of a reading of the OBD library, with the text the library gives it (the state a status PID stands for,
        /// the code a code PID holds)
        /// </summary>
        internal PidValue(ItemKey key, ReadingBase reading)
            : this(key, reading.Timestamp, reading.Value)
        {
            FormattedReading formatted = reading as FormattedReading;
            NamedReading named = reading as NamedReading;
            text = formatted != null ? formatted.DisplayText : named != null && named.Code != null ? named.Code.Code : null;
        }

        internal ItemKey GetKey()
        {
            return key;
        }

        internal DateTime GetTime()
        {
            return time;
        }

        internal double GetValue()
        {
            return value;
        }

        /// <summary>
        /// The text the OBD library gave the reading, or null
        /// </summary>
        internal string GetText()
        {
            return text;
        }

        /// <summary>
        /// The value in the unit the user chose for its item
        /// </summary>
        public double GetMultiplier()
        {
            string symbol;
            return ValueFormatting.ValueFormatter.ScaleValue(this, out symbol);
        }

        /// <summary>
        /// The value as the user sees it, with its unit
        /// </summary>
        public override string ToString()
        {
            return ValueFormatting.ValueFormatter.FormatValue(this, true);
        }
    }

    /// <summary>
    /// A live value seen in the unit the user chose for its item (what a gauge shows)
    /// </summary>
    internal interface ScaledItem
    {
        double GetMultiplier();
    }
}
