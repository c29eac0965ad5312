using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Summaries
{
    /// <summary>
    /// Entry of the dashboard catalogue: one dashboard file shown for one vehicle (or for no vehicle),
    /// with its name, its place among the vehicle's dashboards and where it is shown
    /// </summary>
    internal class VehicleSummary
    {
        private const string IdAttribute = "id";
        private const string GuidAttribute = "guid";
        private const string NameAttribute = "name";
        private const string VehicleAttribute = "vehicle";
        private const string FileAttribute = "file";
        private const string OrderAttribute = "order";
        private const string LiveAttribute = "live";
        private const string LogAttribute = "log";
        private const string ProductAttribute = "product";

        private string fileName;
        private string dashboardGuid;
        private int displayOrder;
        private string productCode;
        private string filePath;
        private List<string> linkedVehicleIds = new List<string>();
        private List<string> productCodes = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Number of the entry in the catalogue</param>
        /// <param name="name">Name of the dashboard</param>
        /// <param name="vehicleProfileId">Id of the vehicle; empty for no vehicle</param>
        /// <param name="fileName">Name of the dashboard file</param>
        /// <param name="displayOrder">Place among the vehicle's dashboards</param>
        /// <param name="productCode">Product code of the vehicle</param>
        internal VehicleSummary(int id, string name, string vehicleProfileId, string fileName, int displayOrder, string productCode)
        {
            Id = id;
            Name = name;
            VehicleProfileId = vehicleProfileId ?? string.Empty;
            ShowInLive = true;
            ShowInLog = true;
            this.fileName = fileName;
            this.displayOrder = displayOrder;
            this.productCode = productCode;
            dashboardGuid = Guid.NewGuid().ToString("N");
        }

        internal int Id { get; set; }

        internal string Name { get; set; }

        /// <summary>
        /// Id of the vehicle the dashboard is shown for; empty when it is shown with no vehicle
        /// </summary>
        internal string VehicleProfileId { get; set; }

        /// <summary>
        /// Whether the dashboard is shown among the live dashboards
        /// </summary>
        internal bool ShowInLive { get; set; }

        /// <summary>
        /// Whether the dashboard is shown when a log is played back
        /// </summary>
        internal bool ShowInLog { get; set; }

        /// <summary>
        /// Product code of the vehicle the entry belongs to
        /// </summary>
        internal string ProductCode
        {
            get { return productCode; }
        }

        internal string GetFileName()
        {
            return fileName;
        }

        internal void SetFileName(string value)
        {
            fileName = value;
        }

        /// <summary>
        /// Identity of this entry, which stays the same while the entry exists
        /// </summary>
        internal string GetDashboardGuid()
        {
            return dashboardGuid;
        }

        internal int GetDisplayOrder()
        {
            return displayOrder;
        }

        internal void UpdateDisplayOrder(int index)
        {
            displayOrder = index;
        }

        /// <summary>
        /// Whether the dashboard file is shared with other vehicles, so that a change to it shows on all of them
        /// </summary>
        internal bool IsCloudDashboard()
        {
            return ParseVehicleIdsToUnlinkDashboard().Any();
        }

        /// <summary>
        /// Ids of the other vehicles that show the same dashboard file
        /// </summary>
        internal IEnumerable<string> ParseVehicleIdsToUnlinkDashboard()
        {
            return linkedVehicleIds.Where(id => id != VehicleProfileId).Distinct();
        }

        /// <summary>
        /// Product codes of the vehicles that show the dashboard file (vehicles of no known product left out)
        /// </summary>
        internal IList<string> GetProductCodes()
        {
            return productCodes;
        }

        /// <summary>
        /// Whether the dashboard file is there to be shown
        /// </summary>
        internal bool IsAvailable()
        {
            return filePath != null && File.Exists(filePath);
        }

        /// <summary>
        /// Copy of this entry that knows the vehicles its file is shared with
        /// </summary>
        /// <param name="path">Full path of the dashboard file</param>
        /// <param name="entriesOfFile">All catalogue entries of the same file, this one included</param>
        internal VehicleSummary CopyWithLinks(string path, IEnumerable<VehicleSummary> entriesOfFile)
        {
            var copy = (VehicleSummary)MemberwiseClone();
            copy.filePath = path;
            copy.linkedVehicleIds = entriesOfFile.Select(entry => entry.VehicleProfileId).ToList();
            copy.productCodes = entriesOfFile.Select(entry => entry.productCode).Where(code => code != null).Distinct().ToList();
            return copy;
        }

        internal void WriteXml(XmlWriter writer)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            writer.WriteAttributeString(IdAttribute, Id.ToString(culture));
            writer.WriteAttributeString(GuidAttribute, dashboardGuid);
            writer.WriteAttributeString(NameAttribute, Name ?? string.Empty);
            writer.WriteAttributeString(VehicleAttribute, VehicleProfileId);
            writer.WriteAttributeString(FileAttribute, fileName);
            writer.WriteAttributeString(OrderAttribute, displayOrder.ToString(culture));
            writer.WriteAttributeString(LiveAttribute, ShowInLive.ToString(culture));
            writer.WriteAttributeString(LogAttribute, ShowInLog.ToString(culture));
            if (productCode != null)
            {
                writer.WriteAttributeString(ProductAttribute, productCode);
            }
        }

        internal static VehicleSummary ReadXml(XmlNode node)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlAttributeCollection attributes = node.Attributes;
            var entry = new VehicleSummary(
                int.Parse(attributes[IdAttribute].Value, culture),
                attributes[NameAttribute]?.Value,
                attributes[VehicleAttribute]?.Value,
                attributes[FileAttribute].Value,
                int.Parse(attributes[OrderAttribute].Value, culture),
                attributes[ProductAttribute]?.Value);
            entry.dashboardGuid = attributes[GuidAttribute]?.Value ?? entry.dashboardGuid;
            entry.ShowInLive = attributes[LiveAttribute] == null || bool.Parse(attributes[LiveAttribute].Value);
            entry.ShowInLog = attributes[LogAttribute] == null || bool.Parse(attributes[LogAttribute].Value);
            return entry;
        }
    }
}
