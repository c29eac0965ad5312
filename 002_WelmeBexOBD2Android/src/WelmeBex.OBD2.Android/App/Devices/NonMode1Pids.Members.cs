namespace App.Devices
{
	public static partial class ResultRegistry
	{
		/// <summary>The values that are not mode $01 PIDs: those of the phone's location module.</summary>
		public static ResultCollection Results => db;
	}

	public partial class ResultCollection
	{
		/// <summary>The collection's title.</summary>
		public static string Caption => caption;

		public ModuleResult Latitude => result1 ?? (result1 = Create(ModuleKind.Latitude, ParameterKind.Angle));

		public ModuleResult Longitude => result2 ?? (result2 = Create(ModuleKind.Longitude, ParameterKind.Angle));

		public ModuleResult Altitude => result3 ?? (result3 = Create(ModuleKind.Altitude, ParameterKind.Altitude));

		public ModuleResult Speed => result4 ?? (result4 = Create(ModuleKind.Speed, ParameterKind.Speed));

		public ModuleResult Bearing => result5 ?? (result5 = Create(ModuleKind.Bearing, ParameterKind.Angle));

		public ModuleResult Accuracy => result6 ?? (result6 = Create(ModuleKind.Accuracy, ParameterKind.ShortDistance));

		public ModuleResult[] All => new[] { Latitude, Longitude, Altitude, Speed, Bearing, Accuracy };

		private static ModuleResult Create(ModuleKind kind, ParameterKind unit)
		{
			return new ModuleResult(kind, unit, new Identifier("Gps" + kind));
		}
	}
}
