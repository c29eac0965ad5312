/*
 * Pairs a Waypoint with its list of value specifications, keeping both references as passed.
 */
using System.Collections.Generic;

namespace App.Devices
{
    public class RouteSegment
    {
        Waypoint waypoint;
        List<ValueSpecification> specifications;
        public RouteSegment(Waypoint mt, List<ValueSpecification> addmon) { waypoint = mt; specifications = addmon; }
    }
}
