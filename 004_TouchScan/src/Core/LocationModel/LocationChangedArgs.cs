using System;

namespace LocationModel
{
    /// <summary>
    /// A new position of the phone
    /// </summary>
    public class LocationChangedArgs : EventArgs
    {
        private readonly LocationSnapshot location;

        internal LocationChangedArgs(LocationSnapshot location)
        {
            this.location = location;
        }

        internal LocationSnapshot GetLocation()
        {
            return location;
        }
    }
}
