using System;

namespace Sensors
{
    /// <summary>
    /// The kinds of report kept with a vehicle
    /// </summary>
    internal enum ReportCategory
    {
        Diagnostic
    }

    /// <summary>
    /// A report kept in the vehicle database: its name and when it was stored; its content is read with
    /// <see cref="DashboardRepository.OpenReport"/>
    /// </summary>
    internal class StoredReport
    {
        private readonly int id;
        private readonly string name;
        private readonly DateTime dateStored;

        internal StoredReport(int id, string name, DateTime dateStored)
        {
            this.id = id;
            this.name = name;
            this.dateStored = dateStored;
        }

        internal int GetId()
        {
            return id;
        }

        internal string GetName()
        {
            return name;
        }

        internal DateTime GetDateStored()
        {
            return dateStored;
        }
    }
}
