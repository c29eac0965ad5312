using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The unit system: the unit chosen for each unit group of 002's unit catalog, kept in a small XML file
    /// </summary>
    public class ConfigDocument
    {
        private const string RootElement = "UnitSystem";
        private const string UnitElement = "Unit";
        private const string GroupAttribute = "group";
        private const string SymbolAttribute = "symbol";

        private readonly Dictionary<ParameterKind, string> units = new Dictionary<ParameterKind, string>();
        private readonly object syncRoot = new object();

        private ConfigDocument()
        {
        }

        /// <summary>
        /// A metric unit system: the first unit of every group
        /// </summary>
        internal static ConfigDocument Primary()
        {
            return new ConfigDocument().Prepare();
        }

        /// <summary>
        /// An imperial unit system: the second unit of every group, but for electric power, which stays in watts
        /// </summary>
        internal static ConfigDocument Secondary()
        {
            ConfigDocument document = new ConfigDocument();
            foreach (ItemIndex group in UnitGroupCatalog.BuildUnitGroups())
            {
                if (group.Kind != ParameterKind.ElectricPower)
                {
                    document.units[group.Kind] = group.Conversions.ElementAt(1).Key;
                }
            }
            return document.Prepare();
        }

        /// <summary>
        /// Reads a unit system saved by <see cref="Save"/>; groups the file does not name get their metric unit
        /// </summary>
        /// <param name="path">File</param>
        internal static ConfigDocument Load(string path)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            if (xml.DocumentElement == null || xml.DocumentElement.Name != RootElement)
            {
                throw new FormatException(path);
            }

            ConfigDocument document = new ConfigDocument();
            foreach (XmlElement element in xml.DocumentElement.GetElementsByTagName(UnitElement))
            {
                ParameterKind kind;
                if (Enum.TryParse(element.GetAttribute(GroupAttribute), out kind))
                {
                    document.units[kind] = element.GetAttribute(SymbolAttribute);
                }
            }
            return document.Prepare();
        }

        /// <summary>
        /// Culture name that texts the user exchanges with the app (CSV files) are written in
        /// </summary>
        internal static string GetLanguageCode()
        {
            return CultureInfo.CurrentCulture.Name;
        }

        /// <summary>
        /// The chosen unit of a group
        /// </summary>
        internal UnitConversion this[ItemIndex group]
        {
            get
            {
                string key;
                lock (syncRoot)
                {
                    units.TryGetValue(group.Kind, out key);
                }
                return group.Conversions.FirstOrDefault(unit => unit.Key == key) ?? group.Conversions.First();
            }
        }

        /// <summary>
        /// The chosen unit of the group of a parameter kind; null for a kind the catalog does not list; a value without a
        /// unit (kind None) is shown as it is, with no symbol
        /// </summary>
        internal UnitConversion GetUnit(ParameterKind kind)
        {
            ItemIndex group = UnitCatalog.Lookup(kind);
            return group == null ? null : kind == ParameterKind.None ? NoUnit : this[group];
        }

        private static readonly UnitConversion NoUnit = new UnitConversion { Convert = UnitConversions.Identity, Symbol = string.Empty };

        /// <summary>
        /// Chooses a unit for a group
        /// </summary>
        /// <returns>True when the choice changed</returns>
        internal bool TrySetUnit(ParameterKind kind, UnitConversion unit)
        {
            ItemIndex group = UnitCatalog.Lookup(kind);
            if (group == null || unit == null || !group.Conversions.Contains(unit))
            {
                return false;
            }

            lock (syncRoot)
            {
                string current;
                if (units.TryGetValue(kind, out current) && current == unit.Key)
                {
                    return false;
                }
                units[kind] = unit.Key;
                return true;
            }
        }

        /// <summary>
        /// Gives every group of the catalog a unit (its metric one where none is chosen)
        /// </summary>
        /// <returns>This document</returns>
        internal ConfigDocument Prepare()
        {
            lock (syncRoot)
            {
                foreach (ItemIndex group in UnitGroupCatalog.BuildUnitGroups())
                {
                    string key;
                    if (!units.TryGetValue(group.Kind, out key) || !group.Conversions.Any(unit => unit.Key == key))
                    {
                        units[group.Kind] = group.Conversions.First().Key;
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Writes the unit system to a file
        /// </summary>
        internal void Save(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            string temporary = path + ".tmp";
            using (XmlWriter writer = XmlWriter.Create(temporary, settings))
            {
                writer.WriteStartElement(RootElement);
                lock (syncRoot)
                {
                    foreach (KeyValuePair<ParameterKind, string> unit in units.OrderBy(entry => entry.Key))
                    {
                        writer.WriteStartElement(UnitElement);
                        writer.WriteAttributeString(GroupAttribute, unit.Key.ToString());
                        writer.WriteAttributeString(SymbolAttribute, unit.Value);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            File.Copy(temporary, path, true);
            File.Delete(temporary);
        }

        /// <summary>
        /// Selects the chosen units in 002's unit catalog, so that every reading is shown in them
        /// </summary>
        internal void Apply()
        {
            foreach (ItemIndex group in UnitGroupCatalog.BuildUnitGroups())
            {
                group.Select(this[group].Key);
            }
        }
    }
}
