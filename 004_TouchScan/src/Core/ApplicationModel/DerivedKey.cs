using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The key of a value worked out from the values of other items each time one of them changes
    /// (the length of the acceleration vector, the altitude from the barometric pressure...)
    /// </summary>
    internal class DerivedKey : ItemKey
    {
        private readonly ItemKey[] sources;
        private readonly Func<double[], double> calculation;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name that identifies the item</param>
        /// <param name="label">Name shown to the user</param>
        /// <param name="unitKind">Kind of unit of the value</param>
        /// <param name="range">Range of the value in metric units</param>
        /// <param name="sources">Items the value is worked out from</param>
        /// <param name="calculation">Works out the value from the values of the sources, in their order and in metric units</param>
        internal DerivedKey(string name, string label, ParameterKind unitKind, ValueRange range, ItemKey[] sources, Func<double[], double> calculation)
            : base(name, label, label, unitKind, range)
        {
            this.sources = sources;
            this.calculation = calculation;
        }

        /// <summary>
        /// Items the value is worked out from
        /// </summary>
        internal ItemKey[] GetSources()
        {
            return sources;
        }

        /// <summary>
        /// The value for the current values of the sources
        /// </summary>
        /// <param name="sourceValues">Values of the sources, in the order of <see cref="GetSources"/>, in metric units</param>
        internal double Calculate(double[] sourceValues)
        {
            return calculation(sourceValues);
        }
    }
}
