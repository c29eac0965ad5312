using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// One item whose value the application reads, shows, logs or charts: an OBD-II parameter of the
    /// library's tables, a value calculated from others, a user-defined PID, an axis of the phone's
    /// sensors or a value of its position. Each item has one key, found by name in
    /// <see cref="ValueModel.ItemRegistry"/>, so keys of the same item are the same object.
    /// </summary>
    public partial class ItemKey
    {
        private readonly string name;
        private readonly string label;
        private readonly string description;
        private readonly ParameterKind unitKind;
        private readonly ValueRange range;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name that identifies the item; kept in settings, dashboards and logs</param>
        /// <param name="label">Name shown to the user</param>
        /// <param name="description">Longer text shown to the user; the label when none</param>
        /// <param name="unitKind">Kind of unit of the value (selects its unit in the unit system)</param>
        /// <param name="range">Range of the value in metric units</param>
        internal ItemKey(string name, string label, string description, ParameterKind unitKind, ValueRange range)
        {
            this.name = name ?? string.Empty;
            this.label = label ?? this.name;
            this.description = string.IsNullOrEmpty(description) ? this.label : description;
            this.unitKind = unitKind;
            this.range = range ?? new ValueRange(0d, 100d);
        }

        /// <summary>
        /// Name that identifies the item
        /// </summary>
        internal string GetName()
        {
            return name;
        }

        /// <summary>
        /// Name shown to the user
        /// </summary>
        internal virtual string GetLabel()
        {
            return label;
        }

        /// <summary>
        /// Text that describes the item to the user
        /// </summary>
        internal virtual string GetDescription()
        {
            return description;
        }

        /// <summary>
        /// Kind of unit of the value; the unit system gives the unit shown for it
        /// </summary>
        internal virtual ParameterKind UnitId()
        {
            return unitKind;
        }

        /// <summary>
        /// Range of the value in metric units
        /// </summary>
        internal virtual ValueRange GetRange()
        {
            return range;
        }

        /// <summary>
        /// The library's parameter read for this item, or null when it is not an OBD-II item
        /// </summary>
        internal virtual Parameter GetParameter()
        {
            return null;
        }

        /// <summary>
        /// Unit the value is shown in by a unit system
        /// </summary>
        /// <param name="units">Unit system</param>
        internal virtual string GetUnitText(ConfigDocument units)
        {
            UnitConversion unit = units == null || UnitId() == ParameterKind.None ? null : units.GetUnit(UnitId());
            return unit == null || unit.Symbol == null ? string.Empty : unit.Symbol;
        }

        /// <summary>
        /// Number of the PID the item is read with, or -1 when it is not an OBD-II item
        /// </summary>
        internal int OBDIdentifier()
        {
            Parameter parameter = GetParameter();
            return parameter == null ? -1 : parameter.Number;
        }

        /// <summary>
        /// Number of decimals the value is shown with: fewer for a wider range
        /// </summary>
        internal virtual int Decimals()
        {
            ValueRange range = GetRange();
            double span = Math.Abs(range.Maximum - range.Minimum);
            return span <= 0d ? 0 : Math.Max(0, Math.Min(3, 3 - (int)Math.Floor(Math.Log10(span))));
        }

        public override string ToString()
        {
            return GetLabel();
        }
    }
}
