using System;

namespace LocationModel
{
    /// <summary>
    /// Source of the phone's position
    /// </summary>
    internal interface ILocationProvider
    {
        /// <summary>
        /// Raised for each new position
        /// </summary>
        event EventHandler<LocationChangedArgs> LocationChanged;

        /// <summary>
        /// The latest position, or null when none is recent
        /// </summary>
        LocationSnapshot LastKnownLocation { get; }
    }
}
