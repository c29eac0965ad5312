namespace LoggableItemModel
{
    /// <summary>
    /// A sensor of the phone that the values of some items come from
    /// </summary>
    public enum ItemRecord
    {
        Orientation = 0,
        Accelerometer = 1,
        Gyroscope = 2,
        Magnetic = 3,
    }
}
