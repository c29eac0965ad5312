using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using App.Devices;
using ApplicationModel;
using Networking;

namespace VehicleData
{
    /// <summary>
    /// The enhanced diagnostics of the add-ons installed under a folder: each add-on folder (named by its product
    /// identifier) holds an EnhancedNetworks.xml file that tells the make and model years it covers, the models when not
    /// all, and the manufacturer networks of those vehicles with their modules:
    /// &lt;EnhancedNetworks make="" fromYear="" toYear="" version=""&gt; &lt;Model name=""/&gt;...
    /// &lt;Network name="" label="" protocol="(DeviceStatus)" address="(functional header)" primary="" elevatedSession="" fullScan=""&gt;
    /// &lt;Module name="" header="" category="(ModuleCategory)" obd2=""&gt; &lt;Parameter name=""/&gt;...
    /// </summary>
    internal class VehicleMakeDatabase
    {
        internal const string DefinitionFileName = "EnhancedNetworks.xml";

        private readonly List<Entry> entries = new List<Entry>();

        /// <summary>
        /// Reads the enhanced network files found in the folder and its subfolders; a file that cannot be read is left out
        /// </summary>
        internal VehicleMakeDatabase(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.EnumerateFiles(folder, DefinitionFileName, SearchOption.AllDirectories))
            {
                try
                {
                    entries.Add(new Entry(Path.GetFileName(Path.GetDirectoryName(file)), XDocument.Load(file).Root));
                }
                catch (Exception ex)
                {
                    App.Helpers.AppCore.ErrorReporter?.LogException(ex);
                }
            }
        }

        /// <summary>
        /// True when an add-on product of the catalogue covers the vehicle's make and model year (a product covers every
        /// model and engine of them, whatever content is installed or its version)
        /// </summary>
        internal bool SupportsVehicle(int year, string make, string model, string engine, Version contentVersion)
        {
            return !string.IsNullOrEmpty(make) && AddOnDownloads.ProductCatalog.FindModelsByYearAndMake(year, make) != null;
        }

        /// <summary>
        /// The add-on contents that cover the vehicle
        /// </summary>
        internal IEnumerable<Entry> Find(int year, string make, string model)
        {
            return entries.Where(entry => entry.Covers(year, make, model));
        }

        /// <summary>
        /// The enhanced networks of one add-on
        /// </summary>
        internal class Entry
        {
            private readonly string make;
            private readonly int fromYear;
            private readonly int toYear;
            private readonly List<string> models;

            internal Entry(string productIdentifier, XElement root)
            {
                ProductIdentifier = productIdentifier;
                make = (string)root.Attribute("make") ?? string.Empty;
                fromYear = (int?)root.Attribute("fromYear") ?? 0;
                toYear = (int?)root.Attribute("toYear") ?? int.MaxValue;
                Version version;
                Version = Version.TryParse((string)root.Attribute("version"), out version) ? version : new Version(1, 0);
                models = root.Elements("Model").Select(element => (string)element.Attribute("name")).Where(name => !string.IsNullOrEmpty(name)).ToList();
                Networks = root.Elements("Network").Select(ReadNetwork).ToList();
            }

            internal string ProductIdentifier { get; private set; }

            internal Version Version { get; private set; }

            internal List<ConnectedModule> Networks { get; private set; }

            internal bool Covers(int year, string make, string model)
            {
                return year >= fromYear && year <= toYear
                    && string.Equals(this.make, make, StringComparison.OrdinalIgnoreCase)
                    && (models.Count == 0 || models.Any(name => string.Equals(name, model, StringComparison.OrdinalIgnoreCase)));
            }

            private static ConnectedModule ReadNetwork(XElement element)
            {
                ConnectedModule network = new ConnectedModule(
                    (string)element.Attribute("name"),
                    (string)element.Attribute("label") ?? (string)element.Attribute("name"),
                    ParseEnum((string)element.Attribute("protocol"), DeviceStatus.Automatic),
                    (string)element.Attribute("address"),
                    (bool?)element.Attribute("primary") ?? false,
                    (bool?)element.Attribute("elevatedSession") ?? false,
                    (bool?)element.Attribute("fullScan") ?? false);
                foreach (XElement module in element.Elements("Module"))
                {
                    network.AddModule(new VehicleModule(
                        (string)module.Attribute("name"),
                        (string)module.Attribute("header"),
                        ParseEnum((string)module.Attribute("category"), ModuleCategory.Powertrain),
                        (bool?)module.Attribute("obd2") ?? false,
                        module.Elements("Parameter").Select(parameter => (string)parameter.Attribute("name")).Where(name => !string.IsNullOrEmpty(name)).ToList(),
                        network));
                }
                return network;
            }

            private static T ParseEnum<T>(string text, T fallback) where T : struct
            {
                T value;
                return Enum.TryParse(text, true, out value) ? value : fallback;
            }
        }
    }
}
