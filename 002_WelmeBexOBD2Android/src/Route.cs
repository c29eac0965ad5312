using System.Collections.Generic;

namespace App.Devices
{
    public partial class Route
    {
        List<Waypoint> pending;
        List<RouteSegment> segments;
        bool closed;
        public Route(List<Waypoint> notReady, List<RouteSegment> allReady, bool isIGN) { Pending = notReady; Segments = allReady; Closed = isIGN; }
    }
}
