namespace App.Devices
{
    /// <summary>The values the phone's location module gives alongside the vehicle's PIDs.</summary>
    public enum ModuleKind
    {
        Latitude = 1,
        Longitude = 2,
        Altitude = 3,
        Speed = 4,
        Bearing = 5,
        Accuracy = 6
    }
}
