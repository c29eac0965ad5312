/*
 * Holds packet byte arrays grouped by DeviceAddress, plus a map of available PIDs and a zero flag.
 */
using System.Collections;
using System.Collections.Generic;

namespace App.Devices
{
    /// <summary>
    /// Методы-перечислители данных в формате перечислителя
    /// </summary>
    partial class PacketCollection : IEnumerable<KeyValuePair<DeviceAddress, List<byte[]>>>
    {
        Dictionary<DeviceAddress, List<byte[]>> data;
        Dictionary<DeviceAddress, byte[]> availablePids;
        bool includesZeros;

        internal PacketCollection(Dictionary<DeviceAddress, List<byte[]>> data, Dictionary<DeviceAddress, byte[]> allVailablePIDs, bool bzero)
        {
            Data = data;
            AvailablePids = allVailablePIDs;
            IncludesZeros = bzero;
        }

        /// <summary>
        /// Enumerates only Data, so AvailablePids entries never appear while iterating. Each
        /// address yields one pair with its list of byte arrays.
        /// </summary>
        public IEnumerator<KeyValuePair<DeviceAddress, List<byte[]>>> GetEnumerator()
        {
            return Data.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator forwards to the generic one, so both yield the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
