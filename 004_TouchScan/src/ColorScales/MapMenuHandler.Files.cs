using System.Collections.Generic;
using ConfigurationModel;

namespace ColorScales
{
	partial class MapMenuHandler
	{
		/// <summary>
		/// The log files offered in the file dialog, in the order of its rows
		/// </summary>
		IList<LogFile> logFiles;
	}
}
