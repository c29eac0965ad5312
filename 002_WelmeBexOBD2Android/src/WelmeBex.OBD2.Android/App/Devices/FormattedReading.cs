using System;
using App.Strings;

namespace App.Devices
{
    public partial class FormattedReading : ReadingBase
    {
        private ReadingAnnotation annotation;

        public FormattedReading(Parameter pid, DateTime timestamp, double value) :
                          base(pid, timestamp, value)
        {
        }

        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(this.FormattedValue))
            {
                return this.DisplayValue.ToString();
            }
            return string.Format(StringTable.ReadValueUnitFormat(), this.DisplayValue, this.FormattedValue);
        }
    }
}
