using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;
using App.Localization;
using ValueModel;

namespace ApplicationModel
{
    /// <summary>
    /// The user-defined PIDs: kept in <see cref="UserPidStore"/>, each registered as an item so that
    /// pages, dashboards and logs can show it
    /// </summary>
    internal static class UserPidManager
    {
        /// <summary>
        /// Header of a new PID: the engine module
        /// </summary>
        internal const string DefaultModule = "7E0";

        /// <summary>
        /// Equation of a new PID: the first data byte
        /// </summary>
        internal const string DefaultEquation = "A";

        private static readonly object syncRoot = new object();
        private static List<UserPid> pids;

        private static List<UserPid> Pids
        {
            get
            {
                if (pids == null)
                {
                    pids = UserPidStore.Load();
                    foreach (UserPid pid in pids)
                    {
                        ItemRegistry.Register(pid);
                    }
                }
                return pids;
            }
        }

        /// <summary>
        /// The PIDs by maker, the makers in alphabetical order
        /// </summary>
        internal static IDictionary<string, List<UserPid>> GetShippedUserPids()
        {
            lock (syncRoot)
            {
                SortedDictionary<string, List<UserPid>> result = new SortedDictionary<string, List<UserPid>>(StringComparer.CurrentCultureIgnoreCase);
                foreach (UserPid pid in Pids)
                {
                    List<UserPid> list;
                    if (!result.TryGetValue(pid.ManufacturerName, out list))
                    {
                        list = new List<UserPid>();
                        result.Add(pid.ManufacturerName, list);
                    }
                    list.Add(pid);
                }
                return result;
            }
        }

        /// <summary>
        /// All the PIDs
        /// </summary>
        internal static UserPid[] GetAll()
        {
            lock (syncRoot)
            {
                return Pids.ToArray();
            }
        }

        /// <summary>
        /// True when a PID of that name is listed under that maker
        /// </summary>
        internal static bool Contains(string name, string manufacturer)
        {
            lock (syncRoot)
            {
                return Pids.Any(pid => string.Equals(pid.Name, name, StringComparison.CurrentCultureIgnoreCase)
                    && string.Equals(pid.ManufacturerName, manufacturer, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// True when the PID can be added: no PID of its name is listed under its maker
        /// </summary>
        internal static bool CanAdd(UserPid pid)
        {
            return !Contains(pid.Name, pid.ManufacturerName);
        }

        /// <summary>
        /// Maker the PIDs the user writes are listed under
        /// </summary>
        internal static string GetDefaultManufacturer()
        {
            return StringTable.ReadTextBlock035();
        }

        /// <summary>
        /// How often a new PID is read among the others
        /// </summary>
        internal static Priority GetDefaultCategory()
        {
            return Priority.Medium;
        }

        /// <summary>
        /// True when a short name is taken for a module: by another PID of that module, or by an item of the application
        /// </summary>
        internal static bool IsShortNameReserved(string shortName, string moduleId)
        {
            string trimmed = (shortName ?? string.Empty).Trim();
            if (ItemRegistry.GetAll().Any(key => !(key is UserPid) && string.Equals(key.GetName(), trimmed, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }
            lock (syncRoot)
            {
                return Pids.Any(pid => string.Equals(pid.ShortText, trimmed, StringComparison.CurrentCultureIgnoreCase)
                    && string.Equals(pid.ModuleId, (moduleId ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Adds a PID, or takes the definition of the one with the same identifier
        /// </summary>
        /// <param name="pid">PID</param>
        /// <param name="persist">Writes the PIDs to the store</param>
        internal static void AddOrUpdate(UserPid pid, bool persist)
        {
            lock (syncRoot)
            {
                UserPid existing = Pids.FirstOrDefault(item => item.Id == pid.Id);
                if (existing == null)
                {
                    Pids.Add(pid);
                    ItemRegistry.Register(pid);
                }
                else if (!ReferenceEquals(existing, pid))
                {
                    existing.CopyFrom(pid);
                }
            }
            if (persist)
            {
                Persist();
            }
        }

        /// <summary>
        /// Removes a PID and writes the change to the store
        /// </summary>
        internal static void Remove(UserPid pid)
        {
            lock (syncRoot)
            {
                UserPid existing = Pids.FirstOrDefault(item => item.Id == pid.Id);
                if (existing != null)
                {
                    Pids.Remove(existing);
                    ItemRegistry.Unregister(existing);
                }
            }
            Persist();
        }

        /// <summary>
        /// Removes all the PIDs from memory; they are read from the store again when next needed
        /// </summary>
        internal static void Reload()
        {
            lock (syncRoot)
            {
                if (pids != null)
                {
                    foreach (UserPid pid in pids)
                    {
                        ItemRegistry.Unregister(pid);
                    }
                    pids = null;
                }
            }
        }

        /// <summary>
        /// Writes the PIDs to the store
        /// </summary>
        internal static void Persist()
        {
            lock (syncRoot)
            {
                UserPidStore.Save(Pids);
            }
        }

        /// <summary>
        /// Makes the library read the PIDs from their current definitions
        /// </summary>
        internal static void InvalidateActivePidList()
        {
            lock (syncRoot)
            {
                foreach (UserPid pid in Pids)
                {
                    pid.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gives a new PID the maker of the PID it replaces, or the maker of the user's own PIDs
        /// </summary>
        /// <param name="pid">New definition</param>
        /// <param name="existing">PID being edited, or null for a new PID</param>
        internal static void CopyPidData(UserPid pid, UserPid existing)
        {
            pid.ManufacturerName = existing != null ? existing.ManufacturerName : GetDefaultManufacturer();
        }

        /// <summary>
        /// The PID whose library definition is written in the text (see <see cref="UserPidStore.Serialize"/>):
        /// the stored PID of that identifier, else a new PID of that definition
        /// </summary>
        internal static ItemKey UserPidFromString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(text);
            ConfigurationItem config = ConfigurationItem.Load(document.DocumentElement, CultureInfo.InvariantCulture);
            lock (syncRoot)
            {
                UserPid stored = Pids.FirstOrDefault(pid => pid.GetName() == config.Identifier.Value);
                if (stored != null)
                {
                    return stored;
                }
            }
            string id = config.Identifier.Value.StartsWith("UserPid.", StringComparison.Ordinal) ? config.Identifier.Value.Substring("UserPid.".Length) : UserPid.NewId();
            string units = config.Units.EnglishUnit == config.Units.MetricUnit ? config.Units.MetricUnit : config.Units.MetricUnit + ";" + config.Units.EnglishUnit;
            return new UserPid(config.Name, config.AlternateName, config.Description, config.HeaderText, config.PriorityLevel,
                new PidDecodeInformation(config.FormulaText, string.Empty), new PidScalingData(config.Units.Factor, config.Units.Offset),
                config.Minimum, config.Maximum, units, string.Empty, WelmeBex.Resources.General.Strings.UserDefinedPIDsText,
                new PidCommand(config.ModeText + config.CommandText), string.Empty, id, FormattedMultiValuedPidDisplayStrategy.FirstValue);
        }
    }
}
