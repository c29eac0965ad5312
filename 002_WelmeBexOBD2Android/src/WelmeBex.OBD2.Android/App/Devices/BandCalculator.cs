using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
    /// <summary>
    /// The unit and scaling ids (UASID) of SAE J1979 service $06 on CAN: how a test's two-byte value and limits become
    /// a number with its unit. $01-$7F are unsigned, $81-$FE signed (two's complement); values here are in the
    /// catalog's metric unit of the kind (0.122 mV a bit stays mV, 1 kOhm a bit becomes 1000 ohms).
    /// </summary>
    internal static class BandCalculator
    {
        private sealed class Scaling
        {
            internal Scaling(bool signed, double scale, ParameterKind kind, double offset = 0d)
            {
                Signed = signed;
                Scale = scale;
                Kind = kind;
                Offset = offset;
            }

            internal bool Signed { get; }

            internal double Scale { get; }

            internal double Offset { get; }

            /// <summary>The unit's kind; None for a plain number.</summary>
            internal ParameterKind Kind { get; }

            internal double Apply(double raw)
            {
                int value = (int)raw & 0xFFFF;
                if (Signed && value >= 0x8000)
                    value -= 0x10000;
                return value * Scale + Offset;
            }
        }

        private static readonly Scaling raw = new Scaling(false, 1d, ParameterKind.None);

        private static readonly Dictionary<int, Scaling> scalings = new Dictionary<int, Scaling>
        {
            [0x01] = new Scaling(false, 1d, ParameterKind.None),
            [0x02] = new Scaling(false, 0.1, ParameterKind.None),
            [0x03] = new Scaling(false, 0.01, ParameterKind.None),
            [0x04] = new Scaling(false, 0.001, ParameterKind.None),
            [0x05] = new Scaling(false, 0.0000305, ParameterKind.None),
            [0x06] = new Scaling(false, 0.000305, ParameterKind.None),
            [0x07] = new Scaling(false, 0.25, ParameterKind.RPM),
            [0x08] = new Scaling(false, 0.01, ParameterKind.Speed),
            [0x09] = new Scaling(false, 1d, ParameterKind.Speed),
            [0x0A] = new Scaling(false, 0.122, ParameterKind.Millivolts),
            [0x0B] = new Scaling(false, 0.001, ParameterKind.Volts),
            [0x0C] = new Scaling(false, 0.01, ParameterKind.Volts),
            [0x0D] = new Scaling(false, 0.00390625, ParameterKind.Milliamps),
            [0x0E] = new Scaling(false, 0.001, ParameterKind.Amps),
            [0x0F] = new Scaling(false, 0.01, ParameterKind.Amps),
            [0x10] = new Scaling(false, 1d, ParameterKind.Milliseconds),
            [0x11] = new Scaling(false, 100d, ParameterKind.Milliseconds),
            [0x12] = new Scaling(false, 1d, ParameterKind.Seconds),
            [0x13] = new Scaling(false, 1d, ParameterKind.SmallResistance),
            [0x14] = new Scaling(false, 1d, ParameterKind.Resistance),
            [0x15] = new Scaling(false, 1000d, ParameterKind.Resistance),
            [0x16] = new Scaling(false, 0.1, ParameterKind.Temperature, -40d),
            [0x17] = new Scaling(false, 0.01, ParameterKind.Pressure),
            [0x18] = new Scaling(false, 0.0117, ParameterKind.Pressure),
            [0x19] = new Scaling(false, 0.079, ParameterKind.FluidPressure),
            [0x1A] = new Scaling(false, 1d, ParameterKind.Pressure),
            [0x1B] = new Scaling(false, 10d, ParameterKind.FluidPressure),
            [0x1C] = new Scaling(false, 0.01, ParameterKind.Angle),
            [0x1D] = new Scaling(false, 0.5, ParameterKind.Angle),
            [0x1E] = new Scaling(false, 0.0000305, ParameterKind.Ratio),
            [0x1F] = new Scaling(false, 0.05, ParameterKind.Ratio),
            [0x20] = new Scaling(false, 0.00390625, ParameterKind.Ratio),
            [0x21] = new Scaling(false, 0.001, ParameterKind.Frequency),
            [0x22] = new Scaling(false, 1d, ParameterKind.Frequency),
            [0x23] = new Scaling(false, 1d, ParameterKind.FrequencykHz),
            [0x24] = new Scaling(false, 1d, ParameterKind.Quantity),
            [0x25] = new Scaling(false, 1d, ParameterKind.Distance),
            [0x26] = new Scaling(false, 0.1, ParameterKind.VoltsPerSecond),
            [0x27] = new Scaling(false, 0.01, ParameterKind.Airflow),
            [0x28] = new Scaling(false, 1d, ParameterKind.Airflow),
            [0x29] = new Scaling(false, 0.25, ParameterKind.SmallPressureRate),
            [0x2A] = new Scaling(false, 0.001 / 3.6, ParameterKind.Airflow),
            [0x2B] = new Scaling(false, 1d, ParameterKind.Quantity),
            [0x2C] = new Scaling(false, 10d, ParameterKind.MassPerCp),
            [0x2D] = new Scaling(false, 0.01, ParameterKind.MassPerStroke),
            [0x2E] = new Scaling(false, 1d, ParameterKind.None),
            [0x2F] = new Scaling(false, 0.01, ParameterKind.Percentage),
            [0x30] = new Scaling(false, 0.001526, ParameterKind.Percentage),
            [0x31] = new Scaling(false, 0.001, ParameterKind.FluidVolume),
            [0x32] = new Scaling(false, 0.7747, ParameterKind.MicroDistance),
            [0x33] = new Scaling(false, 0.00024414, ParameterKind.Ratio),
            [0x34] = new Scaling(false, 1d, ParameterKind.Minutes),
            [0x35] = new Scaling(false, 10d, ParameterKind.Milliseconds),
            [0x36] = new Scaling(false, 10d, ParameterKind.SmallMass),
            [0x37] = new Scaling(false, 100d, ParameterKind.SmallMass),
            [0x38] = new Scaling(false, 1000d, ParameterKind.SmallMass),
            [0x39] = new Scaling(false, 0.01, ParameterKind.Percentage, -327.68),
            [0x3A] = new Scaling(false, 1d, ParameterKind.SmallMass),
            [0x3B] = new Scaling(false, 0.1, ParameterKind.SmallMass),
            [0x3C] = new Scaling(false, 0.1, ParameterKind.Microseconds),
            [0x3D] = new Scaling(false, 0.01, ParameterKind.Milliamps),
            [0x3E] = new Scaling(false, 0.00006103516, ParameterKind.None),
            [0x3F] = new Scaling(false, 0.01, ParameterKind.FluidVolume),
            [0x40] = new Scaling(false, 1d, ParameterKind.PartsPerMillion),
            [0x41] = new Scaling(false, 0.01, ParameterKind.Microamps),
            [0x81] = new Scaling(true, 1d, ParameterKind.None),
            [0x82] = new Scaling(true, 0.1, ParameterKind.None),
            [0x83] = new Scaling(true, 0.01, ParameterKind.None),
            [0x84] = new Scaling(true, 0.001, ParameterKind.None),
            [0x85] = new Scaling(true, 0.0000305, ParameterKind.None),
            [0x86] = new Scaling(true, 0.000305, ParameterKind.None),
            [0x87] = new Scaling(true, 1d, ParameterKind.PartsPerMillion),
            [0x8A] = new Scaling(true, 0.122, ParameterKind.Millivolts),
            [0x8B] = new Scaling(true, 0.001, ParameterKind.Volts),
            [0x8C] = new Scaling(true, 0.01, ParameterKind.Volts),
            [0x8D] = new Scaling(true, 0.00390625, ParameterKind.Milliamps),
            [0x8E] = new Scaling(true, 0.001, ParameterKind.Amps),
            [0x90] = new Scaling(true, 1d, ParameterKind.Milliseconds),
            [0x96] = new Scaling(true, 0.1, ParameterKind.Temperature),
            [0x99] = new Scaling(true, 0.1, ParameterKind.Pressure),
            [0x9C] = new Scaling(true, 0.01, ParameterKind.Angle),
            [0x9D] = new Scaling(true, 0.5, ParameterKind.Angle),
            [0xA8] = new Scaling(true, 1d, ParameterKind.Airflow),
            [0xA9] = new Scaling(true, 0.25, ParameterKind.SmallPressureRate),
            [0xAD] = new Scaling(true, 0.01, ParameterKind.MassPerStroke),
            [0xAE] = new Scaling(true, 0.1, ParameterKind.MassPerStroke),
            [0xAF] = new Scaling(true, 0.01, ParameterKind.Percentage),
            [0xB0] = new Scaling(true, 0.003052, ParameterKind.Percentage),
            [0xB1] = new Scaling(true, 0.002, ParameterKind.VoltsPerSecond),
            [0xFC] = new Scaling(true, 0.01, ParameterKind.Pressure),
            [0xFD] = new Scaling(true, 0.001, ParameterKind.Pressure),
            [0xFE] = new Scaling(true, 0.25, ParameterKind.VaporPressure),
        };

        /// <summary>
        /// A test's raw value and limits scaled by unit and scaling id <paramref name="unitId"/>: <paramref name="primary"/>
        /// in the metric unit, <paramref name="secondary"/> in the unit selected for the kind (the same band when that is
        /// the metric one). An unknown id leaves the raw numbers, without unit. Id $2E (true/false) gives 1 or 0.
        /// </summary>
        internal static void Compute(int unitId, double value, double minimum, double maximum, out ToleranceBand primary, out ToleranceBand secondary)
        {
            Scaling scaling;
            if (!scalings.TryGetValue(unitId, out scaling))
                scaling = raw;
            double shown = unitId == 0x2E ? ((int)value != 0 ? 1d : 0d) : scaling.Apply(value);
            double low = unitId == 0x2E ? ((int)minimum != 0 ? 1d : 0d) : scaling.Apply(minimum);
            double high = unitId == 0x2E ? ((int)maximum != 0 ? 1d : 0d) : scaling.Apply(maximum);
            ItemIndex units = scaling.Kind == ParameterKind.None ? null : UnitCatalog.Lookup(scaling.Kind);
            UnitConversion metric = units?.Conversions.FirstOrDefault();
            primary = new ToleranceBand(shown, low, high, metric?.Symbol ?? string.Empty);
            UnitConversion selected = units?.Current;
            secondary = selected == null || selected == metric || selected.Convert == null ? primary
                : new ToleranceBand(selected.Convert(shown), selected.Convert(low), selected.Convert(high), selected.Symbol);
        }
    }
}
