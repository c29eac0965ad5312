using System;
using System.Collections.Generic;
using System.Linq;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The unit groups the user chooses a unit for: the groups of 002's unit catalog that have more than one unit
    /// </summary>
    internal static class UnitGroupCatalog
    {
        /// <summary>
        /// The unit groups, in the order of their parameter kinds
        /// </summary>
        internal static IEnumerable<ItemIndex> BuildUnitGroups()
        {
            return Enum.GetValues<ParameterKind>()
                .Select(UnitCatalog.Lookup)
                .Where(group => group != null && group.Conversions.Count() > 1)
                .Distinct()
                .ToList();
        }
    }
}
