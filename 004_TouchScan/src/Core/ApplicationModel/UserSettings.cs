using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ApplicationModel
{
    /// <summary>
    /// The communication settings the user keeps (adapter initialization commands, unsupported commands, the
    /// communication log) and the counts of the requests sent, kept in the settings file of <see cref="App.Helpers.SettingsStore"/>
    /// </summary>
    internal class UserSettings
    {
        private const string RevisionElement = "Revision";
        private const string InitCommandsElement = "InitCommands";
        private const string UnsupportedCommandsElement = "UnsupportedCommands";
        private const string CommandElement = "Command";
        private const string SkipUnsupportedElement = "SkipUnsupportedCommands";
        private const string StoreUnsupportedElement = "StoreUnsupportedCommands";
        private const string SmartPidMonitoringElement = "SmartPidMonitoring";
        private const string DatalogEnabledElement = "DatalogCommunication";
        private const string DatalogMaxSizeElement = "DatalogCommunicationMaxSize";
        private const string CommandsIssuedElement = "CommandsIssued";
        private const string NoDataElement = "NoDataCount";
        private const string TimeoutElement = "TimeoutCount";

        private readonly object syncRoot = new object();
        private int revision;
        private int commandsIssued;
        private int noDataCount;
        private int timeoutCount;

        internal UserSettings()
        {
            CommInitCommands = new List<string>();
            UnsupportedCommands = new List<string>();
            DatalogCommunicationMaxSize = 1024;
            SmartPidMonitoringEnabled = true;
        }

        /// <summary>
        /// Commands sent to the adapter after it is initialized, one an entry ("ATAT2")
        /// </summary>
        internal List<string> CommInitCommands { get; private set; }

        /// <summary>
        /// Initialization commands the adapter or the vehicle did not support ("?" or NO DATA)
        /// </summary>
        internal List<string> UnsupportedCommands { get; private set; }

        /// <summary>
        /// True to leave the unsupported commands out of what is sent
        /// </summary>
        internal bool SkipUnsupportedCommands { get; set; }

        /// <summary>
        /// True to add each command found unsupported to <see cref="UnsupportedCommands"/>
        /// </summary>
        internal bool StoreUnsupportedCommands { get; set; }

        internal bool SmartPidMonitoringEnabled { get; set; }

        /// <summary>
        /// True to write every command and answer to the communication log
        /// </summary>
        internal bool DatalogCommunicationEnabled { get; set; }

        /// <summary>
        /// The largest size of the communication log, in KB
        /// </summary>
        internal int DatalogCommunicationMaxSize { get; set; }

        /// <summary>
        /// How many times the settings were saved
        /// </summary>
        internal int GetRevision()
        {
            return revision;
        }

        internal List<string> GetPrimaryItems()
        {
            lock (syncRoot)
            {
                return new List<string>(CommInitCommands);
            }
        }

        internal List<string> GetSecondaryItems()
        {
            lock (syncRoot)
            {
                return new List<string>(UnsupportedCommands);
            }
        }

        /// <summary>
        /// The number of commands sent to the adapter
        /// </summary>
        internal int GetFirstTotal()
        {
            return commandsIssued;
        }

        /// <summary>
        /// The number of requests no module answered (NO DATA)
        /// </summary>
        internal int GetSecondTotal()
        {
            return noDataCount;
        }

        /// <summary>
        /// The number of requests the adapter did not answer in time
        /// </summary>
        internal int GetThirdTotal()
        {
            return timeoutCount;
        }

        /// <summary>
        /// The initialization commands to send now: all of them, or, when the unsupported ones are skipped, the others
        /// </summary>
        internal List<string> GetStartCommands()
        {
            lock (syncRoot)
            {
                List<string> commands = new List<string>();
                foreach (string command in CommInitCommands)
                {
                    if (!string.IsNullOrWhiteSpace(command) && !(SkipUnsupportedCommands && IsUnsupported(command)))
                    {
                        commands.Add(command.Trim());
                    }
                }
                return commands;
            }
        }

        /// <summary>
        /// Counts a command sent
        /// </summary>
        internal void CountCommand()
        {
            lock (syncRoot)
            {
                commandsIssued++;
            }
        }

        /// <summary>
        /// Counts a request no module answered
        /// </summary>
        internal void CountNoData()
        {
            lock (syncRoot)
            {
                noDataCount++;
            }
        }

        /// <summary>
        /// Counts a request the adapter did not answer in time
        /// </summary>
        internal void CountTimeout()
        {
            lock (syncRoot)
            {
                timeoutCount++;
            }
        }

        /// <summary>
        /// Remembers an initialization command the adapter did not support, when the user wants them remembered
        /// </summary>
        internal void AddUnsupportedCommand(string command)
        {
            if (!StoreUnsupportedCommands || string.IsNullOrWhiteSpace(command))
            {
                return;
            }
            lock (syncRoot)
            {
                string text = command.Trim();
                if (CommInitCommands.Exists(c => string.Equals(c.Trim(), text, StringComparison.OrdinalIgnoreCase)) && !IsUnsupported(command))
                {
                    UnsupportedCommands.Add(command.Trim());
                }
            }
        }

        private bool IsUnsupported(string command)
        {
            string text = command.Trim();
            return UnsupportedCommands.Exists(c => string.Equals(c.Trim(), text, StringComparison.OrdinalIgnoreCase));
        }

        internal void WriteTo(XmlWriter writer, CultureInfo culture)
        {
            lock (syncRoot)
            {
                revision++;
                writer.WriteElementString(RevisionElement, revision.ToString(culture));
                WriteList(writer, InitCommandsElement, CommInitCommands);
                WriteList(writer, UnsupportedCommandsElement, UnsupportedCommands);
                writer.WriteElementString(SkipUnsupportedElement, SkipUnsupportedCommands.ToString(culture));
                writer.WriteElementString(StoreUnsupportedElement, StoreUnsupportedCommands.ToString(culture));
                writer.WriteElementString(SmartPidMonitoringElement, SmartPidMonitoringEnabled.ToString(culture));
                writer.WriteElementString(DatalogEnabledElement, DatalogCommunicationEnabled.ToString(culture));
                writer.WriteElementString(DatalogMaxSizeElement, DatalogCommunicationMaxSize.ToString(culture));
                writer.WriteElementString(CommandsIssuedElement, commandsIssued.ToString(culture));
                writer.WriteElementString(NoDataElement, noDataCount.ToString(culture));
                writer.WriteElementString(TimeoutElement, timeoutCount.ToString(culture));
            }
        }

        internal static UserSettings ReadFrom(XmlNode node, CultureInfo culture)
        {
            UserSettings settings = new UserSettings();
            if (node == null)
            {
                return settings;
            }
            settings.revision = ReadInt(node, RevisionElement, culture, 0);
            settings.CommInitCommands = ReadList(node, InitCommandsElement);
            settings.UnsupportedCommands = ReadList(node, UnsupportedCommandsElement);
            settings.SkipUnsupportedCommands = ReadBool(node, SkipUnsupportedElement, settings.SkipUnsupportedCommands);
            settings.StoreUnsupportedCommands = ReadBool(node, StoreUnsupportedElement, settings.StoreUnsupportedCommands);
            settings.SmartPidMonitoringEnabled = ReadBool(node, SmartPidMonitoringElement, settings.SmartPidMonitoringEnabled);
            settings.DatalogCommunicationEnabled = ReadBool(node, DatalogEnabledElement, settings.DatalogCommunicationEnabled);
            settings.DatalogCommunicationMaxSize = ReadInt(node, DatalogMaxSizeElement, culture, settings.DatalogCommunicationMaxSize);
            settings.commandsIssued = ReadInt(node, CommandsIssuedElement, culture, 0);
            settings.noDataCount = ReadInt(node, NoDataElement, culture, 0);
            settings.timeoutCount = ReadInt(node, TimeoutElement, culture, 0);
            return settings;
        }

        private static void WriteList(XmlWriter writer, string name, List<string> items)
        {
            writer.WriteStartElement(name);
            foreach (string item in items)
            {
                writer.WriteElementString(CommandElement, item);
            }
            writer.WriteEndElement();
        }

        private static List<string> ReadList(XmlNode node, string name)
        {
            List<string> items = new List<string>();
            XmlNode list = node[name];
            if (list != null)
            {
                foreach (XmlNode item in list.ChildNodes)
                {
                    if (item.NodeType == XmlNodeType.Element && item.Name == CommandElement && !string.IsNullOrWhiteSpace(item.InnerText))
                    {
                        items.Add(item.InnerText.Trim());
                    }
                }
            }
            return items;
        }

        private static bool ReadBool(XmlNode node, string name, bool defaultValue)
        {
            bool value;
            XmlNode element = node[name];
            return element != null && bool.TryParse(element.InnerText, out value) ? value : defaultValue;
        }

        private static int ReadInt(XmlNode node, string name, CultureInfo culture, int defaultValue)
        {
            int value;
            XmlNode element = node[name];
            return element != null && int.TryParse(element.InnerText, NumberStyles.Integer, culture, out value) ? value : defaultValue;
        }
    }
}
