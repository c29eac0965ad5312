using System;

namespace App.Devices
{
    public abstract partial class ReadingBase
    {
        protected Parameter pid;
        private DateTime timestamp;
        private ReadingGroup group;
        private double value;
        private string units;

        internal ReadingBase(Parameter pid, DateTime timestamp, double value)
        {
            this.timestamp = timestamp;
            this.pid = pid;
            this.Value = value;
        }
    }
}
