namespace Dashboards
{
    /// <summary>
    /// Base of the objects that show the dashboards whose files a <see cref="ResourceLoader"/> looks after
    /// </summary>
    internal abstract class ApplicationResourceLoader
    {
    }
}
