using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// What the vehicle's modules tell of the vehicle by mode 09: the VIN, calibration ids and verification numbers, and
    /// the in-use performance tracking counters, as the OBD library decodes the answers
    /// </summary>
    internal class VehicleReport
    {
        internal const string ElementName = "VehicleInformation";

        private readonly List<ResponseData> answers;
        private readonly DeviceStatus protocol;
        private readonly Dictionary<DeviceAddress, string> names;
        private readonly List<VehicleInformation> modules;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="answers">The modules' answers to the 09 requests</param>
        /// <param name="protocol">The protocol the answers came on</param>
        /// <param name="names">The modules' names</param>
        internal VehicleReport(IEnumerable<ResponseData> answers, DeviceStatus protocol, IDictionary<DeviceAddress, string> names)
        {
            this.answers = new List<ResponseData>(answers ?? new ResponseData[0]);
            this.protocol = protocol;
            this.names = names != null ? new Dictionary<DeviceAddress, string>(names) : new Dictionary<DeviceAddress, string>();
            modules = VehicleInformation.Decode(this.answers, protocol);
        }

        /// <summary>
        /// The VIN and the calibrations of the modules
        /// </summary>
        internal VehicleIdentity GetVehicleIdentity()
        {
            VehicleIdentity identity = new VehicleIdentity(modules.Select(module => module.Vin).FirstOrDefault(vin => !string.IsNullOrEmpty(vin)));
            foreach (VehicleInformation module in modules)
            {
                // Shown as "(ECU id)": the ECU name the module tells, else its header
                string name = !string.IsNullOrEmpty(module.EcuName) ? module.EcuName : module.Address?.ToString();
                identity.GetCalibrationIds().AddRange(module.CalibrationIds.Select(id => new CalibrationRecord(name, id)));
                identity.GetCalibrationVerificationNumbers().AddRange(module.VerificationNumbers.Select(number => new CalibrationRecord(name, number)));
            }
            return identity;
        }

        /// <summary>
        /// The in-use performance tracking counters of the modules
        /// </summary>
        internal TrackingCounters GetTrackingCounters()
        {
            List<VehicleInformation> counting = modules.Where(module => module.Counters.Count > 0).ToList();
            List<TrackingCounter> counters = new List<TrackingCounter>();
            foreach (VehicleInformation module in counting)
            {
                string prefix = counting.Count > 1 ? NameOf(module) + " - " : string.Empty;
                counters.AddRange(module.Counters.Select(counter => new TrackingCounter(prefix + counter.Name, counter.Value)));
            }
            return new TrackingCounters(counters);
        }

        /// <summary>
        /// Writes the answers the report was decoded from
        /// </summary>
        internal void WriteVehicleInfo(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.WriteProtocol(writer, protocol);
            ResponseXml.Write(writer, answers, names, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The report written by <see cref="WriteVehicleInfo"/> in or under <paramref name="node"/>; null when there is none
        /// </summary>
        internal static VehicleReport ReadVehicleInfo(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            if (element == null)
            {
                return null;
            }
            Dictionary<DeviceAddress, string> names = new Dictionary<DeviceAddress, string>();
            List<ResponseData> answers = ResponseXml.Read(element, names, culture);
            return new VehicleReport(answers, ResponseXml.ReadProtocol(element), names);
        }

        /// <summary>
        /// A module's name: the ECU name it tells, else the name the connection gave it, else its header
        /// </summary>
        private string NameOf(VehicleInformation module)
        {
            string name;
            if (!string.IsNullOrEmpty(module.EcuName))
            {
                return module.EcuName;
            }
            return module.Address != null && names.TryGetValue(module.Address, out name) && !string.IsNullOrEmpty(name) ? name : module.Address?.ToString();
        }
    }

    /// <summary>
    /// The identity of the vehicle and its modules' software
    /// </summary>
    internal class VehicleIdentity
    {
        private readonly string vin;
        private readonly List<CalibrationRecord> calibrationIds = new List<CalibrationRecord>();
        private readonly List<CalibrationRecord> verificationNumbers = new List<CalibrationRecord>();

        internal VehicleIdentity(string vin)
        {
            this.vin = vin;
        }

        /// <summary>
        /// The VIN; null when no module tells it
        /// </summary>
        internal string GetVin()
        {
            return vin;
        }

        internal List<CalibrationRecord> GetCalibrationIds()
        {
            return calibrationIds;
        }

        internal List<CalibrationRecord> GetCalibrationVerificationNumbers()
        {
            return verificationNumbers;
        }
    }

    /// <summary>
    /// A calibration id or verification number and the module that tells it
    /// </summary>
    internal class CalibrationRecord
    {
        private readonly string moduleId;
        private readonly string value;

        internal CalibrationRecord(string moduleId, string value)
        {
            this.moduleId = moduleId;
            this.value = value;
        }

        internal string GetModuleId()
        {
            return moduleId;
        }

        internal string GetValue()
        {
            return value;
        }
    }

    /// <summary>
    /// The in-use performance tracking counters
    /// </summary>
    internal class TrackingCounters : IEnumerable<TrackingCounter>
    {
        private readonly List<TrackingCounter> counters;

        internal TrackingCounters(IEnumerable<TrackingCounter> counters)
        {
            this.counters = new List<TrackingCounter>(counters);
        }

        internal int GetCount()
        {
            return counters.Count;
        }

        public IEnumerator<TrackingCounter> GetEnumerator()
        {
            return counters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return counters.GetEnumerator();
        }
    }

    /// <summary>
    /// One in-use performance tracking counter: what it counts and its count
    /// </summary>
    internal class TrackingCounter
    {
        private readonly string description;
        private readonly int value;

        internal TrackingCounter(string description, int value)
        {
            this.description = description;
            this.value = value;
        }

        internal string GetDescription()
        {
            return description;
        }

        internal int GetValue()
        {
            return value;
        }
    }

    /// <summary>
    /// Reads the vehicle information (mode 09) of the connected vehicle
    /// </summary>
    internal class VehicleInfoReader : ServiceReader
    {
        private static readonly int[] InfoTypes = { 0x02, 0x04, 0x06, 0x08, 0x0A, 0x0B };

        internal VehicleInfoReader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Asks which info types the modules support (09 00) and reads the VIN, calibration ids and verification
        /// numbers, tracking counters and ECU names they do
        /// </summary>
        internal VehicleReport GetVehicleInfo()
        {
            List<ResponseData> answers = TryQuery(VehicleInformation.Request(0x00));
            HashSet<int> supported = new HashSet<int>(VehicleInformation.Decode(answers, Protocol).SelectMany(module => module.SupportedInfoTypes));
            foreach (int infoType in InfoTypes.Where(supported.Contains))
            {
                answers.AddRange(TryQuery(VehicleInformation.Request(infoType)));
            }
            return new VehicleReport(answers, Protocol, Names);
        }
    }
}
