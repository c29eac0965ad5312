using System;
using System.Collections.Generic;
using System.Linq;
using ab;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// Reads the monitor status and the trouble codes of the connected vehicle and clears its codes
    /// </summary>
    internal class DiagnosticReader : ServiceReader
    {
        private const byte StoredCodesMode = 0x03;
        private const byte PendingCodesMode = 0x07;
        private const byte PermanentCodesMode = 0x0A;
        private const byte ClearCodesMode = 0x04;

        internal DiagnosticReader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The monitor status since trouble codes were cleared (01 01) of every module that answers; null when none does
        /// </summary>
        internal MonitorStatus ReadMonitorStatus()
        {
            List<ResponseData> answers = TryQuery(new RequestInfo(0x01, 0x01));
            return answers.Count == 0 ? null : new MonitorStatus(answers, Names);
        }

        /// <summary>
        /// Reads the trouble codes <paramref name="options"/> ask for: without options the generic OBD-II codes (stored,
        /// pending, permanent) of every module
        /// </summary>
        /// <param name="options">What to read; null for the generic OBD-II codes</param>
        /// <param name="progress">Told what is being read; may be null</param>
        internal TroubleCodeResult ReadTroubleCodes(ReadCodeOptions options, Action<string> progress)
        {
            List<ResponseData> generic = new List<ResponseData>();
            List<ResponseData> enhanced = new List<ResponseData>();
            MonitorStatus milStatus = null;
            if (options == null || options.GetIncludeGenericObd2())
            {
                progress?.Invoke(Strings.TroubleCodesText);
                generic.AddRange(TryQuery(CodeLookup.CodeRequest(TroubleCodeStatus.Stored)));
                generic.AddRange(TryQuery(CodeLookup.CodeRequest(TroubleCodeStatus.Pending)));
                generic.AddRange(TryQuery(CodeLookup.CodeRequest(TroubleCodeStatus.Permanent)));
                milStatus = ReadMonitorStatus();
            }
            if (options != null)
            {
                foreach (VehicleModule module in GetModules(options.GetModuleCategories()))
                {
                    progress?.Invoke(module.GetName());
                    if (options.GetIncludeCurrent())
                    {
                        enhanced.AddRange(TryQuery(StoredCodesMode, module.GetHeader()));
                        enhanced.AddRange(TryQuery(PendingCodesMode, module.GetHeader()));
                    }
                    if (options.GetIncludeHistorical())
                    {
                        enhanced.AddRange(TryQuery(PermanentCodesMode, module.GetHeader()));
                    }
                }
            }
            return new TroubleCodeResult(generic, enhanced, Protocol, Names, milStatus);
        }

        /// <summary>
        /// Clears the trouble codes, freeze frames and monitor results (mode 04) of the modules <paramref name="options"/> name:
        /// without options of every module
        /// </summary>
        internal void ClearTroubleCodes(ClearCodeOptions options)
        {
            if (options == null || options.GetIncludeGenericObd2())
            {
                Hub.ClearHandler.Clear();
            }
            if (options != null)
            {
                foreach (VehicleModule module in GetModules(options.GetModuleCategories()))
                {
                    TryQuery(ClearCodesMode, module.GetHeader());
                }
            }
        }

        /// <summary>
        /// The modules of the enhanced network the connection is on that belong to <paramref name="categories"/>
        /// </summary>
        private IEnumerable<VehicleModule> GetModules(HashSet<ModuleCategory> categories)
        {
            Networking.ConnectedModule network = Owner.GetConnection().GetEnhancedNetwork();
            if (network == null || categories == null || categories.Count == 0)
            {
                return new VehicleModule[0];
            }
            return network.GetNetworks().Where(module => categories.Contains(module.GetCategory()) && !string.IsNullOrEmpty(module.GetHeader())).ToList();
        }
    }
}
