using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// A PID the user defines: the request sent to a module, the equation that turns the answer's data
    /// bytes (A, B, C...) into a value, its units, range and display. The library reads it as a
    /// <see cref="ConfigurationItem"/> (<see cref="ToConfig"/>).
    /// </summary>
    internal class UserPid : ItemKey
    {
        private const string NamePrefix = "UserPid.";

        /// <summary>
        /// Services that only read: a PID of another service changes the vehicle's state when it is sent
        /// </summary>
        private static readonly byte[] ReadServices = { 0x01, 0x02, 0x05, 0x06, 0x09, 0x21, 0x22 };

        private readonly object syncRoot = new object();
        private readonly string id;
        private string shortText;
        private string readableName;
        private string name;
        private string moduleId;
        private Priority category;
        private PidDecodeInformation decode;
        private PidScalingData scaling;
        private double rangeMin;
        private double rangeMax;
        private string unitSpecification;
        private string formatSpecification;
        private string displayGroupName;
        private PidCommand command;
        private string notes;
        private FormattedMultiValuedPidDisplayStrategy displayStrategy;
        private string manufacturerName;
        private ConfigurationItem config;

        /// <summary>
        /// Constructor; the equations are checked
        /// </summary>
        /// <param name="shortText">Short name</param>
        /// <param name="readableName">Name</param>
        /// <param name="name">Description</param>
        /// <param name="moduleId">Header of the module the request is sent to (7E0), or of all modules (7DF)</param>
        /// <param name="category">How often the PID is read among the others</param>
        /// <param name="decode">Equations of the value</param>
        /// <param name="scaling">Metric to imperial scaling</param>
        /// <param name="rangeMin">Lowest metric value</param>
        /// <param name="rangeMax">Highest metric value</param>
        /// <param name="unitSpecification">Metric unit, and the imperial one after a semicolon</param>
        /// <param name="formatSpecification">Number format of the value, empty for the default</param>
        /// <param name="displayGroupName">Group the PID is listed in</param>
        /// <param name="command">Request</param>
        /// <param name="notes">Notes</param>
        /// <param name="id">Identifier, kept while the PID is edited</param>
        /// <param name="displayStrategy">How an answer with several values is shown</param>
        internal UserPid(string shortText, string readableName, string name, string moduleId, Priority category,
            PidDecodeInformation decode, PidScalingData scaling, double rangeMin, double rangeMax,
            string unitSpecification, string formatSpecification, string displayGroupName, PidCommand command,
            string notes, string id, FormattedMultiValuedPidDisplayStrategy displayStrategy)
            : base(NamePrefix + id, shortText, name, ParameterKind.Other, null)
        {
            CheckEquation(decode.MetricEquation, false);
            CheckEquation(decode.ImperialEquation, true);
            this.id = id;
            this.shortText = shortText ?? string.Empty;
            this.readableName = readableName ?? string.Empty;
            this.name = name ?? string.Empty;
            this.moduleId = moduleId ?? string.Empty;
            this.category = category;
            this.decode = decode;
            this.scaling = scaling;
            this.rangeMin = rangeMin;
            this.rangeMax = rangeMax;
            this.unitSpecification = unitSpecification ?? string.Empty;
            this.formatSpecification = formatSpecification ?? string.Empty;
            this.displayGroupName = displayGroupName ?? string.Empty;
            this.command = command;
            this.notes = notes ?? string.Empty;
            this.displayStrategy = displayStrategy;
            manufacturerName = UserPidManager.GetDefaultManufacturer();
        }

        internal string Id
        {
            get { return id; }
        }

        internal string ShortText
        {
            get { return shortText; }
        }

        internal string ReadableName
        {
            get { return readableName; }
        }

        internal string Name
        {
            get { return name; }
        }

        internal string ModuleId
        {
            get { return moduleId; }
        }

        internal Priority Category
        {
            get { return category; }
        }

        internal PidDecodeInformation Decode
        {
            get { return decode; }
        }

        internal PidScalingData Scaling
        {
            get { return scaling; }
        }

        internal double RangeMin
        {
            get { return rangeMin; }
        }

        internal double RangeMax
        {
            get { return rangeMax; }
        }

        internal string UnitSpecification
        {
            get { return unitSpecification; }
        }

        internal string FormatSpecification
        {
            get { return formatSpecification; }
        }

        internal string DisplayGroupName
        {
            get { return displayGroupName; }
        }

        internal PidCommand Command
        {
            get { return command; }
        }

        internal string Notes
        {
            get { return notes; }
        }

        internal FormattedMultiValuedPidDisplayStrategy DisplayStrategy
        {
            get { return displayStrategy; }
        }

        /// <summary>
        /// Maker of the vehicles the PID is for; the PIDs are listed by maker
        /// </summary>
        internal string ManufacturerName
        {
            get { return manufacturerName; }
            set { manufacturerName = string.IsNullOrWhiteSpace(value) ? UserPidManager.GetDefaultManufacturer() : value.Trim(); }
        }

        internal override string GetLabel()
        {
            return string.IsNullOrEmpty(readableName) ? shortText : readableName;
        }

        internal override string GetDescription()
        {
            return string.IsNullOrEmpty(name) ? GetLabel() : name;
        }

        internal override ValueRange GetRange()
        {
            return new ValueRange(rangeMin, rangeMax);
        }

        internal override string GetUnitText(ConfigDocument units)
        {
            string[] parts = unitSpecification.Split(';');
            return IsImperial(units) && parts.Length > 1 && parts[1].Trim().Length > 0 ? parts[1].Trim() : parts[0].Trim();
        }

        /// <summary>
        /// The library's definition of the PID, or null while its request is not a valid one
        /// </summary>
        internal override Parameter GetParameter()
        {
            lock (syncRoot)
            {
                if (config == null && command != null && command.Arguments.Length > 0)
                {
                    config = ToConfig();
                }
                return config;
            }
        }

        /// <summary>
        /// The equation of the value in a unit system (empty for an imperial system without its own equation)
        /// </summary>
        internal string GetRequestText(ConfigDocument units)
        {
            return IsImperial(units) ? decode.ImperialEquation : decode.MetricEquation;
        }

        /// <summary>
        /// True when sending the request only reads from the vehicle
        /// </summary>
        internal bool IsValidToAssignToPidHolder()
        {
            return command != null && Array.IndexOf(ReadServices, command.Mode) >= 0;
        }

        /// <summary>
        /// Takes the definition of another PID (the one being edited takes the edited values)
        /// </summary>
        internal void CopyFrom(UserPid source)
        {
            lock (syncRoot)
            {
                shortText = source.shortText;
                readableName = source.readableName;
                name = source.name;
                moduleId = source.moduleId;
                category = source.category;
                decode = source.decode;
                scaling = source.scaling;
                rangeMin = source.rangeMin;
                rangeMax = source.rangeMax;
                unitSpecification = source.unitSpecification;
                formatSpecification = source.formatSpecification;
                displayGroupName = source.displayGroupName;
                command = source.command;
                notes = source.notes;
                displayStrategy = source.displayStrategy;
                manufacturerName = source.manufacturerName;
                config = null;
            }
        }

        /// <summary>
        /// Forgets the library's definition made from this PID, so that the next read makes it again
        /// </summary>
        internal void Invalidate()
        {
            lock (syncRoot)
            {
                config = null;
            }
        }

        /// <summary>
        /// The PID as the library reads it
        /// </summary>
        internal ConfigurationItem ToConfig()
        {
            string[] units = unitSpecification.Split(';');
            string metricUnit = units[0].Trim();
            string imperialUnit = units.Length > 1 && units[1].Trim().Length > 0 ? units[1].Trim() : metricUnit;
            byte[] arguments = command.Arguments;
            int number = arguments.Aggregate(0, (value, b) => (value << 8) | b);
            return new ConfigurationItem(shortText, readableName, name, command.Mode.ToString("X2", CultureInfo.InvariantCulture), number,
                new UnitSpec(metricUnit, imperialUnit, scaling.Slope, scaling.Intercept), new ValueRange(rangeMin, rangeMax), rangeMin, rangeMax,
                moduleId, BitConverter.ToString(arguments).Replace("-", string.Empty), metricUnit, CalculationSet.Parse(decode.MetricEquation),
                decode.MetricEquation, new Identifier(GetName()), category);
        }

        /// <summary>
        /// A PID to start editing from
        /// </summary>
        internal static UserPid InitializeNewPid()
        {
            return new UserPid(string.Empty, string.Empty, string.Empty, UserPidManager.DefaultModule, UserPidManager.GetDefaultCategory(),
                new PidDecodeInformation(UserPidManager.DefaultEquation, string.Empty), new PidScalingData(1d, 0d), 0d, 255d,
                string.Empty, string.Empty, Strings.UserDefinedPIDsText, new PidCommand(string.Empty), string.Empty, NewId(),
                FormattedMultiValuedPidDisplayStrategy.FirstValue);
        }

        /// <summary>
        /// True when units are a metric unit and, optionally, an imperial unit after a semicolon
        /// </summary>
        internal static bool IsValidUnitSpecification(string units)
        {
            return units != null && units.Split(';').Length <= 2 && units.IndexOfAny(new[] { '<', '>', '&', '\n', '\r' }) < 0;
        }

        /// <summary>
        /// True when the text is empty (default display) or a number format
        /// </summary>
        internal static bool IsValidFormatSpecification(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return true;
            }
            try
            {
                string text = 1234.5678.ToString(format, CultureInfo.InvariantCulture);
                return text != format;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The PIDs of the catalogue: the CSV files of the catalogue folder, one per maker (named after it)
        /// </summary>
        internal static IEnumerable<Mode> GetCatalogEntries()
        {
            string folder = UserPidStore.GetCatalogFolder();
            if (!Directory.Exists(folder))
            {
                yield break;
            }
            foreach (string file in Directory.GetFiles(folder, "*.csv").OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                List<UserPid> pids;
                using (Stream stream = File.OpenRead(file))
                {
                    pids = FromCsv(stream, CultureInfo.InvariantCulture.Name, Path.GetFileNameWithoutExtension(file));
                }
                foreach (UserPid pid in pids)
                {
                    yield return new Mode(pid);
                }
            }
        }

        /// <summary>
        /// A new PID made from a PID of the catalogue
        /// </summary>
        /// <param name="entry">PID of the catalogue</param>
        /// <param name="manufacturer">Maker the new PID is listed under</param>
        internal static UserPid FromCatalogEntry(Mode entry, string manufacturer)
        {
            UserPid source = entry.GetPid();
            UserPid pid = new UserPid(source.shortText, source.readableName, source.name, source.moduleId, source.category, source.decode,
                source.scaling, source.rangeMin, source.rangeMax, source.unitSpecification, source.formatSpecification,
                source.displayGroupName, source.command, source.notes, NewId(), source.displayStrategy);
            pid.ManufacturerName = manufacturer;
            return pid;
        }

        /// <summary>
        /// Reads PIDs from a CSV file whose first line names the columns: Name, ShortName, ModeAndPID
        /// (hexadecimal, "0x" allowed before it), Equation, Min Value, Max Value, Units and Header (the
        /// columns of the files other scan tools share). Lines that do not make a PID are skipped.
        /// </summary>
        /// <param name="stream">File</param>
        /// <param name="languageCode">Culture the numbers are written in</param>
        /// <param name="manufacturer">Maker the PIDs are listed under</param>
        internal static List<UserPid> FromCsv(Stream stream, string languageCode, string manufacturer)
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(string.IsNullOrEmpty(languageCode) ? CultureInfo.InvariantCulture.Name : languageCode);
            List<UserPid> pids = new List<UserPid>();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line = reader.ReadLine();
                while (line != null && (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal)))
                {
                    line = reader.ReadLine();
                }
                if (line == null)
                {
                    return pids;
                }
                char separator = line.Count(c => c == ';') > line.Count(c => c == ',') ? ';' : ',';
                List<string> columns = SplitCsv(line, separator).Select(column => column.Trim().ToUpperInvariant()).ToList();
                Func<List<string>, string, string> cell = (cells, column) =>
                {
                    int index = columns.IndexOf(column);
                    return index >= 0 && index < cells.Count ? cells[index].Trim() : string.Empty;
                };
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    List<string> cells = SplitCsv(line, separator);
                    PidCommand command;
                    double min, max;
                    string readable = cell(cells, "NAME");
                    string shortName = cell(cells, "SHORTNAME");
                    string request = cell(cells, "MODEANDPID");
                    if (request.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        request = request.Substring(2);
                    }
                    if (!PidCommand.TryParse(request, out command)
                        || !double.TryParse(cell(cells, "MIN VALUE"), NumberStyles.Float, culture, out min)
                        || !double.TryParse(cell(cells, "MAX VALUE"), NumberStyles.Float, culture, out max)
                        || readable.Length == 0)
                    {
                        continue;
                    }
                    string header = cell(cells, "HEADER");
                    try
                    {
                        UserPid pid = new UserPid(shortName.Length > 0 ? shortName : readable, readable, readable,
                            header.Length > 0 ? header : UserPidManager.DefaultModule, UserPidManager.GetDefaultCategory(),
                            new PidDecodeInformation(cell(cells, "EQUATION"), string.Empty), new PidScalingData(1d, 0d), min, max,
                            cell(cells, "UNITS").Replace(";", string.Empty), string.Empty, Strings.UserDefinedPIDsText, command,
                            string.Empty, NewId(), FormattedMultiValuedPidDisplayStrategy.FirstValue);
                        pid.ManufacturerName = manufacturer;
                        pids.Add(pid);
                    }
                    catch (Exception)
                    {
                        // An equation the library cannot read: the line makes no PID
                    }
                }
            }
            return pids;
        }

        /// <summary>
        /// True when a unit system shows imperial units (miles per hour rather than kilometres per hour)
        /// </summary>
        internal static bool IsImperial(ConfigDocument units)
        {
            UnitConversion speed = units == null ? null : units.GetUnit(ParameterKind.Speed);
            return speed != null && speed.Key != UnitCatalog.Speed.Conversions.First().Key;
        }

        internal static string NewId()
        {
            return Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
        }

        private static void CheckEquation(string equation, bool optional)
        {
            if (optional && string.IsNullOrEmpty(equation))
            {
                return;
            }
            CalculationSet calculation = CalculationSet.Parse(equation);
            if (!calculation.IsValid)
            {
                throw new ArgumentException(string.Format(Strings.InvalidEquationFormatText, equation));
            }
        }

        private static List<string> SplitCsv(string line, char separator)
        {
            List<string> cells = new List<string>();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (c == separator && !quoted)
                {
                    cells.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            cells.Add(current.ToString());
            return cells;
        }
    }
}
