namespace Smoothing
{
    /// <summary>
    /// Smooths a stream of values with the mean of the latest ones, kept in a ring of fixed size
    /// </summary>
    internal sealed class CircularBufferDoubleLowPassFilter
    {
        private readonly double[] buffer;
        private int next;
        private int count;
        private double sum;

        /// <summary>
        /// A filter over the given number of latest values
        /// </summary>
        internal CircularBufferDoubleLowPassFilter(int size)
        {
            buffer = new double[size];
        }

        /// <summary>
        /// Adds a value and gives the mean of the latest values
        /// </summary>
        internal double Update(double value)
        {
            if (double.IsNaN(value))
                return value;

            if (count == buffer.Length)
                sum -= buffer[next];
            else
                count++;

            buffer[next] = value;
            sum += value;
            next = (next + 1) % buffer.Length;
            return sum / count;
        }
    }
}
