using System.Collections.Generic;
using v;

namespace App.Devices
{
    public partial class TroubleReport
    {
        /// <summary>Whether the malfunction indicator lamp is commanded on.</summary>
        public bool IsMilOn => milOn;

        /// <summary>The number of confirmed emission related trouble codes.</summary>
        public int TroubleCodeCount => troubleCodeCount;

        /// <summary>The readiness of the monitors since trouble codes were cleared.</summary>
        public DiagnosticReport Readiness => diagnosticReport;
    }

    public partial class DiagnosticReport
    {
        /// <summary>True for a compression ignition (diesel) engine, whose monitors of bytes C and D differ from spark ignition.</summary>
        public bool IsCompressionIgnition { get => compressionIgnition; private set => compressionIgnition = value; }

        /// <summary>The monitors in the order of <see cref="ToString"/>.</summary>
        public IEnumerable<ReadinessStatus> Monitors => new[] { misfire, fuelSystem, components, catalyst, heatedCatalyst,
            evaporativeSystem, secondaryAir, acRefrigerant, oxygenSensor, oxygenSensorHeater, egrSystem };

        /// <summary>
        /// Readiness from bytes B, C and D of PID $01 (since trouble codes cleared) or $41 (this drive cycle), per SAE J1979.
        /// B: bits 0-2 misfire, fuel system and comprehensive component monitors supported (PID $41: enabled),
        /// bit 3 compression ignition, bits 4-6 the same monitors not complete. C: the non-continuous monitors supported
        /// (PID $41: enabled), D: the same monitors not complete. For spark ignition the bits of C and D are catalyst,
        /// heated catalyst, evaporative system, secondary air, A/C refrigerant, oxygen sensor, oxygen sensor heater and EGR;
        /// for compression ignition NMHC catalyst, NOx/SCR aftertreatment, reserved, boost pressure, reserved, exhaust gas
        /// sensor, PM filter and EGR/VVT.
        /// </summary>
        internal static DiagnosticReport Decode(byte b, byte c, byte d)
        {
            ReadinessStatus Continuous(string name, int bit) => new ReadinessStatus(name, (b & 1 << bit) != 0, (b & 0x10 << bit) == 0, true);
            ReadinessStatus Monitor(string name, int bit) => new ReadinessStatus(name, (c & 1 << bit) != 0, (d & 1 << bit) == 0, false);
            ReadinessStatus Reserved(string name) => new ReadinessStatus(name, false, false, false);

            ReadinessStatus misfire = Continuous(MonitorNames.Misfire, 0);
            ReadinessStatus fuelSystem = Continuous(MonitorNames.FuelSystem, 1);
            ReadinessStatus components = Continuous(MonitorNames.Components, 2);
            if ((b & 0x08) != 0)
                return new DiagnosticReport(b, c, d, true, misfire, fuelSystem, components,
                    Monitor(MonitorNames.NmhcCatalyst, 0), Monitor(MonitorNames.NoxAftertreatment, 1), Reserved(MonitorNames.EvaporativeSystem),
                    Monitor(MonitorNames.BoostPressure, 3), Reserved(MonitorNames.AcRefrigerant), Monitor(MonitorNames.ExhaustGasSensor, 5),
                    Monitor(MonitorNames.PmFilter, 6), Monitor(MonitorNames.EgrVvtSystem, 7));
            return new DiagnosticReport(b, c, d, false, misfire, fuelSystem, components,
                Monitor(MonitorNames.Catalyst, 0), Monitor(MonitorNames.HeatedCatalyst, 1), Monitor(MonitorNames.EvaporativeSystem, 2),
                Monitor(MonitorNames.SecondaryAir, 3), Monitor(MonitorNames.AcRefrigerant, 4), Monitor(MonitorNames.OxygenSensor, 5),
                Monitor(MonitorNames.OxygenSensorHeater, 6), Monitor(MonitorNames.EgrSystem, 7));
        }
    }

    public partial class ReadinessStatus
    {
        /// <summary>The monitor's name.</summary>
        public string Name => name;

        /// <summary>Whether the vehicle supports the monitor (PID $41: whether it is enabled this drive cycle).</summary>
        public bool IsAvailable => available;

        /// <summary>Whether the monitor has completed; never for a monitor that is not available.</summary>
        public bool IsComplete => complete;

        /// <summary>Whether the monitor runs continuously (misfire, fuel system, comprehensive components).</summary>
        public bool IsContinuous => isContinuous;
    }
}
