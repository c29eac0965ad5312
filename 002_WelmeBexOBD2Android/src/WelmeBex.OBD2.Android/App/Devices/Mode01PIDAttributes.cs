/*
 * Wraps a decoded report object, binds it to a fixed table parameter and passes the raw number to
 * ReadingBase. ToString delegates entirely to the report.
 */
namespace App.Devices
{
	public partial class ProfileReading : ReadingBase
	{
		private DiagnosticReport report;
		internal ProfileReading(DiagnosticReport value, System.DateTime time, double rawValue) : base(Parameter.Table.Parameter65Slot0, time, rawValue)
		{
			report = value;
		}

		public override string ToString()
		{
			return report.ToString();
		}
	}

	public partial class MapReading : ReadingBase
	{
		private TroubleReport report;
		internal MapReading(System.DateTime time, TroubleReport value, double rawValue) : base(Parameter.Table.Parameter1Slot0, time, rawValue)
		{
			report = value;
		}

		public override string ToString()
		{
			return report.ToString();
		}
	}
}
