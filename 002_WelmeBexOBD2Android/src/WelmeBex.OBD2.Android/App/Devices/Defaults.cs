/*
 * Holds shared defaults in static state: version text and a key read from StringTable, parameters
 * keyed by Identifier, the current name and a change handler.
 */
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using App.Strings;

namespace App.Devices
{
    public static class Defaults
    {
        static readonly string changedKey = StringTable.ReadTextAt8356Len8();
        public static readonly string Version = StringTable.ReadTextAt71752Len10();
        /// <summary>
        /// Static and shared by all callers; a duplicate Identifier key cannot hold two entries.
        /// </summary>
        static readonly Dictionary<Identifier, XmlSerializableParameter> parameters = new Dictionary<Identifier, XmlSerializableParameter>();
        /// <summary>
        /// Starts null until a name is assigned.
        /// </summary>
        static string currentName = null;
        static EventHandler changed;
    }
}
