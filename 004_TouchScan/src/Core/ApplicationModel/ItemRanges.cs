using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The ranges of the items' values, in the units they are shown in
    /// </summary>
    internal class ItemRanges
    {
        internal ItemRange Get(ItemKey key)
        {
            return new ItemRange(key);
        }
    }

    /// <summary>
    /// The range of one item's value
    /// </summary>
    internal class ItemRange
    {
        private readonly ItemKey key;

        internal ItemRange(ItemKey key)
        {
            this.key = key;
        }

        /// <summary>
        /// The range in the unit the unit system shows the item in
        /// </summary>
        internal ValueRange Get(ConfigDocument units)
        {
            ValueRange range = key.GetRange();
            UnitConversion unit = units == null ? null : units.GetUnit(key.UnitId());
            if (unit == null || unit.Convert == null)
            {
                return range;
            }
            double first = unit.Convert(range.Minimum);
            double second = unit.Convert(range.Maximum);
            return new ValueRange(System.Math.Min(first, second), System.Math.Max(first, second));
        }
    }
}
