using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// What the connected adapter told about itself (its identity, chip and firmware), and the state of the connection to it
    /// </summary>
    internal class AdapterInfo
    {
        private readonly string identity;
        private readonly string firmware;
        private readonly string description;
        private readonly string device;
        private readonly string serial;
        private readonly ConnectionMode mode;
        private readonly ConnectorStatus status;
        private readonly string message;

        internal AdapterInfo(SensorHub hub, ConnectionMode mode, ConnectorStatus status, string message)
        {
            ad.AdapterConfig adapter = hub.Adapter;
            Obd.Documents.VehicleReport report = hub.Report;
            identity = adapter?.Identity ?? string.Empty;
            firmware = adapter?.Firmware;
            description = report?.Manufacturer ?? string.Empty;
            device = report?.Model ?? identity;
            serial = report?.Serial ?? string.Empty;
            this.mode = mode;
            this.status = status;
            this.message = message ?? string.Empty;
        }

        /// <summary>
        /// The adapter's name ("STN1110", "ELM327 v1.5")
        /// </summary>
        internal string Name()
        {
            return device;
        }

        /// <summary>
        /// The adapter's maker, as the adapter describes itself
        /// </summary>
        internal string Vendor()
        {
            return description;
        }

        /// <summary>
        /// The chip: the first word of the firmware's identity ("STN1110", "ELM327")
        /// </summary>
        internal string ProductId()
        {
            return Word(firmware ?? identity, 0);
        }

        /// <summary>
        /// The firmware's version ("v4.2.1", "v1.5")
        /// </summary>
        internal string FirmwareId()
        {
            return Word(firmware ?? identity, 1);
        }

        /// <summary>
        /// On an STN chip, the ELM327 it answers as ("ELM327 v1.4b"); nothing on a plain ELM327
        /// </summary>
        internal string HardwareId()
        {
            return firmware == null ? string.Empty : identity;
        }

        internal string SerialNumber()
        {
            return serial;
        }

        /// <summary>
        /// The version of the OBD library
        /// </summary>
        internal string GetStackVersion()
        {
            return AppInfo.GetVersion().ToString();
        }

        /// <summary>
        /// How the adapter is reached
        /// </summary>
        internal ConnectionMode GetDeviceType()
        {
            return mode;
        }

        internal string GetStatusCode()
        {
            return status.ToString();
        }

        /// <summary>
        /// The last status line of the connection
        /// </summary>
        internal string GetMessage()
        {
            return message;
        }

        private static string Word(string text, int index)
        {
            string[] words = (text ?? string.Empty).Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return index < words.Length ? words[index] : string.Empty;
        }
    }
}
