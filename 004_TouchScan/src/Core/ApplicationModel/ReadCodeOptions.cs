using System.Collections.Generic;

namespace ApplicationModel
{
    /// <summary>
    /// What a trouble code read asks for: the generic OBD-II codes, the codes of the enhanced modules of some systems,
    /// and of those modules the current and the historical codes
    /// </summary>
    internal class ReadCodeOptions
    {
        private bool includeGenericObd2 = true;
        private bool includeCurrent = true;
        private bool includeHistorical;
        private HashSet<ModuleCategory> moduleCategories = new HashSet<ModuleCategory>();

        internal bool GetIncludeGenericObd2()
        {
            return includeGenericObd2;
        }

        internal void SetIncludeGenericObd2(bool include)
        {
            includeGenericObd2 = include;
        }

        /// <summary>
        /// The systems whose enhanced modules are read
        /// </summary>
        internal HashSet<ModuleCategory> GetModuleCategories()
        {
            return moduleCategories;
        }

        internal void SetModuleCategories(HashSet<ModuleCategory> categories)
        {
            moduleCategories = categories ?? new HashSet<ModuleCategory>();
        }

        /// <summary>
        /// Whether the enhanced modules' current (confirmed and pending) codes are read
        /// </summary>
        internal bool GetIncludeCurrent()
        {
            return includeCurrent;
        }

        internal void SetIncludeCurrent(bool include)
        {
            includeCurrent = include;
        }

        /// <summary>
        /// Whether the enhanced modules' historical codes are read
        /// </summary>
        internal bool GetIncludeHistorical()
        {
            return includeHistorical;
        }

        internal void SetIncludeHistorical(bool include)
        {
            includeHistorical = include;
        }
    }

    /// <summary>
    /// What a trouble code clear reaches: every OBD-II module, the enhanced modules of some systems
    /// </summary>
    internal class ClearCodeOptions
    {
        private bool includeGenericObd2 = true;
        private HashSet<ModuleCategory> moduleCategories = new HashSet<ModuleCategory>();

        internal bool GetIncludeGenericObd2()
        {
            return includeGenericObd2;
        }

        internal void SetIncludeGenericObd2(bool include)
        {
            includeGenericObd2 = include;
        }

        /// <summary>
        /// The systems whose enhanced modules are cleared
        /// </summary>
        internal HashSet<ModuleCategory> GetModuleCategories()
        {
            return moduleCategories;
        }

        internal void SetModuleCategories(HashSet<ModuleCategory> categories)
        {
            moduleCategories = categories ?? new HashSet<ModuleCategory>();
        }
    }
}
