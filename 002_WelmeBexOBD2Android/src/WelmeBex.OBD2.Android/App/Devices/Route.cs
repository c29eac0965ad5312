using System.Collections.Generic;

namespace App.Devices
{
    public partial class Route
    {
        List<Waypoint> pending;
        List<RouteSegment> segments;
        bool closed;
        public Route(List<Waypoint> notReady, List<RouteSegment> allReady, bool isIGN) { Pending = notReady; Segments = allReady; Closed = isIGN; }

        /// <summary>The items not ready yet.</summary>
        public List<Waypoint> Pending { get => pending; private set => pending = value; }

        /// <summary>The items that are ready, each with its results.</summary>
        public List<RouteSegment> Segments { get => segments; private set => segments = value; }

        /// <summary>The ignition flag the route was made with.</summary>
        public bool Closed { get => closed; private set => closed = value; }
    }
}
