namespace v
{
    /// <summary>
    /// The names of the OBD readiness monitors (PIDs $01 and $41).
    /// </summary>
    internal static class MonitorNames
    {
        internal static string Misfire => "Misfire";

        internal static string FuelSystem => "Fuel system";

        internal static string Components => "Comprehensive components";

        internal static string Catalyst => "Catalyst";

        internal static string HeatedCatalyst => "Heated catalyst";

        internal static string EvaporativeSystem => "Evaporative system";

        internal static string SecondaryAir => "Secondary air system";

        internal static string AcRefrigerant => "A/C refrigerant";

        internal static string OxygenSensor => "Oxygen sensor";

        internal static string OxygenSensorHeater => "Oxygen sensor heater";

        internal static string EgrSystem => "EGR system";

        internal static string NmhcCatalyst => "NMHC catalyst";

        internal static string NoxAftertreatment => "NOx/SCR aftertreatment";

        internal static string BoostPressure => "Boost pressure system";

        internal static string ExhaustGasSensor => "Exhaust gas sensor";

        internal static string PmFilter => "PM filter";

        internal static string EgrVvtSystem => "EGR/VVT system";
    }
}
