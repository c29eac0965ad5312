namespace App.Devices
{
    /// <summary>
    /// A delegate definition for a method that reports status back to the client.
    /// </summary>
    /// <param name="status">The status line to be displayed.</param>
    /// <param name="isDebugMessage">A flag to indicate if this is a debug message or not.</param>
    public delegate void StatusMessageHandler(string status, bool isDebugMessage);
}
