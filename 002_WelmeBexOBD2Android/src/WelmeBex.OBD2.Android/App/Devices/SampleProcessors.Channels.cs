using System;
using System.Collections.Generic;

namespace App.Devices
{
    // The decoder families: each abstract base decodes the SAE J1979 layout its PIDs share,
    // each concrete decoder names the parameters (table slots) of the PID it serves.

    /// <summary>One byte, A*100/255 %.</summary>
    internal abstract partial class PrimaryChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(PrimaryChannel, timestamp, Percent(data[0])));
        }
    }

    /// <summary>One byte, A-40 °C.</summary>
    internal abstract partial class SecondaryChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(SecondaryChannel, timestamp, Celsius(data[0])));
        }
    }

    /// <summary>Two bytes, (256A+B)/10-40 °C (catalyst temperatures).</summary>
    internal abstract partial class TertiaryChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(TertiaryChannel, timestamp, WideCelsius(data, 0)));
        }
    }

    /// <summary>A fuel trim of bank 1 or 2 in A and, where the engine has it, of bank 3 or 4 in B: (X-128)*100/128 %.</summary>
    internal abstract partial class DualChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            if (data.Length < 2)
                return new ReadingGroup(NumberReading(LeftChannel, timestamp, Trim(data[0])));
            return new ReadingGroup(NumberReading(LeftChannel, timestamp, Trim(data[0])), NumberReading(RightChannel, timestamp, Trim(data[1])));
        }
    }

    /// <summary>A secondary oxygen sensor trim of bank 1 or 2 in A and, where present, of bank 3 or 4 in B: (X-128)*100/128 %.</summary>
    internal abstract partial class QuadChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            if (data.Length < 2)
                return new ReadingGroup(NumberReading(StartChannel, timestamp, Trim(data[0])));
            return new ReadingGroup(NumberReading(StartChannel, timestamp, Trim(data[0])), NumberReading(EndChannel, timestamp, Trim(data[1])));
        }
    }

    /// <summary>
    /// A narrow band oxygen sensor: A/200 V and the short term fuel trim it drives, (B-128)*100/128 %.
    /// B = $FF means the sensor is not used in the trim calculation: the trim is left out.
    /// </summary>
    internal abstract partial class PairedChannelProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            ReadingBase voltage = NumberReading(InputChannel, timestamp, data[0] / 200d);
            if (data[1] == 0xFF)
                return new ReadingGroup(voltage);
            return new ReadingGroup(voltage, NumberReading(OutputChannel, timestamp, Trim(data[1])));
        }
    }

    /// <summary>
    /// A wide range oxygen sensor: equivalence ratio (256A+B)*0.0000305 and voltage (256C+D)*8/65536 V,
    /// rescaled by the maxima of PID $4F where the module reports them.
    /// </summary>
    internal abstract partial class ScaledPairProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(ReferenceChannel, timestamp, Word(data, 0, 2) * 0.0000305 * ScaleFactorA),
                NumberReading(MeasuredChannel, timestamp, Word(data, 2, 2) * 8d / 65536d * ScaleFactorB));
        }
    }

    /// <summary>
    /// A wide range oxygen sensor: equivalence ratio (256A+B)*0.0000305 and current (256C+D)/256-128 mA,
    /// rescaled by the maxima of PID $4F where the module reports them.
    /// </summary>
    internal abstract partial class ScaledQuadProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                NumberReading(HighChannel, timestamp, Word(data, 0, 2) * 0.0000305 * ScaleFactorC),
                NumberReading(LowChannel, timestamp, ((int)Word(data, 2, 2) - 32768) / 256d * ScaleFactorD));
        }
    }

    /// <summary>Exhaust gas temperatures: support byte A (bits 0-3: sensors), then four words of (256X+Y)/10-40 °C.</summary>
    internal abstract partial class ZoneProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return SupportedGroup(data, timestamp, Source, Sources, Words(data, 1, 4, 2, 0.1, -40d));
        }
    }

    /// <summary>
    /// Run times of five auxiliary emission control devices: support byte A (bit i: AECD i+1),
    /// then for each device two 4-byte timers in seconds (timer 1, timer 2).
    /// </summary>
    internal abstract partial class SpanProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            Parameter[] timers = Targets;
            double[] seconds = Words(data, 1, timers.Length, 4, 1d);
            List<ReadingBase> readings = new List<ReadingBase>(timers.Length + 1) { NumberReading(Target, timestamp, data[0]) };
            for (int i = 0; i < timers.Length; i++)
                AddIf(readings, (data[0] & 1 << i / 2) != 0, timers[i], timestamp, seconds[i]);
            return new ReadingGroup(readings.ToArray());
        }
    }

    /// <summary>
    /// Wide range oxygen sensors of banks 1-4: support byte A (bits 0-3: concentrations, bits 4-7: equivalence ratios),
    /// four concentrations (256X+Y)/655.35 % and four equivalence ratios (256X+Y)*8/65536.
    /// </summary>
    internal abstract partial class WindowProcessorBase
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            List<Parameter> slots = new List<Parameter>(Members);
            slots.AddRange(Extras);
            List<double> values = new List<double>(Words(data, 1, 4, 2, 1d / 655.35));
            values.AddRange(Words(data, 9, 4, 2, 8d / 65536d));
            return SupportedGroup(data, timestamp, Anchor, slots.ToArray(), values.ToArray());
        }
    }

    internal partial class PrimaryChannelReader
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter4Slot0;
    }

    internal partial class PrimaryFrameProcessor
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter17Slot0;
    }

    internal partial class PrimaryFrameReader
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter47Slot0;
    }

    internal partial class PrimaryPacketProcessor
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter69Slot0;
    }

    internal partial class PrimaryPacketReader
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter71Slot0;
    }

    internal partial class PrimaryPacketWriter
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter72Slot0;
    }

    internal partial class PrimaryPacketFilter
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter73Slot0;
    }

    internal partial class PrimaryPacketMapper
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter74Slot0;
    }

    internal partial class PrimaryPacketCalibrator
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter75Slot0;
    }

    internal partial class PrimaryPacketScaler
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter76Slot0;
    }

    internal partial class BufferedPacketWriter
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter44Slot0;
    }

    internal partial class BufferedPacketFilter
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter46Slot0;
    }

    internal partial class BufferedPacketMapper
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter82Slot0;
    }

    internal partial class BufferedPacketReader
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter90Slot0;
    }

    internal partial class BufferedPacketProcessor
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter91Slot0;
    }

    internal partial class WindowScaler
    {
        protected override Parameter PrimaryChannel => Parameter.Table.Parameter141Slot0;
    }

    internal partial class SecondaryChannelReader
    {
        protected override Parameter SecondaryChannel => Parameter.Table.Parameter5Slot0;
    }

    internal partial class BufferedChannelProcessor
    {
        protected override Parameter SecondaryChannel => Parameter.Table.Parameter15Slot0;
    }

    internal partial class BufferedChannelReader
    {
        protected override Parameter SecondaryChannel => Parameter.Table.Parameter70Slot0;
    }

    internal partial class SecondaryChannelWriter
    {
        protected override Parameter SecondaryChannel => Parameter.Table.Parameter92Slot0;
    }

    internal partial class TemperatureProcessor
    {
        protected override Parameter SecondaryChannel => Parameter.Table.Parameter132Slot0;
    }

    internal partial class TertiaryChannelReader
    {
        protected override Parameter TertiaryChannel => Parameter.Table.Parameter60Slot0;
    }

    internal partial class TertiaryChannelFilter
    {
        protected override Parameter TertiaryChannel => Parameter.Table.Parameter61Slot0;
    }

    internal partial class TertiaryChannelWriter
    {
        protected override Parameter TertiaryChannel => Parameter.Table.Parameter62Slot0;
    }

    internal partial class TertiaryChannelMapper
    {
        protected override Parameter TertiaryChannel => Parameter.Table.Parameter63Slot0;
    }

    internal partial class DualChannelReader
    {
        protected override Parameter LeftChannel => Parameter.Table.Parameter6Slot0;

        protected override Parameter RightChannel => Parameter.Table.Parameter6Slot1;
    }

    internal partial class DualChannelFilter
    {
        protected override Parameter LeftChannel => Parameter.Table.Parameter7Slot0;

        protected override Parameter RightChannel => Parameter.Table.Parameter7Slot1;
    }

    internal partial class DualChannelWriter
    {
        protected override Parameter LeftChannel => Parameter.Table.Parameter8Slot0;

        protected override Parameter RightChannel => Parameter.Table.Parameter8Slot1;
    }

    internal partial class DualChannelMapper
    {
        protected override Parameter LeftChannel => Parameter.Table.Parameter9Slot0;

        protected override Parameter RightChannel => Parameter.Table.Parameter9Slot1;
    }

    internal partial class QuadChannelReader
    {
        protected override Parameter StartChannel => Parameter.Table.Parameter85Slot0;

        protected override Parameter EndChannel => Parameter.Table.Parameter85Slot1;
    }

    internal partial class QuadChannelWriter
    {
        protected override Parameter StartChannel => Parameter.Table.Parameter86Slot0;

        protected override Parameter EndChannel => Parameter.Table.Parameter86Slot1;
    }

    internal partial class QuadChannelFilter
    {
        protected override Parameter StartChannel => Parameter.Table.Parameter87Slot0;

        protected override Parameter EndChannel => Parameter.Table.Parameter87Slot1;
    }

    internal partial class QuadChannelMapper
    {
        protected override Parameter StartChannel => Parameter.Table.Parameter88Slot0;

        protected override Parameter EndChannel => Parameter.Table.Parameter88Slot1;
    }

    internal partial class PairedChannelReader
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter20Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter20Slot1;
    }

    internal partial class PairedChannelWriter
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter21Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter21Slot1;
    }

    internal partial class PairedChannelFilter
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter22Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter22Slot1;
    }

    internal partial class PairedChannelMapper
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter23Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter23Slot1;
    }

    internal partial class PairedChannelCalibrator
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter24Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter24Slot1;
    }

    internal partial class PairedChannelScaler
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter25Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter25Slot1;
    }

    internal partial class PairedChannelAligner
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter26Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter26Slot1;
    }

    internal partial class PairedChannelSmoother
    {
        protected override Parameter InputChannel => Parameter.Table.Parameter27Slot0;

        protected override Parameter OutputChannel => Parameter.Table.Parameter27Slot1;
    }

    internal partial class ScaledPairReader
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter36Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter36Slot1;
    }

    internal partial class ScaledPairWriter
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter37Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter37Slot1;
    }

    internal partial class ScaledPairFilter
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter38Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter38Slot1;
    }

    internal partial class ScaledPairMapper
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter39Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter39Slot1;
    }

    internal partial class ScaledPairCalibrator
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter40Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter40Slot1;
    }

    internal partial class ScaledPairScaler
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter41Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter41Slot1;
    }

    internal partial class ScaledPairAligner
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter42Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter42Slot1;
    }

    internal partial class ScaledPairSmoother
    {
        protected override Parameter ReferenceChannel => Parameter.Table.Parameter43Slot0;

        protected override Parameter MeasuredChannel => Parameter.Table.Parameter43Slot1;
    }

    internal partial class ScaledQuadReader
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter52Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter52Slot1;
    }

    internal partial class ScaledQuadWriter
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter53Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter53Slot1;
    }

    internal partial class ScaledQuadFilter
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter54Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter54Slot1;
    }

    internal partial class ScaledQuadMapper
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter55Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter55Slot1;
    }

    internal partial class ScaledQuadCalibrator
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter56Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter56Slot1;
    }

    internal partial class ScaledQuadScaler
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter57Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter57Slot1;
    }

    internal partial class ScaledQuadAligner
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter58Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter58Slot1;
    }

    internal partial class ScaledQuadSmoother
    {
        protected override Parameter HighChannel => Parameter.Table.Parameter59Slot0;

        protected override Parameter LowChannel => Parameter.Table.Parameter59Slot1;
    }

    internal partial class ZoneReader
    {
        protected override Parameter Source => Parameter.Table.Parameter120Slot0;

        protected override Parameter[] Sources => new Parameter[] { Parameter.Table.Parameter120Slot1, Parameter.Table.Parameter120Slot2, Parameter.Table.Parameter120Slot3, Parameter.Table.Parameter120Slot4 };
    }

    internal partial class ZoneWriter
    {
        protected override Parameter Source => Parameter.Table.Parameter121Slot0;

        protected override Parameter[] Sources => new Parameter[] { Parameter.Table.Parameter121Slot1, Parameter.Table.Parameter121Slot2, Parameter.Table.Parameter121Slot3, Parameter.Table.Parameter121Slot4 };
    }

    internal partial class ZoneFilter
    {
        protected override Parameter Source => Parameter.Table.Parameter152Slot0;

        protected override Parameter[] Sources => new Parameter[] { Parameter.Table.Parameter152Slot1, Parameter.Table.Parameter152Slot2, Parameter.Table.Parameter152Slot3, Parameter.Table.Parameter152Slot4 };
    }

    internal partial class ZoneMapper
    {
        protected override Parameter Source => Parameter.Table.Parameter153Slot0;

        protected override Parameter[] Sources => new Parameter[] { Parameter.Table.Parameter153Slot1, Parameter.Table.Parameter153Slot2, Parameter.Table.Parameter153Slot3, Parameter.Table.Parameter153Slot4 };
    }

    internal partial class SpanReader
    {
        protected override Parameter Target => Parameter.Table.Parameter129Slot0;

        protected override Parameter[] Targets => new Parameter[] {
            Parameter.Table.Parameter129Slot1, Parameter.Table.Parameter129Slot2, Parameter.Table.Parameter129Slot3, Parameter.Table.Parameter129Slot4, Parameter.Table.Parameter129Slot5,
            Parameter.Table.Parameter129Slot6, Parameter.Table.Parameter129Slot7, Parameter.Table.Parameter129Slot8, Parameter.Table.Parameter129Slot9, Parameter.Table.Parameter129Slot10 };
    }

    internal partial class SpanWriter
    {
        protected override Parameter Target => Parameter.Table.Parameter130Slot0;

        protected override Parameter[] Targets => new Parameter[] {
            Parameter.Table.Parameter130Slot1, Parameter.Table.Parameter130Slot2, Parameter.Table.Parameter130Slot3, Parameter.Table.Parameter130Slot4, Parameter.Table.Parameter130Slot5,
            Parameter.Table.Parameter130Slot6, Parameter.Table.Parameter130Slot7, Parameter.Table.Parameter130Slot8, Parameter.Table.Parameter130Slot9, Parameter.Table.Parameter130Slot10 };
    }

    internal partial class SpanFilter
    {
        protected override Parameter Target => Parameter.Table.Parameter137Slot0;

        protected override Parameter[] Targets => new Parameter[] {
            Parameter.Table.Parameter137Slot1, Parameter.Table.Parameter137Slot2, Parameter.Table.Parameter137Slot3, Parameter.Table.Parameter137Slot4, Parameter.Table.Parameter137Slot5,
            Parameter.Table.Parameter137Slot6, Parameter.Table.Parameter137Slot7, Parameter.Table.Parameter137Slot8, Parameter.Table.Parameter137Slot9, Parameter.Table.Parameter137Slot10 };
    }

    internal partial class SpanMapper
    {
        protected override Parameter Target => Parameter.Table.Parameter138Slot0;

        protected override Parameter[] Targets => new Parameter[] {
            Parameter.Table.Parameter138Slot1, Parameter.Table.Parameter138Slot2, Parameter.Table.Parameter138Slot3, Parameter.Table.Parameter138Slot4, Parameter.Table.Parameter138Slot5,
            Parameter.Table.Parameter138Slot6, Parameter.Table.Parameter138Slot7, Parameter.Table.Parameter138Slot8, Parameter.Table.Parameter138Slot9, Parameter.Table.Parameter138Slot10 };
    }

    internal partial class WindowReader
    {
        protected override Parameter Anchor => Parameter.Table.Parameter140Slot0;

        protected override Parameter[] Members => new Parameter[] { Parameter.Table.Parameter140Slot1, Parameter.Table.Parameter140Slot2, Parameter.Table.Parameter140Slot3, Parameter.Table.Parameter140Slot4 };

        protected override Parameter[] Extras => new Parameter[] { Parameter.Table.Parameter140Slot5, Parameter.Table.Parameter140Slot6, Parameter.Table.Parameter140Slot7, Parameter.Table.Parameter140Slot8 };
    }

    internal partial class WindowWriter
    {
        protected override Parameter Anchor => Parameter.Table.Parameter156Slot0;

        protected override Parameter[] Members => new Parameter[] { Parameter.Table.Parameter156Slot1, Parameter.Table.Parameter156Slot2, Parameter.Table.Parameter156Slot3, Parameter.Table.Parameter156Slot4 };

        protected override Parameter[] Extras => new Parameter[] { Parameter.Table.Parameter156Slot5, Parameter.Table.Parameter156Slot6, Parameter.Table.Parameter156Slot7, Parameter.Table.Parameter156Slot8 };
    }
}
