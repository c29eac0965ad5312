namespace DashboardEntries
{
    /// <summary>
    /// Name and visibility of one entry of the dashboard catalogue, as the user arranged it;
    /// a list of them in order gives the order of a vehicle's dashboards
    /// </summary>
    internal class VehicleDetails
    {
        /// <summary>
        /// Number of the catalogue entry
        /// </summary>
        internal int Id { get; set; }

        internal string Name { get; set; }

        /// <summary>
        /// Id of the vehicle; empty for no vehicle
        /// </summary>
        internal string VehicleProfileId { get; set; }

        internal bool ShowInLive { get; set; }

        internal bool ShowInLog { get; set; }
    }
}
