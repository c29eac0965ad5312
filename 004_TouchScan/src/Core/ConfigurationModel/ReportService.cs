using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ConfigurationModel
{
    /// <summary>
    /// Keeps the messages of the application in a file under the folder it is given, so that they
    /// are still there after the application restarts, and writes the reports sent to support
    /// </summary>
    internal class ReportService
    {
        private const int MaxMessages = 500;
        private const int TrimMargin = 100;
        private const string MessagesFileName = "messages.log";
        private const string ReportFileFormat = "{0} report.txt";
        private const string DiagnosticsFileFormat = "{0} diagnostics.txt";

        private readonly object _lock = new object();
        private readonly DateTime _startTime;
        private readonly string _folder;
        private readonly string _productName;
        private readonly string _applicationVersion;
        private readonly string _libraryVersion;
        private List<ReportMessage> _messages;
        private bool _sendDiagnostics;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startTime">Time the application started</param>
        /// <param name="databasePath">Folder the messages and reports are kept in; none keeps them in memory only</param>
        /// <param name="productName">Product name</param>
        /// <param name="applicationVersion">Application version</param>
        /// <param name="libraryVersion">Version of the OBD library</param>
        internal ReportService(DateTime startTime, string databasePath, string productName, string applicationVersion, string libraryVersion)
        {
            _startTime = startTime;
            _folder = string.IsNullOrEmpty(databasePath) ? null : databasePath;
            _productName = productName;
            _applicationVersion = applicationVersion;
            _libraryVersion = libraryVersion;
            if (_folder != null && !Directory.Exists(_folder))
            {
                Directory.CreateDirectory(_folder);
            }
        }

        /// <summary>
        /// Folder the messages and reports are kept in, or null when they are kept in memory only
        /// </summary>
        internal string GetFilePath()
        {
            return _folder;
        }

        private string MessagesFile
        {
            get { return _folder == null ? null : Path.Combine(_folder, MessagesFileName); }
        }

        private List<ReportMessage> Messages
        {
            get
            {
                if (_messages == null)
                {
                    _messages = ReadMessages();
                }
                return _messages;
            }
        }

        internal void SetSendDiagnostics(bool sendDiagnostics)
        {
            lock (_lock)
            {
                _sendDiagnostics = sendDiagnostics;
            }
        }

        internal void AddMessage(ReportMessage message)
        {
            lock (_lock)
            {
                List<ReportMessage> messages = Messages;
                messages.Add(message);
                if (messages.Count > MaxMessages + TrimMargin)
                {
                    messages.RemoveRange(0, messages.Count - MaxMessages);
                    WriteMessages(messages);
                }
                else
                {
                    AppendMessage(message);
                }
            }
        }

        internal void AddDebug(string text)
        {
            AddMessage(new ReportMessage(MessageKind.Debug, text));
        }

        internal IList<ReportMessage> GetMessages()
        {
            lock (_lock)
            {
                return new List<ReportMessage>(Messages);
            }
        }

        /// <summary>
        /// Lets go of the messages held in memory; they are read again from the file when next needed
        /// </summary>
        internal void Refresh()
        {
            lock (_lock)
            {
                if (_folder != null)
                {
                    _messages = null;
                }
            }
        }

        internal void ClearMessages()
        {
            lock (_lock)
            {
                _messages = new List<ReportMessage>();
                string file = MessagesFile;
                if (file != null && File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Writes the messages file afresh and, when sending diagnostics is allowed and errors were
        /// recorded since the application started, the diagnostics report of this run
        /// </summary>
        internal void Submit()
        {
            lock (_lock)
            {
                if (_folder == null)
                {
                    return;
                }
                List<ReportMessage> messages = Messages;
                WriteMessages(messages);
                if (_sendDiagnostics && messages.Exists(m => m.Kind == MessageKind.Error && m.Time >= _startTime))
                {
                    WriteReport(Path.Combine(_folder, string.Format(DiagnosticsFileFormat, _productName)), null, true, _startTime, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Writes a report for support and gives its path, or null when there is no folder to write it in
        /// </summary>
        /// <param name="description">Description of the problem, or null</param>
        /// <param name="includeDebug">Whether the debug lines are written with the messages</param>
        /// <param name="settings">Settings of the application</param>
        /// <param name="systemInformation">Information on the phone and its system</param>
        /// <param name="vehicles">Vehicles</param>
        /// <param name="features">Add-on features</param>
        internal string CreateReport(string description, bool includeDebug, List<DeviceInfoEntry> settings, Dictionary<string, string> systemInformation, List<SensorEntry> vehicles, List<ReportEntry> features)
        {
            if (_folder == null)
            {
                return null;
            }
            string path = Path.Combine(_folder, string.Format(ReportFileFormat, _productName));
            lock (_lock)
            {
                WriteReport(path, description, includeDebug, DateTime.MinValue, settings, systemInformation, vehicles, features);
            }
            return path;
        }

        private void WriteReport(string path, string description, bool includeDebug, DateTime messagesSince, List<DeviceInfoEntry> settings, Dictionary<string, string> systemInformation, List<SensorEntry> vehicles, List<ReportEntry> features)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                writer.WriteLine(string.Join(" ", _productName, _applicationVersion));
                writer.WriteLine("Library version: " + _libraryVersion);
                writer.WriteLine("Started: " + _startTime.ToString("yyyy-MM-dd HH:mm:ss", culture));
                writer.WriteLine("Created: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", culture));
                if (!string.IsNullOrEmpty(description))
                {
                    writer.WriteLine();
                    writer.WriteLine("Description:");
                    writer.WriteLine(description);
                }
                if (settings != null && settings.Count > 0)
                {
                    writer.WriteLine();
                    writer.WriteLine("Settings:");
                    foreach (DeviceInfoEntry entry in settings)
                    {
                        writer.WriteLine(string.IsNullOrEmpty(entry.Details) ? string.Format(culture, "{0} = {1}", entry.Name, entry.Value) : string.Format(culture, "{0} = {1} ({2})", entry.Name, entry.Value, entry.Details));
                    }
                }
                if (systemInformation != null && systemInformation.Count > 0)
                {
                    writer.WriteLine();
                    writer.WriteLine("System:");
                    foreach (KeyValuePair<string, string> entry in systemInformation)
                    {
                        writer.WriteLine(string.Format(culture, "{0} = {1}", entry.Key, entry.Value));
                    }
                }
                if (vehicles != null && vehicles.Count > 0)
                {
                    writer.WriteLine();
                    writer.WriteLine("Vehicles:");
                    foreach (SensorEntry vehicle in vehicles)
                    {
                        writer.WriteLine(string.Format(culture, "{0}: {1} {2} {3}, {4} [{5}]", vehicle.Name, vehicle.Year, vehicle.Make, vehicle.Model, vehicle.Protocol, vehicle.Id));
                    }
                }
                if (features != null && features.Count > 0)
                {
                    writer.WriteLine();
                    writer.WriteLine("Add-ons:");
                    foreach (ReportEntry feature in features)
                    {
                        writer.WriteLine(string.Format(culture, "{0}: installed {1}, enabled {2}, {3}", feature.Name, feature.IsInstalled, feature.IsEnabled, feature.Tag));
                    }
                }
                writer.WriteLine();
                writer.WriteLine("Messages:");
                foreach (ReportMessage message in Messages)
                {
                    if (message.Time >= messagesSince && (includeDebug || message.Kind != MessageKind.Debug))
                    {
                        writer.WriteLine(string.Format(culture, "{0:yyyy-MM-dd HH:mm:ss} {1}: {2}", message.Time, message.Kind, message.GetText()));
                    }
                }
            }
        }

        private List<ReportMessage> ReadMessages()
        {
            var messages = new List<ReportMessage>();
            string file = MessagesFile;
            if (file == null || !File.Exists(file))
            {
                return messages;
            }
            try
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] parts = line.Split(new[] { '\t' }, 3);
                    DateTime time;
                    MessageKind kind;
                    if (parts.Length == 3
                        && DateTime.TryParseExact(parts[0], "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time)
                        && Enum.TryParse(parts[1], out kind))
                    {
                        messages.Add(new ReportMessage(kind, Unescape(parts[2]), time));
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            if (messages.Count > MaxMessages)
            {
                messages.RemoveRange(0, messages.Count - MaxMessages);
            }
            return messages;
        }

        private void AppendMessage(ReportMessage message)
        {
            string file = MessagesFile;
            if (file == null)
            {
                return;
            }
            try
            {
                File.AppendAllText(file, FormatMessage(message) + "\n", Encoding.UTF8);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void WriteMessages(List<ReportMessage> messages)
        {
            string file = MessagesFile;
            if (file == null)
            {
                return;
            }
            var text = new StringBuilder();
            foreach (ReportMessage message in messages)
            {
                text.Append(FormatMessage(message)).Append('\n');
            }
            try
            {
                File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static string FormatMessage(ReportMessage message)
        {
            return string.Join("\t", message.Time.ToString("o", CultureInfo.InvariantCulture), message.Kind.ToString(), Escape(message.GetText()));
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string text)
        {
            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    i++;
                    switch (text[i])
                    {
                        case 't': result.Append('\t'); break;
                        case 'r': result.Append('\r'); break;
                        case 'n': result.Append('\n'); break;
                        default: result.Append(text[i]); break;
                    }
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
