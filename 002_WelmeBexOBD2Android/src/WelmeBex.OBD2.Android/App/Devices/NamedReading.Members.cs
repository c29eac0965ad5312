namespace App.Devices
{
	public partial class NamedReading
	{
		/// <summary>The trouble code the reading holds (PID $02: the code that stored the freeze frame).</summary>
		public TroubleCode Code => code;

		/// <summary>The code as the reading's value: its number ($0301 for P0301), 0 for none.</summary>
		private static double ToValue(TroubleCode troubleCode)
		{
			return troubleCode == null ? 0 : troubleCode.Number;
		}
	}
}
