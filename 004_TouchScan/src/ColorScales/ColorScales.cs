/*
 * Defines a two-value map display mode, with Default as zero so an unset field reads Default, and
 * a logging contract that accepts it.
 */
namespace ColorScales
{
    public enum MapDisplayMode
    {
        Default = 0,
        Satellite = 1,
    }

    internal interface ILogWriter
    {
        void SetupFromCSVLog();

        void CloseLogFile();

        void SetMapDisplayMode(MapDisplayMode mode);
    }
}
