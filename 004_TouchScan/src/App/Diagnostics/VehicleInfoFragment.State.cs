using Android.Widget;
using ApplicationModel;

namespace App.Diagnostics
{
    internal partial class VehicleInfoFragment
    {
        private ProgressBar progressBar;
        private VehicleReport lastVehicleInfoResult;
        private volatile bool warningCheckInProgress;
        private volatile bool vehicleInfoLoading;
        private bool warningDialogShowing;
    }
}
