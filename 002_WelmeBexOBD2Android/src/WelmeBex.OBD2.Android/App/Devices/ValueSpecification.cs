/*
 * Describes one tuning parameter reading with its display name, description, value and limits, and
 * decides once, in the constructor, whether the value lies in range.
 */
using WelmeBex.Resources.General;

namespace App.Devices
{
    public partial class ValueSpecification
    {
        const int bufferSize = 4;
        SensorTuningParameter descriptor;
        string name;
        string description;

        double value;
        double min;
        double max;
        bool inRange;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public ValueSpecification(SensorTuningParameter id, string description, double val, double min, double max)
        {
            descriptor = id;
            name = ParameterFormatter.GetDescription(id);
            this.description = description;
            value = val;
            this.min = min;
            this.max = max;
            // The limits widen by Instrument.Tolerance on each side; e.g. with a tolerance of 0.01
            // and a range of 0 to 5, a value of 5.01 still counts as in range.
            inRange = value >= (this.min - Instrument.Tolerance) && value <= (this.max + Instrument.Tolerance);
        }
    }
}
