using System.Collections.Generic;

namespace Dashboards
{
    /// <summary>
    /// What the dashboard files need from the object that shows the dashboards
    /// </summary>
    internal interface IApplicationDashboardManager
    {
        /// <summary>
        /// Loads the dashboards of the active vehicle again and shows one of them
        /// </summary>
        void SelectPage(int pageIndex);

        /// <summary>
        /// Writes a new set of the default dashboards, each to a file of its own
        /// </summary>
        IList<SerializableScreen> BuildDefaultDashboards();
    }
}
