using System;
using System.Collections.Generic;

namespace App.Devices
{
    // SAE J1979 mode $01 PIDs $64-$A9. Most start with a support byte A whose bit i says whether the i-th value
    // of the PID is reported; the support byte is read as a number, and values whose bit is clear are left out.

    /// <summary>$64 Engine percent torque at idle and at points 1-4: A..E, each X-125 %.</summary>
    internal partial class ReadingStatusScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(Parameter.Table.Parameter100Slot0, timestamp, data[0] - 125d),
                NumberReading(Parameter.Table.Parameter100Slot1, timestamp, data[1] - 125d),
                NumberReading(Parameter.Table.Parameter100Slot2, timestamp, data[2] - 125d),
                NumberReading(Parameter.Table.Parameter100Slot3, timestamp, data[3] - 125d),
                NumberReading(Parameter.Table.Parameter100Slot4, timestamp, data[4] - 125d));
        }
    }

    /// <summary>
    /// $65 Auxiliary inputs/outputs: A bits 0-3 say which of PTO, automatic transmission neutral, manual transmission neutral
    /// and glow plug lamp are reported; B holds their states in the same bits (unsupported bits cleared).
    /// </summary>
    internal partial class ReadingStatusMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            List<ReadingBase> readings = new List<ReadingBase> { NumberReading(Parameter.Table.Parameter101Slot0, timestamp, data[0]) };
            AddIf(readings, (data[0] & 0x0F) != 0, Parameter.Table.Parameter101Slot1, timestamp, data[1] & data[0] & 0x0F);
            return new ReadingGroup(readings.ToArray());
        }
    }

    /// <summary>$66 Mass air flow sensors A and B: (256X+Y)/32 g/s.</summary>
    internal partial class ReadingStatusCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter102Slot0,
                new Parameter[] { Parameter.Table.Parameter102Slot1, Parameter.Table.Parameter102Slot2 }, Words(data, 1, 2, 2, 1d / 32d));
        }
    }

    /// <summary>$67 Engine coolant temperature sensors 1 and 2: X-40 °C.</summary>
    internal partial class ReadingStatusTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter103Slot0,
                new Parameter[] { Parameter.Table.Parameter103Slot1, Parameter.Table.Parameter103Slot2 }, Words(data, 1, 2, 1, 1d, -40d));
        }
    }

    /// <summary>$68 Intake air temperature sensors bank 1 sensors 1-3, bank 2 sensors 1-3: X-40 °C.</summary>
    internal partial class ReadingStatusLogger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter104Slot0,
                new Parameter[] { Parameter.Table.Parameter104Slot1, Parameter.Table.Parameter104Slot2, Parameter.Table.Parameter104Slot3,
                    Parameter.Table.Parameter104Slot4, Parameter.Table.Parameter104Slot5, Parameter.Table.Parameter104Slot6 },
                Words(data, 1, 6, 1, 1d, -40d));
        }
    }

    /// <summary>$69 Commanded and actual EGR A and B duty cycle (X*100/255 %) and EGR A and B error ((X-128)*100/128 %).</summary>
    internal partial class ReadingStatusChecksum
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter105Slot0,
                new Parameter[] { Parameter.Table.Parameter105Slot1, Parameter.Table.Parameter105Slot2, Parameter.Table.Parameter105Slot3,
                    Parameter.Table.Parameter105Slot4, Parameter.Table.Parameter105Slot5, Parameter.Table.Parameter105Slot6 },
                Percent(data[1]), Percent(data[2]), Trim(data[3]), Percent(data[4]), Percent(data[5]), Trim(data[6]));
        }
    }

    /// <summary>$6A Commanded diesel intake air flow A/B control and relative intake air flow A/B position: X*100/255 %.</summary>
    internal partial class ReadingStatusCodec
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter106Slot0,
                new Parameter[] { Parameter.Table.Parameter106Slot1, Parameter.Table.Parameter106Slot2, Parameter.Table.Parameter106Slot3, Parameter.Table.Parameter106Slot4 },
                Percent(data[1]), Percent(data[2]), Percent(data[3]), Percent(data[4]));
        }
    }

    /// <summary>
    /// $6B EGR temperature sensors A (bank 1 sensor 1), C (bank 1 sensor 2), B (bank 2 sensor 1), D (bank 2 sensor 2):
    /// bits 0-3 support; X-40 °C, or 4X-40 °C where the sensor's wide range bit (bits 4-7) is set.
    /// </summary>
    internal partial class ReadingStatusHeader
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double[] values = new double[4];
            for (int i = 0; i < values.Length; i++)
                values[i] = data[1 + i] * ((data[0] & 0x10 << i) != 0 ? 4d : 1d) - 40d;
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter107Slot0,
                new Parameter[] { Parameter.Table.Parameter107Slot1, Parameter.Table.Parameter107Slot2, Parameter.Table.Parameter107Slot3, Parameter.Table.Parameter107Slot4 }, values);
        }
    }

    /// <summary>$6C Commanded throttle actuator A/B control and relative throttle A/B position: X*100/255 %.</summary>
    internal partial class ReadingStatusTrailer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter108Slot0,
                new Parameter[] { Parameter.Table.Parameter108Slot1, Parameter.Table.Parameter108Slot2, Parameter.Table.Parameter108Slot3, Parameter.Table.Parameter108Slot4 },
                Percent(data[1]), Percent(data[2]), Percent(data[3]), Percent(data[4]));
        }
    }

    /// <summary>$6D Fuel pressure control system A and B: commanded and actual rail pressure ((256X+Y)*10 kPa) and fuel temperature (X-40 °C).</summary>
    internal partial class ThresholdMonitor
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter109Slot0,
                new Parameter[] { Parameter.Table.Parameter109Slot1, Parameter.Table.Parameter109Slot2, Parameter.Table.Parameter109Slot3,
                    Parameter.Table.Parameter109Slot4, Parameter.Table.Parameter109Slot5, Parameter.Table.Parameter109Slot6 },
                Word(data, 1, 2) * 10d, Word(data, 3, 2) * 10d, Celsius(data[5]), Word(data, 6, 2) * 10d, Word(data, 8, 2) * 10d, Celsius(data[10]));
        }
    }

    /// <summary>$6E Injection pressure control system A and B: commanded and actual control pressure, (256X+Y)*10 kPa.</summary>
    internal partial class ThresholdAlarm
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter110Slot0,
                new Parameter[] { Parameter.Table.Parameter110Slot1, Parameter.Table.Parameter110Slot2, Parameter.Table.Parameter110Slot3, Parameter.Table.Parameter110Slot4 },
                Words(data, 1, 4, 2, 10d));
        }
    }

    /// <summary>
    /// $6F Turbocharger compressor inlet pressure sensors A and B: bits 0-1 support; X kPa, or 8X kPa where the sensor's
    /// wide range bit (bits 2-3) is set.
    /// </summary>
    internal partial class ThresholdFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter111Slot0,
                new Parameter[] { Parameter.Table.Parameter111Slot1, Parameter.Table.Parameter111Slot2 },
                data[1] * ((data[0] & 0x04) != 0 ? 8d : 1d), data[2] * ((data[0] & 0x08) != 0 ? 8d : 1d));
        }
    }

    /// <summary>
    /// $70 Boost pressure control A and B: commanded and sensed boost pressure ((256X+Y)*0.03125 kPa),
    /// then J bits 0-1 / 2-3: boost pressure A / B control status (1 open loop, 2 closed loop, 3 fault).
    /// </summary>
    internal partial class ThresholdMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double[] pressures = Words(data, 1, 4, 2, 0.03125);
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter112Slot0,
                new Parameter[] { Parameter.Table.Parameter112Slot1, Parameter.Table.Parameter112Slot2, Parameter.Table.Parameter112Slot3,
                    Parameter.Table.Parameter112Slot4, Parameter.Table.Parameter112Slot5, Parameter.Table.Parameter112Slot6 },
                pressures[0], pressures[1], pressures[2], pressures[3], data[9] & 0x03, data[9] >> 2 & 0x03);
        }
    }

    /// <summary>
    /// $71 Variable geometry turbo A and B: commanded and actual position (X*100/255 %),
    /// then F bits 0-1 / 2-3: VGT A / B control status (1 open loop, 2 closed loop, 3 fault).
    /// </summary>
    internal partial class ThresholdScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter113Slot0,
                new Parameter[] { Parameter.Table.Parameter113Slot1, Parameter.Table.Parameter113Slot2, Parameter.Table.Parameter113Slot3,
                    Parameter.Table.Parameter113Slot4, Parameter.Table.Parameter113Slot5, Parameter.Table.Parameter113Slot6 },
                Percent(data[1]), Percent(data[2]), Percent(data[3]), Percent(data[4]), data[5] & 0x03, data[5] >> 2 & 0x03);
        }
    }

    /// <summary>$72 Wastegate A and B: commanded and actual position, X*100/255 %.</summary>
    internal partial class ThresholdCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter114Slot0,
                new Parameter[] { Parameter.Table.Parameter114Slot1, Parameter.Table.Parameter114Slot2, Parameter.Table.Parameter114Slot3, Parameter.Table.Parameter114Slot4 },
                Percent(data[1]), Percent(data[2]), Percent(data[3]), Percent(data[4]));
        }
    }

    /// <summary>$73 Exhaust pressure banks 1 and 2: (256X+Y)*0.01 kPa.</summary>
    internal partial class ThresholdTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter115Slot0,
                new Parameter[] { Parameter.Table.Parameter115Slot1, Parameter.Table.Parameter115Slot2 }, Words(data, 1, 2, 2, 0.01));
        }
    }

    /// <summary>$74 Turbocharger A and B speed: (256X+Y)*10 rpm.</summary>
    internal partial class ThresholdLogger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter116Slot0,
                new Parameter[] { Parameter.Table.Parameter116Slot1, Parameter.Table.Parameter116Slot2 }, Words(data, 1, 2, 2, 10d));
        }
    }

    /// <summary>$75 Turbocharger A: compressor inlet and outlet (X-40 °C), turbine inlet and outlet ((256X+Y)/10-40 °C).</summary>
    internal partial class ThresholdChecksum
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter117Slot0,
                new Parameter[] { Parameter.Table.Parameter117Slot1, Parameter.Table.Parameter117Slot2, Parameter.Table.Parameter117Slot3, Parameter.Table.Parameter117Slot4 },
                Celsius(data[1]), Celsius(data[2]), WideCelsius(data, 3), WideCelsius(data, 5));
        }
    }

    /// <summary>$76 Turbocharger B: compressor inlet and outlet (X-40 °C), turbine inlet and outlet ((256X+Y)/10-40 °C).</summary>
    internal partial class ThresholdCodec
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter118Slot0,
                new Parameter[] { Parameter.Table.Parameter118Slot1, Parameter.Table.Parameter118Slot2, Parameter.Table.Parameter118Slot3, Parameter.Table.Parameter118Slot4 },
                Celsius(data[1]), Celsius(data[2]), WideCelsius(data, 3), WideCelsius(data, 5));
        }
    }

    /// <summary>$77 Charge air cooler temperature bank 1 sensors 1-2, bank 2 sensors 1-2: X-40 °C.</summary>
    internal partial class ThresholdHeader
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter119Slot0,
                new Parameter[] { Parameter.Table.Parameter119Slot1, Parameter.Table.Parameter119Slot2, Parameter.Table.Parameter119Slot3, Parameter.Table.Parameter119Slot4 },
                Words(data, 1, 4, 1, 1d, -40d));
        }
    }

    /// <summary>$7A Diesel particulate filter bank 1: delta pressure (signed (256X+Y)*0.01 kPa), inlet and outlet pressure ((256X+Y)*0.01 kPa).</summary>
    internal partial class PressureSampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter122Slot0,
                new Parameter[] { Parameter.Table.Parameter122Slot1, Parameter.Table.Parameter122Slot2, Parameter.Table.Parameter122Slot3 },
                SignedWord(data, 1) * 0.01, Word(data, 3, 2) * 0.01, Word(data, 5, 2) * 0.01);
        }
    }

    /// <summary>$7B Diesel particulate filter bank 2: delta pressure (signed (256X+Y)*0.01 kPa), inlet and outlet pressure ((256X+Y)*0.01 kPa).</summary>
    internal partial class PressureFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter123Slot0,
                new Parameter[] { Parameter.Table.Parameter123Slot1, Parameter.Table.Parameter123Slot2, Parameter.Table.Parameter123Slot3 },
                SignedWord(data, 1) * 0.01, Word(data, 3, 2) * 0.01, Word(data, 5, 2) * 0.01);
        }
    }

    /// <summary>$7C Diesel particulate filter temperature, bank 1 inlet/outlet, bank 2 inlet/outlet: (256X+Y)/10-40 °C.</summary>
    internal partial class PressureMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter124Slot0,
                new Parameter[] { Parameter.Table.Parameter124Slot1, Parameter.Table.Parameter124Slot2, Parameter.Table.Parameter124Slot3, Parameter.Table.Parameter124Slot4 },
                Words(data, 1, 4, 2, 0.1, -40d));
        }
    }

    /// <summary>$7D NOx NTE control area status: A, bit encoded.</summary>
    internal partial class PressureScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter125Slot0, timestamp, data[0]));
        }
    }

    /// <summary>$7E PM NTE control area status: A, bit encoded.</summary>
    internal partial class PressureCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter126Slot0, timestamp, data[0]));
        }
    }

    /// <summary>$7F Engine run time: total, idle and with PTO active, 4 bytes each in s.</summary>
    internal partial class PressureTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter127Slot0,
                new Parameter[] { Parameter.Table.Parameter127Slot1, Parameter.Table.Parameter127Slot2, Parameter.Table.Parameter127Slot3 },
                Words(data, 1, 3, 4, 1d));
        }
    }

    /// <summary>$83 NOx sensor concentration bank 1 sensor 1, bank 2 sensor 1, bank 1 sensor 2, bank 2 sensor 2: 256X+Y ppm.</summary>
    internal partial class TemperatureSampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter131Slot0,
                new Parameter[] { Parameter.Table.Parameter131Slot1, Parameter.Table.Parameter131Slot2, Parameter.Table.Parameter131Slot3, Parameter.Table.Parameter131Slot4 },
                Words(data, 1, 4, 2, 1d));
        }
    }

    /// <summary>
    /// $85 NOx reagent system: average and demanded reagent consumption ((256X+Y)*0.005 L/h), reagent tank level (X*100/255 %),
    /// run time with the NOx warning active (4 bytes, s).
    /// </summary>
    internal partial class TemperatureFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter133Slot0,
                new Parameter[] { Parameter.Table.Parameter133Slot1, Parameter.Table.Parameter133Slot2, Parameter.Table.Parameter133Slot3, Parameter.Table.Parameter133Slot4 },
                Word(data, 1, 2) * 0.005, Word(data, 3, 2) * 0.005, Percent(data[5]), Word(data, 6, 4));
        }
    }

    /// <summary>$86 Particulate matter sensor banks 1 and 2: (256X+Y)*0.0125 mg/m³.</summary>
    internal partial class TemperatureMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter134Slot0,
                new Parameter[] { Parameter.Table.Parameter134Slot1, Parameter.Table.Parameter134Slot2 }, Words(data, 1, 2, 2, 0.0125));
        }
    }

    /// <summary>$87 Intake manifold absolute pressure sensors A and B: (256X+Y)*0.03125 kPa.</summary>
    internal partial class TemperatureScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter135Slot0,
                new Parameter[] { Parameter.Table.Parameter135Slot1, Parameter.Table.Parameter135Slot2 }, Words(data, 1, 2, 2, 0.03125));
        }
    }

    /// <summary>
    /// $88 SCR inducement system: A the inducement system state, B-C the inducement reasons of blocks 1-4 (a nibble each,
    /// low nibble first), D-E the distance of the current block and F-M the distances of blocks 1-4 (256X+Y km).
    /// </summary>
    internal partial class TemperatureCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double[] distances = Words(data, 3, 5, 2, 1d);
            return new ReadingGroup(
                NumberReading(Parameter.Table.Parameter136Slot0, timestamp, data[0]),
                NumberReading(Parameter.Table.Parameter136Slot1, timestamp, data[1] & 0x0F),
                NumberReading(Parameter.Table.Parameter136Slot2, timestamp, data[1] >> 4),
                NumberReading(Parameter.Table.Parameter136Slot3, timestamp, data[2] & 0x0F),
                NumberReading(Parameter.Table.Parameter136Slot4, timestamp, data[2] >> 4),
                NumberReading(Parameter.Table.Parameter136Slot5, timestamp, distances[0]),
                NumberReading(Parameter.Table.Parameter136Slot6, timestamp, distances[1]),
                NumberReading(Parameter.Table.Parameter136Slot7, timestamp, distances[2]),
                NumberReading(Parameter.Table.Parameter136Slot8, timestamp, distances[3]),
                NumberReading(Parameter.Table.Parameter136Slot9, timestamp, distances[4]));
        }
    }

    /// <summary>
    /// $8B Diesel aftertreatment: A bits 0-3 support the status bits of B (DPF regeneration active, DPF regeneration type
    /// 0 passive / 1 active, NOx adsorber regeneration active, NOx adsorber desulfurization active), bit 4 the normalized
    /// DPF regeneration trigger (C*100/255 %), bit 5 the average time (D-E min) and bit 6 the average distance (F-G km)
    /// between regenerations.
    /// </summary>
    internal partial class TemperatureTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            byte support = data[0], status = data[1];
            List<ReadingBase> readings = new List<ReadingBase> { NumberReading(Parameter.Table.Parameter139Slot0, timestamp, support) };
            AddIf(readings, (support & 0x0F) != 0, Parameter.Table.Parameter139Slot1, timestamp, status & support & 0x0F);
            AddIf(readings, (support & 0x01) != 0, Parameter.Table.Parameter139Slot2, timestamp, status & 0x01);
            AddIf(readings, (support & 0x02) != 0, Parameter.Table.Parameter139Slot3, timestamp, status >> 1 & 0x01);
            AddIf(readings, (support & 0x04) != 0, Parameter.Table.Parameter139Slot4, timestamp, status >> 2 & 0x01);
            AddIf(readings, (support & 0x08) != 0, Parameter.Table.Parameter139Slot5, timestamp, status >> 3 & 0x01);
            AddIf(readings, (support & 0x10) != 0, Parameter.Table.Parameter139Slot6, timestamp, Percent(data[2]));
            AddIf(readings, (support & 0x20) != 0, Parameter.Table.Parameter139Slot7, timestamp, Word(data, 3, 2));
            AddIf(readings, (support & 0x40) != 0, Parameter.Table.Parameter139Slot8, timestamp, Word(data, 5, 2));
            return new ReadingGroup(readings.ToArray());
        }
    }

    /// <summary>$8E Engine friction percent torque: A-125 %.</summary>
    internal partial class VoltageSampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter142Slot0, timestamp, data[0] - 125d));
        }
    }

    /// <summary>
    /// $8F Particulate matter sensor output, banks 1 and 2 (A bit 0 / bit 1): a status byte (bit 0 active, bit 1 regenerating)
    /// and the normalized output (signed (256X+Y)*0.01 %) of each bank.
    /// </summary>
    internal partial class VoltageFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            bool bank1 = (data[0] & 0x01) != 0, bank2 = (data[0] & 0x02) != 0;
            List<ReadingBase> readings = new List<ReadingBase> { NumberReading(Parameter.Table.Parameter143Slot0, timestamp, data[0]) };
            AddIf(readings, bank1, Parameter.Table.Parameter143Slot1, timestamp, data[1]);
            AddIf(readings, bank1, Parameter.Table.Parameter143Slot2, timestamp, data[1] & 0x01);
            AddIf(readings, bank1, Parameter.Table.Parameter143Slot3, timestamp, data[1] >> 1 & 0x01);
            AddIf(readings, bank1, Parameter.Table.Parameter143Slot4, timestamp, SignedWord(data, 2) * 0.01);
            AddIf(readings, bank2, Parameter.Table.Parameter143Slot5, timestamp, data[4]);
            AddIf(readings, bank2, Parameter.Table.Parameter143Slot6, timestamp, data[4] & 0x01);
            AddIf(readings, bank2, Parameter.Table.Parameter143Slot7, timestamp, data[4] >> 1 & 0x01);
            AddIf(readings, bank2, Parameter.Table.Parameter143Slot8, timestamp, SignedWord(data, 5) * 0.01);
            return new ReadingGroup(readings.ToArray());
        }
    }

    /// <summary>
    /// $90 WWH-OBD vehicle OBD system information: A bits 0-1 vehicle MI status, bits 2-5 readiness group,
    /// bit 6 monitoring active; B-C MI on time (256X+Y h).
    /// </summary>
    internal partial class VoltageMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(Parameter.Table.Parameter144Slot0, timestamp, data[0] & 0x03),
                NumberReading(Parameter.Table.Parameter144Slot1, timestamp, data[0] >> 2 & 0x0F),
                NumberReading(Parameter.Table.Parameter144Slot2, timestamp, data[0] >> 6 & 0x01),
                NumberReading(Parameter.Table.Parameter144Slot3, timestamp, Word(data, 1, 2)));
        }
    }

    /// <summary>$91 WWH-OBD ECU OBD system information: A bits 0-3 ECU MI status; B-C continuous MI counter, D-E class B1 counter (256X+Y h).</summary>
    internal partial class VoltageScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(Parameter.Table.Parameter145Slot0, timestamp, data[0] & 0x0F),
                NumberReading(Parameter.Table.Parameter145Slot1, timestamp, Word(data, 1, 2)),
                NumberReading(Parameter.Table.Parameter145Slot2, timestamp, Word(data, 3, 2)));
        }
    }

    /// <summary>$92 Fuel system control: A support, B status (bit encoded).</summary>
    internal partial class VoltageCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            List<ReadingBase> readings = new List<ReadingBase> { NumberReading(Parameter.Table.Parameter146Slot0, timestamp, data[0]) };
            AddIf(readings, data[0] != 0, Parameter.Table.Parameter146Slot1, timestamp, data[1]);
            return new ReadingGroup(readings.ToArray());
        }
    }

    /// <summary>$93 WWH-OBD vehicle OBD counters: cumulative continuous MI counter (256X+Y h).</summary>
    internal partial class VoltageTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter147Slot0, new Parameter[] { Parameter.Table.Parameter147Slot1 }, Word(data, 1, 2));
        }
    }

    /// <summary>
    /// $94 NOx warning and inducement system: B status (bit encoded), then the reagent quality, reagent consumption,
    /// dosing activity, EGR valve and monitoring system counters (256X+Y h).
    /// </summary>
    internal partial class CurrentSampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double[] counters = Words(data, 2, 5, 2, 1d);
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter148Slot0,
                new Parameter[] { Parameter.Table.Parameter148Slot1, Parameter.Table.Parameter148Slot2, Parameter.Table.Parameter148Slot3,
                    Parameter.Table.Parameter148Slot4, Parameter.Table.Parameter148Slot5, Parameter.Table.Parameter148Slot6 },
                data[1], counters[0], counters[1], counters[2], counters[3], counters[4]);
        }
    }

    /// <summary>
    /// $9A Hybrid/EV system: B bit 0 charging state (0 charge sustaining, 1 charge depleting), bits 1-2 battery mode;
    /// battery pack voltage ((256X+Y)*0.015625 V) and current (signed (256X+Y)*0.1 A).
    /// </summary>
    internal partial class CurrentFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter154Slot0,
                new Parameter[] { Parameter.Table.Parameter154Slot1, Parameter.Table.Parameter154Slot2, Parameter.Table.Parameter154Slot3, Parameter.Table.Parameter154Slot4 },
                data[1] & 0x01, data[1] >> 1 & 0x03, Word(data, 2, 2) * 0.015625, SignedWord(data, 4) * 0.1);
        }
    }

    /// <summary>$9B Diesel exhaust fluid sensor: concentration (X*0.25 %), tank temperature (X-40 °C), tank level (X*100/255 %).</summary>
    internal partial class CurrentMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter155Slot0,
                new Parameter[] { Parameter.Table.Parameter155Slot1, Parameter.Table.Parameter155Slot2, Parameter.Table.Parameter155Slot3 },
                data[1] * 0.25, Celsius(data[2]), Percent(data[3]));
        }
    }

    /// <summary>$9D Engine fuel rate and vehicle fuel rate: (256X+Y)*0.02 g/s.</summary>
    internal partial class CurrentScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(Parameter.Table.Parameter157Slot0, timestamp, Word(data, 0, 2) * 0.02),
                NumberReading(Parameter.Table.Parameter157Slot1, timestamp, Word(data, 2, 2) * 0.02));
        }
    }

    /// <summary>$9E Engine exhaust flow rate: (256A+B)*0.2 kg/h, in g/s.</summary>
    internal partial class CurrentCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter158Slot0, timestamp, Word(data, 0, 2) * 0.2 / 3.6));
        }
    }

    /// <summary>$9F Fuel system percentage use, fuel systems A and B of banks 1-4: X*100/255 %.</summary>
    internal partial class CurrentTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter159Slot0,
                new Parameter[] { Parameter.Table.Parameter159Slot1, Parameter.Table.Parameter159Slot2, Parameter.Table.Parameter159Slot3, Parameter.Table.Parameter159Slot4,
                    Parameter.Table.Parameter159Slot5, Parameter.Table.Parameter159Slot6, Parameter.Table.Parameter159Slot7, Parameter.Table.Parameter159Slot8 },
                Words(data, 1, 8, 1, 100d / 255d));
        }
    }

    /// <summary>$A1 NOx sensor corrected concentration bank 1 sensor 1, bank 2 sensor 1, bank 1 sensor 2, bank 2 sensor 2: 256X+Y ppm.</summary>
    internal partial class HumiditySampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter161Slot0,
                new Parameter[] { Parameter.Table.Parameter161Slot1, Parameter.Table.Parameter161Slot2, Parameter.Table.Parameter161Slot3, Parameter.Table.Parameter161Slot4 },
                Words(data, 1, 4, 2, 1d));
        }
    }

    /// <summary>$A2 Cylinder fuel rate: (256A+B)/32 mg/stroke.</summary>
    internal partial class HumidityFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter162Slot0, timestamp, Word(data, 0, 2) / 32d));
        }
    }

    /// <summary>$A3 Evap system vapor pressure A and B: signed (256X+Y)*0.25 Pa, and wide range signed (256X+Y)*2 Pa.</summary>
    internal partial class HumidityMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter163Slot0,
                new Parameter[] { Parameter.Table.Parameter163Slot1, Parameter.Table.Parameter163Slot2, Parameter.Table.Parameter163Slot3, Parameter.Table.Parameter163Slot4 },
                SignedWord(data, 1) * 0.25, SignedWord(data, 3) * 2d, SignedWord(data, 5) * 0.25, SignedWord(data, 7) * 2d);
        }
    }

    /// <summary>$A4 Transmission actual gear: B bits 4-7 the gear, C-D the gear ratio ((256X+Y)*0.001).</summary>
    internal partial class HumidityScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter164Slot0,
                new Parameter[] { Parameter.Table.Parameter164Slot1, Parameter.Table.Parameter164Slot2 }, data[1] >> 4, Word(data, 2, 2) * 0.001);
        }
    }

    /// <summary>$A5 Diesel exhaust fluid dosing: commanded dosing (X*100/255 %) and dosing usage ((256X+Y)*0.0005 L).</summary>
    internal partial class HumidityCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter165Slot0,
                new Parameter[] { Parameter.Table.Parameter165Slot1, Parameter.Table.Parameter165Slot2 }, Percent(data[1]), Word(data, 2, 2) * 0.0005);
        }
    }

    /// <summary>$A6 Odometer: 4 bytes, 0.1 km.</summary>
    internal partial class HumidityTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter166Slot0, timestamp, Word(data, 0, 4) / 10d));
        }
    }

    /// <summary>$A7 NOx sensor concentration bank 1 sensor 3, bank 2 sensor 3, bank 1 sensor 4, bank 2 sensor 4: 256X+Y ppm.</summary>
    internal partial class FlowSampler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter167Slot0,
                new Parameter[] { Parameter.Table.Parameter167Slot1, Parameter.Table.Parameter167Slot2, Parameter.Table.Parameter167Slot3, Parameter.Table.Parameter167Slot4 },
                Words(data, 1, 4, 2, 1d));
        }
    }

    /// <summary>$A8 NOx sensor corrected concentration bank 1 sensor 3, bank 2 sensor 3, bank 1 sensor 4, bank 2 sensor 4: 256X+Y ppm.</summary>
    internal partial class FlowFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter168Slot0,
                new Parameter[] { Parameter.Table.Parameter168Slot1, Parameter.Table.Parameter168Slot2, Parameter.Table.Parameter168Slot3, Parameter.Table.Parameter168Slot4 },
                Words(data, 1, 4, 2, 1d));
        }
    }

    /// <summary>$A9 ABS disable switch: B bit 0, 1 = ABS disabled.</summary>
    internal partial class FlowMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Parameter.Table.Parameter169Slot0, new Parameter[] { Parameter.Table.Parameter169Slot1 }, data[1] & 0x01);
        }
    }
}
