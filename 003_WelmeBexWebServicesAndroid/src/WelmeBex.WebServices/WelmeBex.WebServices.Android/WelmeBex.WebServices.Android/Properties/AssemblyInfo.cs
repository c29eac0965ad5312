using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("WelmeBex.WebServices.Android")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct("WelmeBex.WebServices.Android")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// The assembly version has the format {Major}.{Minor}.{Build}.{Revision}
[assembly: AssemblyVersion("4.18.0.1323")]
[assembly: AssemblyFileVersion("4.18.0.1323")]
[assembly: TargetFramework("MonoAndroid,Version=v10.0")]
