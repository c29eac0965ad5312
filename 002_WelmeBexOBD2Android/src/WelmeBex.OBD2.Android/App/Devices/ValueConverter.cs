namespace App.Devices
{
    /// <summary>
    /// A delegate definition for a value conversion function.
    /// </summary>
    /// <param name="value">The value to be converted.</param>
    /// <returns>The converted value.</returns>
    public delegate double ValueConverter(double value);
}
