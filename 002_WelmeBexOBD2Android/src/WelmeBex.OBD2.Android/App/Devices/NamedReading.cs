/*
 * Reading made from a TroubleCode, with its value from ToValue and its text from the code's
 * Description.
 */
namespace App.Devices
{
	public partial class NamedReading : ReadingBase
	{
		private TroubleCode code;
		public NamedReading(Parameter parameter, System.DateTime time, TroubleCode troubleCode) : base(parameter, time, ToValue(troubleCode))
		{
			code = troubleCode;
		}

		public override string ToString()
		{
			return code.Description;
		}
	}
}
