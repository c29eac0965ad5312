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
        public override string ToString()
        {
            return string.Format(StringTable.ReadTextAt1096Len12(), Value);
        }

        public override bool Equals(object obj)
        {
            DeviceAddress p = obj as DeviceAddress;
            return p != null && Matches(p);
        }
        public override int GetHashCode()
        {
            return Value + Mode * 65535 + Extension * 248187342;
        }
        public int CompareTo(object obj)
        {
            DeviceAddress p = obj as DeviceAddress;
            if (p != null) return SortKey(this).CompareTo(SortKey(p));
            return 1;
        }
    }
}
