/*
 * Identifies a module by its header value plus mode and extension bytes. Two addresses are equal
 * when all three fields match. Ordering sorts by header, then mode, then extension.
 */
using WelmeBex.Resources.General;
using System;
using System.Globalization;
using App.Strings;

namespace App.Devices
{
    public partial class DeviceAddress : IComparable
    {
        ushort value;
        byte mode;
        byte extension;
        public DeviceAddress(ushort s)
        {
            Value = s;
        }

        /// <summary>The header (CAN identifier or ECU address) of the module.</summary>
        public ushort Value { get => value; private set => this.value = value; }

        public byte Mode { get => mode; set => mode = value; }

        public byte Extension { get => extension; set => extension = value; }

        public bool Matches(DeviceAddress other)
        {
            return Value == other.Value && Mode == other.Mode && Extension == other.Extension;
        }

        /// <summary>
        /// Packs the header into bits 16-31, mode into 8-15 and extension into 0-7, so comparing
        /// keys orders by header first; e.g. 0x7E8, mode 1, extension 2 gives 0x7E80102.
        /// </summary>
        private static long SortKey(DeviceAddress address)
        {
            return ((long)address.Value << 16) | ((long)address.Mode << 8) | address.Extension;
        }
        public override string ToString()
        {
            return string.Format(StringTable.ReadTextAt1096Len12(), Value);
        }

        public override bool Equals(object obj)
        {
            // Only another DeviceAddress with the same three fields counts as equal; null or
            // another type gives false.
            DeviceAddress p = obj as DeviceAddress;
            return p != null && Matches(p);
        }
        public override int GetHashCode()
        {
            // Mixes the same three fields that Matches compares, so equal addresses always hash
            // alike.
            return Value + Mode * 65535 + Extension * 248187342;
        }
        public int CompareTo(object obj)
        {
            DeviceAddress p = obj as DeviceAddress;
            if (p != null) return SortKey(this).CompareTo(SortKey(p));
            // A null or non-address argument sorts this instance after it.
            return 1;
        }
    }
}
