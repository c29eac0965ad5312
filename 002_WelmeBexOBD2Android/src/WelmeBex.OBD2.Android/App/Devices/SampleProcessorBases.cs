using System;
using System.Collections.Generic;
using System.Text;

namespace App.Devices
{
    internal abstract partial class SampleFactoryBase
    {
        /// <summary>The number of data bytes the PID answers with.</summary>
        public int Length => length;

        /// <summary>A plain number reading of <paramref name="parameter"/>.</summary>
        protected static ReadingBase NumberReading(Parameter parameter, DateTime timestamp, double value)
        {
            return new FormattedReading(parameter, timestamp, value);
        }

        /// <summary>Refuses an answer shorter than the PID's data.</summary>
        protected void CheckLength(byte[] data)
        {
            if (data == null || data.Length < length)
                throw new InvalidResponseException();
        }

        /// <summary>Bytes <paramref name="index"/> and on, most significant first, as one unsigned number.</summary>
        protected static uint Word(byte[] data, int index, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; i++)
                value = value << 8 | data[index + i];
            return value;
        }

        /// <summary>Two bytes, most significant first, as a signed (two's complement) number.</summary>
        protected static int SignedWord(byte[] data, int index)
        {
            return (short)Word(data, index, 2);
        }

        /// <summary>A byte as a share of its full scale: A*100/255 %.</summary>
        protected static double Percent(byte value)
        {
            return value * 100d / 255d;
        }

        /// <summary>A byte centred on 128 as a signed share: (A-128)*100/128 % (fuel trims, EGR error).</summary>
        protected static double Trim(byte value)
        {
            return (value - 128) * 100d / 128d;
        }

        /// <summary>A byte as a temperature: A-40 °C.</summary>
        protected static double Celsius(byte value)
        {
            return value - 40d;
        }

        /// <summary>Two bytes as a temperature in tenths of a degree: (256A+B)/10-40 °C.</summary>
        protected static double WideCelsius(byte[] data, int index)
        {
            return Word(data, index, 2) / 10d - 40d;
        }

        /// <summary><paramref name="count"/> values of <paramref name="size"/> bytes each from <paramref name="index"/> on, each times <paramref name="scale"/> plus <paramref name="offset"/>.</summary>
        protected static double[] Words(byte[] data, int index, int count, int size, double scale, double offset = 0d)
        {
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
                values[i] = Word(data, index + i * size, size) * scale + offset;
            return values;
        }

        /// <summary>
        /// The readings of a PID whose first byte says which of its values the module supports: the support byte itself,
        /// then the value of each slot whose bit (bit i for <paramref name="slots"/>[i]) is set. Unsupported values are left out.
        /// </summary>
        protected static ReadingGroup SupportedGroup(byte[] data, DateTime timestamp, Parameter support, Parameter[] slots, params double[] values)
        {
            List<ReadingBase> readings = new List<ReadingBase>(slots.Length + 1) { NumberReading(support, timestamp, data[0]) };
            for (int i = 0; i < slots.Length; i++)
                AddIf(readings, (data[0] & 1 << i) != 0, slots[i], timestamp, values[i]);
            return new ReadingGroup(readings.ToArray());
        }

        /// <summary>Adds a number reading of <paramref name="parameter"/> when the module supports it.</summary>
        protected static void AddIf(List<ReadingBase> readings, bool supported, Parameter parameter, DateTime timestamp, double value)
        {
            if (supported)
                readings.Add(NumberReading(parameter, timestamp, value));
        }
    }

    internal abstract partial class SampleProcessorBase
    {
        internal override ReadingBase EvaluateChannel(Parameter parameter, DateTime timestamp, double value, ResponseData response)
        {
            return NumberReading(parameter, timestamp, value);
        }

        public override ReadingGroup DecodeSample(byte[] data, DateTime timestamp, ResponseData response)
        {
            return DecodeText(Encoding.ASCII.GetString(data ?? new byte[0]), timestamp);
        }
    }

    internal abstract partial class ByteSampleProcessorBase
    {
        internal override ReadingBase EvaluateChannel(Parameter parameter, DateTime timestamp, double value, ResponseData response)
        {
            return NumberReading(parameter, timestamp, value);
        }

        public override ReadingGroup DecodeSample(byte[] data, DateTime timestamp, ResponseData response)
        {
            CheckLength(data);
            return DecodeBytes(data, timestamp);
        }
    }

    internal abstract partial class ChannelProcessorBase
    {
        internal override ReadingBase EvaluateChannel(Parameter parameter, DateTime timestamp, double value, ResponseData response)
        {
            return NumberReading(parameter, timestamp, value);
        }

        public override ReadingGroup DecodeSample(byte[] data, DateTime timestamp, ResponseData response)
        {
            CheckLength(data);
            return DecodeBytes(data, timestamp);
        }
    }
}
