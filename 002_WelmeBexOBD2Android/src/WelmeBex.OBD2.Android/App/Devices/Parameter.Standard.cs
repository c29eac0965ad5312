namespace App.Devices
{
    public abstract partial class Parameter
    {
        /// <summary>The mode 01 parameters the demo vehicle answers with live data (first slot of each PID).</summary>
        public static class Standard
        {
            public static readonly Parameter Entry01 = ParameterTable.Lookup(Table, 0x04, 0);
            public static readonly Parameter Entry02 = ParameterTable.Lookup(Table, 0x05, 0);
            public static readonly Parameter Entry03 = ParameterTable.Lookup(Table, 0x33, 0);
            public static readonly Parameter Entry04 = ParameterTable.Lookup(Table, 0x10, 0);
            public static readonly Parameter Entry05 = ParameterTable.Lookup(Table, 0x03, 0);
            public static readonly Parameter Entry06 = ParameterTable.Lookup(Table, 0x0C, 0);
            public static readonly Parameter Entry07 = ParameterTable.Lookup(Table, 0x01, 0);
            public static readonly Parameter Entry08 = ParameterTable.Lookup(Table, 0x14, 0);
            public static readonly Parameter Entry09 = ParameterTable.Lookup(Table, 0x15, 0);
            public static readonly Parameter Entry10 = ParameterTable.Lookup(Table, 0x1F, 0);
            public static readonly Parameter Entry11 = ParameterTable.Lookup(Table, 0x21, 0);
            public static readonly Parameter Entry12 = ParameterTable.Lookup(Table, 0x2F, 0);
        }
    }
}
