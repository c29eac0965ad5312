namespace ApplicationModel
{
    /// <summary>
    /// The folder where downloaded resources are cached
    /// </summary>
    internal static class ResourceCache
    {
        internal static string Folder { get; private set; }

        internal static void Configure(string folder)
        {
            Folder = folder;
        }
    }
}
