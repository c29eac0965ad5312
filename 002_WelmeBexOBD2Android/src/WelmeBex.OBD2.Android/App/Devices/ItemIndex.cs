using System.Collections.Generic;
using App.Strings;

namespace App.Devices
{
    public partial class ItemIndex
    {
        internal static readonly string HeaderText;
        internal static readonly string FooterText;
        private ParameterKind kind;
        private Dictionary<string, UnitConversion> conversions = new Dictionary<string, UnitConversion>();

        internal ItemIndex(ParameterKind kind, UnitConversion first, UnitConversion second, params UnitConversion[] others)
        {
            this.Kind = kind;
            this.conversions.Add(first.Key, first);
            this.conversions.Add(second.Key, second);
            if (others != null && others.Length != 0)
            {
                foreach (UnitConversion conversion in others)
                {
                    this.conversions.Add(conversion.Key, conversion);
                }
            }
        }

        internal ItemIndex(ParameterKind kind, UnitConversion conversion)
        {
            this.Kind = kind;
            this.conversions.Add(conversion.Key, conversion);
        }

        static ItemIndex()
        {
            HeaderText = StringTable.ReadText2582Len12();
            FooterText = StringTable.ReadText2340Len14();
        }
    }
}
