using System;

namespace ItemModels
{
    /// <summary>
    /// The values of an enumeration in declaration order, and their positions
    /// </summary>
    internal static class EnumValues
    {
        /// <summary>
        /// All values of an enumeration
        /// </summary>
        /// <typeparam name="T">Enumeration</typeparam>
        /// <returns>Values in declaration order</returns>
        internal static T[] GetValues<T>() where T : Enum
        {
            return (T[])Enum.GetValues(typeof(T));
        }

        /// <summary>
        /// Position of a value among the given values, or among all values of its enumeration
        /// </summary>
        /// <typeparam name="T">Enumeration</typeparam>
        /// <param name="value">Value</param>
        /// <param name="values">Values to look in; all values when null</param>
        /// <returns>Position, or -1 when the value is not there</returns>
        internal static int IndexOf<T>(T value, T[] values = null) where T : Enum
        {
            return Array.IndexOf(values ?? GetValues<T>(), value);
        }

        /// <summary>
        /// Value at a position among all values of an enumeration
        /// </summary>
        /// <typeparam name="T">Enumeration</typeparam>
        /// <param name="index">Position</param>
        /// <param name="value">Value at that position</param>
        /// <returns>False when the position is outside the values</returns>
        internal static bool TryGetByIndex<T>(int index, out T value) where T : Enum
        {
            T[] values = GetValues<T>();
            if (index >= 0 && index < values.Length)
            {
                value = values[index];
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
