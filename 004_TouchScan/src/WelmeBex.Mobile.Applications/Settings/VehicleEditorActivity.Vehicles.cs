using System.Collections.Generic;
using Sensors;

namespace WelmeBex.Mobile.Applications.Settings
{
    public partial class VehicleEditorActivity
    {
        private Vehicle _activeVehicle;
        private List<Vehicle> _vehicles;
        private VehicleCatalog _vehicleCatalog;
        private List<IConfigurationManager.SupportedSaePid> _pidsSupportedByVehicle;
    }
}
