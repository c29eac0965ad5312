namespace ItemModels
{
    /// <summary>
    /// Statistics of the values an item took since they were last reset: the lowest, the highest and the average
    /// </summary>
    internal class PriceRange
    {
        private readonly ValueBounds bounds;
        private readonly OptionalValue average;

        internal PriceRange(ValueBounds bounds, OptionalValue average)
        {
            this.bounds = bounds;
            this.average = average;
        }

        internal ValueBounds Bounds()
        {
            return bounds;
        }

        internal OptionalValue Average()
        {
            return average;
        }
    }

    /// <summary>
    /// The lowest and highest of some values, each missing until a value is seen
    /// </summary>
    internal class ValueBounds
    {
        private readonly double? min;
        private readonly double? max;

        internal ValueBounds(double? min, double? max)
        {
            this.min = min;
            this.max = max;
        }

        internal bool HasMin()
        {
            return min.HasValue;
        }

        internal double Min()
        {
            return min ?? 0d;
        }

        internal bool HasMax()
        {
            return max.HasValue;
        }

        internal double Max()
        {
            return max ?? 0d;
        }
    }

    /// <summary>
    /// A value that may be missing
    /// </summary>
    internal class OptionalValue
    {
        private readonly double? value;

        internal OptionalValue(double? value)
        {
            this.value = value;
        }

        internal bool HasValue()
        {
            return value.HasValue;
        }

        internal double Value()
        {
            return value ?? 0d;
        }
    }
}
