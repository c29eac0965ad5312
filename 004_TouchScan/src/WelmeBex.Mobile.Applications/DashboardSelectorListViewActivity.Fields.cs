using System.Collections.Generic;
using Sensors;
using Summaries;

namespace WelmeBex.Mobile.Applications
{
    public partial class DashboardSelectorListViewActivity
    {
        /// <summary>
        /// The active vehicle, which the chosen dashboards are given to
        /// </summary>
        private Vehicle dashboardHandle;

        /// <summary>
        /// Dashboards of the other vehicles that the active vehicle does not show, by vehicle
        /// </summary>
        private Dictionary<Vehicle, List<VehicleSummary>> mPreferredDashboard;
    }
}
