namespace App.Helpers
{
    /// <summary>
    /// The access a linked online storage account grants the app
    /// </summary>
    internal enum AccessLevel
    {
        Standard,
        Extended
    }
}
