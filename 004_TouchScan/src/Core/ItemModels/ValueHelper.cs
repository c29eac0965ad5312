namespace ItemModels
{
    /// <summary>
    /// Small helpers on values
    /// </summary>
    internal static class ValueHelper
    {
        /// <summary>
        /// Exchanges two values
        /// </summary>
        internal static void Swap<T>(ref T first, ref T second)
        {
            T kept = first;
            first = second;
            second = kept;
        }
    }
}
