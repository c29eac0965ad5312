using System;
using System.Globalization;

namespace App.Devices
{
    // SAE J1979 mode $01 PIDs $00-$63: each decoder turns the data bytes A, B, ... (after the PID byte)
    // into readings of the PID's table slots, in metric units.

    /// <summary>The adapter's own answer in text, such as its battery voltage "12.5V".</summary>
    internal partial class RawSampleReader
    {
        protected override ReadingGroup DecodeText(string text, DateTime timestamp)
        {
            string number = (text ?? string.Empty).Trim().TrimEnd('V', 'v').Trim();
            double volts;
            if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out volts))
                throw new InvalidResponseException();
            return new ReadingGroup(NumberReading(Parameter.Profile.primaryConfig, timestamp, volts));
        }
    }

    /// <summary>PIDs supported $01-$20.</summary>
    internal partial class SerialPacketProcessor
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter0Slot0, timestamp, PidDecoder.DecodeFirstBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>PIDs supported $21-$40.</summary>
    internal partial class SerialPacketReader
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter32Slot0, timestamp, PidDecoder.DecodeSecondBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>PIDs supported $41-$60.</summary>
    internal partial class SerialPacketWriter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter64Slot0, timestamp, PidDecoder.DecodeThirdBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>PIDs supported $61-$80.</summary>
    internal partial class SerialPacketFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter96Slot0, timestamp, PidDecoder.DecodeFourthBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>PIDs supported $81-$A0.</summary>
    internal partial class SerialPacketMapper
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter128Slot0, timestamp, PidDecoder.DecodeFifthBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>PIDs supported $A1-$C0.</summary>
    internal partial class SerialPacketCalibrator
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ListReading(Parameter.Table.Parameter160Slot0, timestamp, PidDecoder.DecodeSixthBlock(data), Word(data, 0, 4)));
        }
    }

    /// <summary>$01 Monitor status since DTCs cleared: A bit 7 MIL, bits 0-6 DTC count; B, C, D readiness.</summary>
    internal partial class PacketStreamWriter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            TroubleReport report = new TroubleReport((data[0] & 0x80) != 0, data[0] & 0x7F, DiagnosticReport.Decode(data[1], data[2], data[3]));
            return new ReadingGroup(new MapReading(timestamp, report, Word(data, 0, 4)));
        }
    }

    /// <summary>$41 Monitor status this drive cycle: A reserved; B, C (enabled), D (not complete).</summary>
    internal partial class PacketStreamReader
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ProfileReading(DiagnosticReport.Decode(data[1], data[2], data[3]), timestamp, Word(data, 0, 4)));
        }
    }

    /// <summary>$03 Fuel system status: A system 1, B system 2.</summary>
    internal partial class PacketTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(
                new QualifierReading(Parameter.Table.Parameter3Slot0, (FuelSystemStatus)data[0], timestamp),
                new QualifierReading(Parameter.Table.Parameter3Slot1, (FuelSystemStatus)data[1], timestamp));
        }
    }

    /// <summary>$0A Fuel pressure (gauge): 3A kPa.</summary>
    internal partial class ChannelProbe
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter10Slot0, timestamp, data[0] * 3d));
        }
    }

    /// <summary>$0B Intake manifold absolute pressure: A kPa, rescaled by the maximum of PID $4F where reported.</summary>
    internal partial class ProbeScaledChannel
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter11Slot0, timestamp, data[0] * ScaleFactorE));
        }
    }

    /// <summary>$0C Engine RPM: (256A+B)/4.</summary>
    internal partial class FrameDecoder
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter12Slot0, timestamp, Word(data, 0, 2) / 4d));
        }
    }

    /// <summary>$0D Vehicle speed: A km/h.</summary>
    internal partial class FrameEncoder
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter13Slot0, timestamp, data[0]));
        }
    }

    /// <summary>$0E Timing advance: A/2-64 ° before TDC.</summary>
    internal partial class FrameValidator
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter14Slot0, timestamp, data[0] / 2d - 64d));
        }
    }

    /// <summary>$10 Mass air flow: (256A+B)/100 g/s, rescaled by the maximum of PID $50 where reported.</summary>
    internal partial class FrameScaler
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter16Slot0, timestamp, Word(data, 0, 2) / 100d * ScaleFactorF));
        }
    }

    /// <summary>$12 Commanded secondary air status.</summary>
    internal partial class PacketCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ModeReading(timestamp, (ModeKind)data[0]));
        }
    }

    /// <summary>$13 Oxygen sensors present in 2 banks: bits 0-3 bank 1 sensors 1-4, bits 4-7 bank 2 sensors 1-4.</summary>
    internal partial class PacketBuffer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            byte a = data[0];
            return new ReadingGroup(new BankStatusReading(Parameter.Table.Parameter19Slot0, timestamp,
                new QuadSensorStatus((a & 0x01) != 0, (a & 0x02) != 0, (a & 0x04) != 0, (a & 0x08) != 0),
                new QuadSensorStatus((a & 0x10) != 0, (a & 0x20) != 0, (a & 0x40) != 0, (a & 0x80) != 0), a));
        }
    }

    /// <summary>$1C OBD standards this vehicle conforms to.</summary>
    internal partial class PacketLogger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new StateReading(timestamp, (StateKind)data[0]));
        }
    }

    /// <summary>$1D Oxygen sensors present in 4 banks: bits 0-1 bank 1 sensors 1-2, ... bits 6-7 bank 4 sensors 1-2.</summary>
    internal partial class PacketQueue
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            byte a = data[0];
            return new ReadingGroup(new BankSensorStatusReading(Parameter.Table.Parameter29Slot0, timestamp,
                new DualSensorStatus((a & 0x01) != 0, (a & 0x02) != 0), new DualSensorStatus((a & 0x04) != 0, (a & 0x08) != 0),
                new DualSensorStatus((a & 0x10) != 0, (a & 0x20) != 0), new DualSensorStatus((a & 0x40) != 0, (a & 0x80) != 0), a));
        }
    }

    /// <summary>$1E Auxiliary input status: bit 0 power take off active.</summary>
    internal partial class PacketChecksum
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new ConditionReading((ConditionKind)(data[0] & 0x01), timestamp));
        }
    }

    /// <summary>$1F Run time since engine start: 256A+B s.</summary>
    internal partial class FrameBuffer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter31Slot0, timestamp, Word(data, 0, 2)));
        }
    }

    /// <summary>$21 Distance traveled with MIL on: 256A+B km.</summary>
    internal partial class FrameQueue
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter33Slot0, timestamp, Word(data, 0, 2)));
        }
    }

    /// <summary>$22 Fuel rail pressure relative to manifold vacuum: (256A+B)*0.079 kPa.</summary>
    internal partial class FrameRouter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter34Slot0, timestamp, Word(data, 0, 2) * 0.079));
        }
    }

    /// <summary>$23 Fuel rail gauge pressure: (256A+B)*10 kPa.</summary>
    internal partial class FrameSplitter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter35Slot0, timestamp, Word(data, 0, 2) * 10d));
        }
    }

    /// <summary>$2D EGR error: (A-128)*100/128 %.</summary>
    internal partial class PacketValidator
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter45Slot0, timestamp, Trim(data[0])));
        }
    }

    /// <summary>$30 Warm-ups since codes cleared: A.</summary>
    internal partial class FrameTimer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter48Slot0, timestamp, data[0]));
        }
    }

    /// <summary>$31 Distance traveled since codes cleared: 256A+B km.</summary>
    internal partial class FrameCounter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter49Slot0, timestamp, Word(data, 0, 2)));
        }
    }

    /// <summary>$32 Evap system vapor pressure: signed (256A+B)/4 Pa.</summary>
    internal partial class FrameLogger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter50Slot0, timestamp, SignedWord(data, 0) / 4d));
        }
    }

    /// <summary>$33 Absolute barometric pressure: A kPa.</summary>
    internal partial class FrameHeader
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter51Slot0, timestamp, data[0]));
        }
    }

    /// <summary>$42 Control module voltage: (256A+B)/1000 V.</summary>
    internal partial class FrameTrailer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter66Slot0, timestamp, Word(data, 0, 2) / 1000d));
        }
    }

    /// <summary>$43 Absolute load value: (256A+B)*100/255 %.</summary>
    internal partial class FrameAligner
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter67Slot0, timestamp, Word(data, 0, 2) * 100d / 255d));
        }
    }

    /// <summary>$44 Commanded equivalence ratio: (256A+B)*0.0000305, rescaled by the maximum of PID $4F where reported.</summary>
    internal partial class FrameNormalizer
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter68Slot0, timestamp, Word(data, 0, 2) * 0.0000305 * ScaleFactorG));
        }
    }

    /// <summary>$4D Time run with MIL on: 256A+B min.</summary>
    internal partial class PacketDecoder
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter77Slot0, timestamp, Word(data, 0, 2)));
        }
    }

    /// <summary>$4E Time since trouble codes cleared: 256A+B min.</summary>
    internal partial class PacketEncoder
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter78Slot0, timestamp, Word(data, 0, 2)));
        }
    }

    /// <summary>
    /// $4F Maxima of equivalence ratio (A), oxygen sensor voltage (B V), oxygen sensor current (C mA) and
    /// intake manifold absolute pressure (D*10 kPa). A non-zero maximum sets the full scale of PIDs $24-$2B, $34-$3B, $44 and $0B.
    /// </summary>
    internal partial class SecondaryPacketProcessor
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double ratio = data[0], volts = data[1], milliamps = data[2], pressure = data[3] * 10d;
            if (ratio > 0)
                ScaledPairProcessorBase.ScaleFactorA = ScaledQuadProcessorBase.ScaleFactorC = FrameNormalizer.ScaleFactorG = ratio / 2d;
            if (volts > 0)
                ScaledPairProcessorBase.ScaleFactorB = volts / 8d;
            if (milliamps > 0)
                ScaledQuadProcessorBase.ScaleFactorD = milliamps / 128d;
            if (pressure > 0)
                ProbeScaledChannel.ScaleFactorE = pressure / 255d;
            return new ReadingGroup(new FourValueReading(timestamp, ratio, volts, milliamps, pressure, Word(data, 0, 4)));
        }
    }

    /// <summary>$50 Maximum mass air flow: A*10 g/s (B, C, D reserved). A non-zero maximum sets the full scale of PID $10.</summary>
    internal partial class TertiaryPacketProcessor
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            double airflow = data[0] * 10d;
            if (airflow > 0)
                FrameScaler.ScaleFactorF = airflow / 655.35;
            return new ReadingGroup(new ValueReading(timestamp, airflow));
        }
    }

    /// <summary>$51 Fuel type.</summary>
    internal partial class PacketRouter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new CodeReading(Parameter.Table.Parameter81Slot0, (CodeKind)data[0], timestamp));
        }
    }

    /// <summary>$53 Absolute evap system vapor pressure: (256A+B)/200 kPa, in Pa.</summary>
    internal partial class FrameCodec
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter83Slot0, timestamp, Word(data, 0, 2) * 5d));
        }
    }

    /// <summary>$54 Evap system vapor pressure: signed 256A+B Pa.</summary>
    internal partial class FrameChecksum
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter84Slot0, timestamp, SignedWord(data, 0)));
        }
    }

    /// <summary>$59 Fuel rail absolute pressure: (256A+B)*10 kPa.</summary>
    internal partial class FrameMerger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter89Slot0, timestamp, Word(data, 0, 2) * 10d));
        }
    }

    /// <summary>$5D Fuel injection timing: (256A+B)/128-210 °.</summary>
    internal partial class PacketMerger
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter93Slot0, timestamp, Word(data, 0, 2) / 128d - 210d));
        }
    }

    /// <summary>$5E Engine fuel rate: (256A+B)*0.05 L/h.</summary>
    internal partial class PacketSplitter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter94Slot0, timestamp, Word(data, 0, 2) * 0.05));
        }
    }

    /// <summary>$5F Emission requirements to which the vehicle is designed.</summary>
    internal partial class PacketStreamFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(new LevelReading((LevelKind)data[0], timestamp));
        }
    }

    /// <summary>$61 Driver's demand engine percent torque: A-125 %.</summary>
    internal partial class ReadingStatusFrame
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter97Slot0, timestamp, data[0] - 125d));
        }
    }

    /// <summary>$62 Actual engine percent torque: A-125 %.</summary>
    internal partial class ReadingStatusSample
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter98Slot0, timestamp, data[0] - 125d));
        }
    }

    /// <summary>$63 Engine reference torque: 256A+B Nm.</summary>
    internal partial class ReadingStatusFilter
    {
        protected override ReadingGroup DecodeBytes(byte[] data, DateTime timestamp)
        {
            return new ReadingGroup(NumberReading(Parameter.Table.Parameter99Slot0, timestamp, Word(data, 0, 2)));
        }
    }
}
