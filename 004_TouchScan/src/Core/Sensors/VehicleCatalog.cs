using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AddOnDownloads;

namespace Sensors
{
    /// <summary>
    /// The years, makes, models and options the vehicle editor offers, and the makes the first three characters of a
    /// VIN (the world manufacturer identifier) stand for. Read from lines of comma-separated fields:
    /// "Wmi,1G1,Chevrolet" and "Build,fromYear,toYear,make,model,option"; lines starting with # are comments.
    /// </summary>
    internal class VehicleCatalog
    {
        private readonly Dictionary<string, string> makesByWmi = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Build> builds = new List<Build>();

        internal static VehicleCatalog Read(TextReader reader)
        {
            VehicleCatalog catalog = new VehicleCatalog();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                string[] fields = line.Split(',').Select(field => field.Trim()).ToArray();
                if (fields[0] == "Wmi" && fields.Length == 3)
                {
                    catalog.makesByWmi[fields[1]] = fields[2];
                }
                else if (fields[0] == "Build" && fields.Length == 6)
                {
                    int from = int.Parse(fields[1], CultureInfo.InvariantCulture);
                    int to = int.Parse(fields[2], CultureInfo.InvariantCulture);
                    for (int year = from; year <= to; year++)
                    {
                        catalog.builds.Add(new Build(year, fields[3], fields[4], fields[5]));
                    }
                }
            }
            return catalog;
        }

        internal IEnumerable<int> GetYears()
        {
            return builds.Select(build => build.Year).Distinct();
        }

        internal IEnumerable<string> GetMakes(int year)
        {
            return builds.Where(build => build.Year == year).Select(build => build.Make).Distinct().OrderBy(make => make);
        }

        internal IEnumerable<string> GetModels(int year, string make)
        {
            return Find(year, make).Select(build => build.Model).Distinct().OrderBy(model => model);
        }

        internal IEnumerable<string> GetOptions(int year, string make, string model)
        {
            return Find(year, make).Where(build => Same(build.Model, model)).Select(build => build.Option).Distinct().OrderBy(option => option);
        }

        /// <summary>
        /// True when an enhanced diagnostics add-on is offered for the build: the add-on catalogue covers its year and make
        /// </summary>
        internal bool SupportsEnhancedDiagnostics(int year, string make, string model, string option)
        {
            return !string.IsNullOrEmpty(make) && ProductCatalog.FindModelByYearAndMake(year, make) != null;
        }

        /// <summary>
        /// The make a world manufacturer identifier stands for, or null
        /// </summary>
        internal string GetMakeByWmi(string wmi)
        {
            string make;
            return makesByWmi.TryGetValue(wmi, out make) ? make : null;
        }

        /// <summary>
        /// The builds of a make in a model year, as the VIN decoder offers them
        /// </summary>
        internal List<VinBuild> GetBuilds(int year, string make)
        {
            return Find(year, make).Select(build => new VinBuild(year.ToString(CultureInfo.InvariantCulture), build.Make, build.Model, build.Option, SupportsEnhancedDiagnostics(year, build.Make, build.Model, build.Option))).ToList();
        }

        private IEnumerable<Build> Find(int year, string make)
        {
            return builds.Where(build => build.Year == year && Same(build.Make, make));
        }

        private static bool Same(string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }

        private class Build
        {
            internal Build(int year, string make, string model, string option)
            {
                Year = year;
                Make = make;
                Model = model;
                Option = option;
            }

            internal int Year { get; private set; }

            internal string Make { get; private set; }

            internal string Model { get; private set; }

            internal string Option { get; private set; }
        }
    }
}
