using System;
using System.Reflection;

namespace ItemModels
{
    /// <summary>
    /// The version, company and copyright an assembly declares
    /// </summary>
    internal static class AssemblyInfo
    {
        internal static Version GetVersion(Assembly assembly)
        {
            return assembly.GetName().Version;
        }

        internal static string GetVersionText(Assembly assembly)
        {
            return GetVersion(assembly).ToString();
        }

        internal static string GetCompany(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
        }

        internal static string GetCopyright(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
        }
    }
}
