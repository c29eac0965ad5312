/*
 * Builds a fixed table of measurement units for each ParameterKind and a lookup from kind to table
 * entry. The static constructor creates one ItemIndex per kind from a base UnitConversion whose
 * Convert is UnitConversions.Identity, plus, for some kinds, a second conversion and an array of
 * further ones. Each conversion carries a symbol, read once from StringTable, and a name getter
 * from the nested DelegateCache. Lookup later finds these entries by reflection, matching each
 * enum name to a public static field of the same name regardless of case, and caches the result in
 * a dictionary on its first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Strings;
using UnitNames = WelmeBex.Resources.Units.Strings;

namespace App.Devices
{
    public static partial class UnitCatalog
    {
        /// <summary>
        /// Runs once, before any static member of UnitCatalog is first used, so every field is
        /// assigned by the time Lookup reads it. Each ItemIndex gets either a base conversion alone
        /// (two-argument constructor) or a base, a second conversion and an array of extra ones;
        /// Array.Empty marks an entry with exactly two. If any StringTable read or delegate
        /// creation here throws, every later access to UnitCatalog raises
        /// TypeInitializationException.
        /// </summary>
        static UnitCatalog()
        {
            // The base conversion of every entry below is UnitConversions.Identity, and the others
            // are kind-specific delegates. Speed's second conversion, ToSpeedUnit2, is named
            // MilesPerHour and is reused by SpeedPerRpm, so a change to that delegate affects both
            // entries.
            Speed = new ItemIndex(ParameterKind.Speed, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText14972Len8(), NameGetter = DelegateCache.Instance.SpeedName1 }, new UnitConversion { Convert = UnitConversions.ToSpeedUnit2, Symbol = StringTable.ReadText1946Len6(), NameGetter = DelegateCache.Instance.SpeedName2 }, Array.Empty<UnitConversion>());
            // Distance has three conversions: the base named Kilometers, ToDistanceUnit2 named
            // Miles, and ToDistanceUnit3 named Feet in the extra array. ToDistanceUnit2 is also
            // the second conversion of EnergyEconomyDistancePerkWh.
            Distance = new ItemIndex(ParameterKind.Distance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1878Len4(), NameGetter = DelegateCache.Instance.DistanceName1 }, new UnitConversion { Convert = UnitConversions.ToDistanceUnit2, Symbol = StringTable.ReadText34750Len10(), NameGetter = DelegateCache.Instance.DistanceName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToDistanceUnit3, Symbol = StringTable.ReadText3(), NameGetter = DelegateCache.Instance.DistanceName3 } });
            // The base is named MetersPerSecondSquared, the second FeetPerSecondSquared, and the
            // one extra StandardGravity.
            Acceleration = new ItemIndex(ParameterKind.Acceleration, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1460Len8(), NameGetter = DelegateCache.Instance.AccelerationName1 }, new UnitConversion { Convert = UnitConversions.ToAccelerationUnit2, Symbol = StringTable.ReadText1356Len10(), NameGetter = DelegateCache.Instance.AccelerationName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToAccelerationUnit3, Symbol = StringTable.ReadText45(), NameGetter = DelegateCache.Instance.AccelerationName3 } });
            // Temperature has two conversions, Celsius then Fahrenheit. Array.Empty returns a
            // shared empty array, so entries without extras allocate nothing for them. The second
            // symbol comes from a named StringTable method rather than a numbered one.
            Temperature = new ItemIndex(ParameterKind.Temperature, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText38Len2(), NameGetter = DelegateCache.Instance.TemperatureName1 }, new UnitConversion { Convert = UnitConversions.ToTemperatureUnit2, Symbol = StringTable.ReadTemperatureAltText(), NameGetter = DelegateCache.Instance.TemperatureName2 }, Array.Empty<UnitConversion>());
            // Percentage uses the two-argument ItemIndex constructor, so its entry has only a base
            // conversion, with no second conversion and no extra array.
            Percentage = new ItemIndex(ParameterKind.Percentage, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText44(), NameGetter = DelegateCache.Instance.PercentageName1 });
            Rpm = new ItemIndex(ParameterKind.RPM, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1250Len6(), NameGetter = DelegateCache.Instance.RpmName1 });
            Volts = new ItemIndex(ParameterKind.Volts, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText258Len2(), NameGetter = DelegateCache.Instance.VoltsName1 });
            Ratio = new ItemIndex(ParameterKind.Ratio, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText4878Len10(), NameGetter = DelegateCache.Instance.RatioName1 });
            // Microamps is assigned before Milliamps, while the fields are declared the other way
            // round. The order matters to neither the constructor nor Lookup, which finds fields
            // by name.
            Microamps = new ItemIndex(ParameterKind.Microamps, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText936Len4(), NameGetter = DelegateCache.Instance.MicroampsName1 });
            Milliamps = new ItemIndex(ParameterKind.Milliamps, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText798Len4(), NameGetter = DelegateCache.Instance.MilliampsName1 });
            Amps = new ItemIndex(ParameterKind.Amps, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText120Len2(), NameGetter = DelegateCache.Instance.AmpsName1 });
            MilliampsPerSecond = new ItemIndex(ParameterKind.MilliampsPerSecond, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText798Len8(), NameGetter = DelegateCache.Instance.MilliampsPerSecondName1 });
            // The base symbol read, ReadText85026Len6, is the same one used by the FluidPressure
            // and Boost bases and by VaporPressure's third conversion, each named Kilopascals.
            // ToPressureUnit3, with symbol ReadText522Len6 and a PoundsPerSquareInch name, is
            // shared with FluidPressure and Boost.
            Pressure = new ItemIndex(ParameterKind.Pressure, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText85026Len6(), NameGetter = DelegateCache.Instance.PressureName1 }, new UnitConversion { Convert = UnitConversions.ToPressureUnit2, Symbol = StringTable.ReadText42(), NameGetter = DelegateCache.Instance.PressureName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToPressureUnit3, Symbol = StringTable.ReadText522Len6(), NameGetter = DelegateCache.Instance.PressureName3 } });
            // FluidPressure takes Pressure's base and third conversions but not its
            // InchesOfMercury one. As a result, ToPressureUnit3 is FluidPressure's second
            // conversion and the extra array is empty.
            FluidPressure = new ItemIndex(ParameterKind.FluidPressure, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText85026Len6(), NameGetter = DelegateCache.Instance.FluidPressureName1 }, new UnitConversion { Convert = UnitConversions.ToPressureUnit3, Symbol = StringTable.ReadText522Len6(), NameGetter = DelegateCache.Instance.FluidPressureName2 }, Array.Empty<UnitConversion>());
            // VaporPressure's base is named Pascals, its second InchesOfWater and its extra
            // Kilopascals. That extra pairs ToVaporPressureUnit3 with the same symbol read as the
            // kilopascal bases of Pressure, FluidPressure and Boost.
            VaporPressure = new ItemIndex(ParameterKind.VaporPressure, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1174Len4(), NameGetter = DelegateCache.Instance.VaporPressureName1 }, new UnitConversion { Convert = UnitConversions.ToVaporPressureUnit2, Symbol = StringTable.ReadText282Len10(), NameGetter = DelegateCache.Instance.VaporPressureName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToVaporPressureUnit3, Symbol = StringTable.ReadText85026Len6(), NameGetter = DelegateCache.Instance.VaporPressureName3 } });
            // The extra conversion sets AlternateNameGetter, giving an ImperialGallons name beside
            // its GallonsUK NameGetter. Conversions in this constructor that omit
            // AlternateNameGetter leave it unset.
            FluidVolume = new ItemIndex(ParameterKind.FluidVolume, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText20Len2(), NameGetter = DelegateCache.Instance.FluidVolumeName1 }, new UnitConversion { Convert = UnitConversions.ToFluidVolumeUnit2, Symbol = StringTable.ReadText23528Len10(), NameGetter = DelegateCache.Instance.FluidVolumeName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToFluidVolumeUnit3, Symbol = StringTable.ReadText7664Len10(), NameGetter = DelegateCache.Instance.FluidVolumeName3, AlternateNameGetter = DelegateCache.Instance.FluidVolumeAltName3 } });
            Seconds = new ItemIndex(ParameterKind.Seconds, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText46706Len6(), NameGetter = DelegateCache.Instance.SecondsName1 });
            Minutes = new ItemIndex(ParameterKind.Minutes, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1286Len6(), NameGetter = DelegateCache.Instance.MinutesName1 });
            Quantity = new ItemIndex(ParameterKind.Quantity, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText106062Len6(), NameGetter = DelegateCache.Instance.QuantityName1 });
            // FuelEconomy is the only entry whose extra array holds two conversions, giving four
            // in all: LitersPer100Kilometers, MilesPerGallonUS, MilesPerGallonUK and
            // KilometersPerLiter. The US and UK conversions each carry an alternate name; the last
            // has none.
            FuelEconomy = new ItemIndex(ParameterKind.FuelEconomy, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText77954Len14(), NameGetter = DelegateCache.Instance.FuelEconomyName1 }, new UnitConversion { Convert = UnitConversions.ToFuelEconomyUnit2, Symbol = StringTable.ReadText39218Len6(), NameGetter = DelegateCache.Instance.FuelEconomyName2, AlternateNameGetter = DelegateCache.Instance.FuelEconomyAltName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToFuelEconomyUnit3, Symbol = StringTable.ReadText105728Len10(), NameGetter = DelegateCache.Instance.FuelEconomyName3, AlternateNameGetter = DelegateCache.Instance.FuelEconomyAltName3 }, new UnitConversion { Convert = UnitConversions.ToFuelEconomyUnit4, Symbol = StringTable.ReadText105656Len8(), NameGetter = DelegateCache.Instance.FuelEconomyName4 } });
            // The UK gallon conversion carries ImperialGallonsPerHour as its alternate name, the
            // same pairing FluidVolume and FuelEconomy use.
            FuelRate = new ItemIndex(ParameterKind.FuelRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText105530Len6(), NameGetter = DelegateCache.Instance.FuelRateName1 }, new UnitConversion { Convert = UnitConversions.ToFuelRateUnit2, Symbol = StringTable.ReadText8650Len6(), NameGetter = DelegateCache.Instance.FuelRateName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToFuelRateUnit3, Symbol = StringTable.ReadText105376Len10(), NameGetter = DelegateCache.Instance.FuelRateName3, AlternateNameGetter = DelegateCache.Instance.FuelRateAltName3 } });
            // TimingAngle and Angle read the same symbol, ReadText34094Len6, and both name getters
            // return the Degrees name, yet they stay separate kinds with separate entries.
            TimingAngle = new ItemIndex(ParameterKind.TimingAngle, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText34094Len6(), NameGetter = DelegateCache.Instance.TimingAngleName1 });
            // Airflow has two conversions, GramsPerSecond then PoundsPerMinute via ToAirflowUnit2,
            // and no extras.
            Airflow = new ItemIndex(ParameterKind.Airflow, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText21470Len6(), NameGetter = DelegateCache.Instance.AirflowName1 }, new UnitConversion { Convert = UnitConversions.ToAirflowUnit2, Symbol = StringTable.ReadText68648Len12(), NameGetter = DelegateCache.Instance.AirflowName2 }, Array.Empty<UnitConversion>());
            // Boost reuses Pressure's kilopascal base symbol and the ToPressureUnit3 conversion,
            // then adds its own ToBoostUnit3, named Bar, as the one extra.
            Boost = new ItemIndex(ParameterKind.Boost, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText85026Len6(), NameGetter = DelegateCache.Instance.BoostName1 }, new UnitConversion { Convert = UnitConversions.ToPressureUnit3, Symbol = StringTable.ReadText522Len6(), NameGetter = DelegateCache.Instance.BoostName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToBoostUnit3, Symbol = StringTable.ReadText37(), NameGetter = DelegateCache.Instance.BoostName3 } });
            // ParameterKind.None is catalogued like any other kind, with a NoUnit name, so
            // Lookup(None) finds this entry rather than returning null.
            None = new ItemIndex(ParameterKind.None, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText81490Len8(), NameGetter = DelegateCache.Instance.NoneName1 });
            RotationRate = new ItemIndex(ParameterKind.RotationRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText69034Len10(), NameGetter = DelegateCache.Instance.RotationRateName1 });
            Angle = new ItemIndex(ParameterKind.Angle, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText34094Len6(), NameGetter = DelegateCache.Instance.AngleName1 });
            Resistance = new ItemIndex(ParameterKind.Resistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText12042Len8(), NameGetter = DelegateCache.Instance.ResistanceName1 });
            SmallResistance = new ItemIndex(ParameterKind.SmallResistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText104410Len10(), NameGetter = DelegateCache.Instance.SmallResistanceName1 });
            // ElectricCharge is named MilliampHours; AmpSeconds further down is a kind of its own,
            // with no conversion between the two in this catalog.
            ElectricCharge = new ItemIndex(ParameterKind.ElectricCharge, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText33(), NameGetter = DelegateCache.Instance.ElectricChargeName1 });
            SmallSpeed = new ItemIndex(ParameterKind.SmallSpeed, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText79062Len8(), NameGetter = DelegateCache.Instance.SmallSpeedName1 });
            Frequency = new ItemIndex(ParameterKind.Frequency, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText12576Len4(), NameGetter = DelegateCache.Instance.FrequencyName1 });
            // Mass has two conversions, Kilograms then Pounds via ToMassUnit2. SmallMass is a
            // separate single-unit kind.
            Mass = new ItemIndex(ParameterKind.Mass, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText30(), NameGetter = DelegateCache.Instance.MassName1 }, new UnitConversion { Convert = UnitConversions.ToMassUnit2, Symbol = StringTable.ReadText50598Len6(), NameGetter = DelegateCache.Instance.MassName2 }, Array.Empty<UnitConversion>());
            SmallMass = new ItemIndex(ParameterKind.SmallMass, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText29(), NameGetter = DelegateCache.Instance.SmallMassName1 });
            // The second conversion is named Kilowatts. Power's third conversion carries the same
            // Kilowatts name but through another delegate, ToPowerUnit3, and another symbol read.
            ElectricPower = new ItemIndex(ParameterKind.ElectricPower, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText296Len2(), NameGetter = DelegateCache.Instance.ElectricPowerName1 }, new UnitConversion { Convert = UnitConversions.ToElectricPowerUnit2, Symbol = StringTable.ReadText97862Len4(), NameGetter = DelegateCache.Instance.ElectricPowerName2 }, Array.Empty<UnitConversion>());
            // Power's base is named MetricHorsepower, its second ImperialHorsepower and its extra
            // Kilowatts.
            Power = new ItemIndex(ParameterKind.Power, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText42296Len8(), NameGetter = DelegateCache.Instance.PowerName1 }, new UnitConversion { Convert = UnitConversions.ToPowerUnit2, Symbol = StringTable.ReadText7156Len8(), NameGetter = DelegateCache.Instance.PowerName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToPowerUnit3, Symbol = StringTable.ReadText27(), NameGetter = DelegateCache.Instance.PowerName3 } });
            // Torque has three conversions: NewtonMeters base, PoundFeet second and KilogramMeters
            // as the extra.
            Torque = new ItemIndex(ParameterKind.Torque, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText82574Len4(), NameGetter = DelegateCache.Instance.TorqueName1 }, new UnitConversion { Convert = UnitConversions.ToTorqueUnit2, Symbol = StringTable.ReadText103104Len10(), NameGetter = DelegateCache.Instance.TorqueName2 }, new UnitConversion[] { new UnitConversion { Convert = UnitConversions.ToTorqueUnit3, Symbol = StringTable.ReadText95146Len8(), NameGetter = DelegateCache.Instance.TorqueName3 } });
            SmallVolume = new ItemIndex(ParameterKind.SmallVolume, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText101074Len6(), NameGetter = DelegateCache.Instance.SmallVolumeName1 });
            SmallDistance = new ItemIndex(ParameterKind.SmallDistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText4448Len4(), NameGetter = DelegateCache.Instance.SmallDistanceName1 });
            MicroDistance = new ItemIndex(ParameterKind.MicroDistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText4476Len4(), NameGetter = DelegateCache.Instance.MicroDistanceName1 });
            // RevsPerDistance has two conversions, RevolutionsPerKilometer then RevolutionsPerMile
            // via ToRevsPerDistanceUnit2.
            RevsPerDistance = new ItemIndex(ParameterKind.RevsPerDistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText30730Len12(), NameGetter = DelegateCache.Instance.RevsPerDistanceName1 }, new UnitConversion { Convert = UnitConversions.ToRevsPerDistanceUnit2, Symbol = StringTable.ReadText13750Len16(), NameGetter = DelegateCache.Instance.RevsPerDistanceName2 }, Array.Empty<UnitConversion>());
            Force = new ItemIndex(ParameterKind.Force, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText1066Len2(), NameGetter = DelegateCache.Instance.ForceName1 });
            Illuminance = new ItemIndex(ParameterKind.Illuminance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText24(), NameGetter = DelegateCache.Instance.IlluminanceName1 });
            PartsPerMillion = new ItemIndex(ParameterKind.PartsPerMillion, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText23(), NameGetter = DelegateCache.Instance.PartsPerMillionName1 });
            // Years, Days, Hours, Milliseconds and Microseconds are separate kinds with one unit
            // each, as Seconds and Minutes are. Nothing in the catalog converts between them.
            Years = new ItemIndex(ParameterKind.Years, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText22(), NameGetter = DelegateCache.Instance.YearsName1 });
            Days = new ItemIndex(ParameterKind.Days, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText21(), NameGetter = DelegateCache.Instance.DaysName1 });
            Hours = new ItemIndex(ParameterKind.Hours, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText20(), NameGetter = DelegateCache.Instance.HoursName1 });
            Milliseconds = new ItemIndex(ParameterKind.Milliseconds, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText19(), NameGetter = DelegateCache.Instance.MillisecondsName1 });
            Microseconds = new ItemIndex(ParameterKind.Microseconds, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText18(), NameGetter = DelegateCache.Instance.MicrosecondsName1 });
            Millivolts = new ItemIndex(ParameterKind.Millivolts, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText17(), NameGetter = DelegateCache.Instance.MillivoltsName1 });
            // ToAltitudeUnit2 is named FeetAboveSeaLevel here. It is also ShortDistance's second
            // conversion, under a plain Feet name.
            Altitude = new ItemIndex(ParameterKind.Altitude, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText14006Len10(), NameGetter = DelegateCache.Instance.AltitudeName1 }, new UnitConversion { Convert = UnitConversions.ToAltitudeUnit2, Symbol = StringTable.ReadText101696Len12(), NameGetter = DelegateCache.Instance.AltitudeName2 }, Array.Empty<UnitConversion>());
            MagneticField = new ItemIndex(ParameterKind.MagneticField, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText37536Len4(), NameGetter = DelegateCache.Instance.MagneticFieldName1 });
            MassPerRev = new ItemIndex(ParameterKind.MassPerRev, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText102002Len10(), NameGetter = DelegateCache.Instance.MassPerRevName1 });
            VolumePerStroke = new ItemIndex(ParameterKind.VolumePerStroke, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText101074Len12(), NameGetter = DelegateCache.Instance.VolumePerStrokeName1 });
            // LargePressure (Megapascals) is its own kind with one unit and no conversion to the
            // kilopascal entries.
            LargePressure = new ItemIndex(ParameterKind.LargePressure, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText13(), NameGetter = DelegateCache.Instance.LargePressureName1 });
            LargePressureRate = new ItemIndex(ParameterKind.LargePressureRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText58308Len10(), NameGetter = DelegateCache.Instance.LargePressureRateName1 });
            FrequencykHz = new ItemIndex(ParameterKind.FrequencykHz, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText11(), NameGetter = DelegateCache.Instance.FrequencykHzName1 });
            EnergykWh = new ItemIndex(ParameterKind.EnergykWh, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText31750Len6(), NameGetter = DelegateCache.Instance.EnergykWhName1 });
            EnergykJ = new ItemIndex(ParameterKind.EnergykJ, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText9(), NameGetter = DelegateCache.Instance.EnergykJName1 });
            VolumetricFlowRate = new ItemIndex(ParameterKind.VolumetricFlowRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText15178Len6(), NameGetter = DelegateCache.Instance.VolumetricFlowRateName1 });
            SmallFluidVolume = new ItemIndex(ParameterKind.SmallFluidVolume, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText7(), NameGetter = DelegateCache.Instance.SmallFluidVolumeName1 });
            NormalAirflow = new ItemIndex(ParameterKind.NormalAirflow, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText104704Len12(), NameGetter = DelegateCache.Instance.NormalAirflowName1 });
            Irradiance = new ItemIndex(ParameterKind.Irradiance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText100184Len8(), NameGetter = DelegateCache.Instance.IrradianceName1 });
            AmpSeconds = new ItemIndex(ParameterKind.AmpSeconds, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText4(), NameGetter = DelegateCache.Instance.AmpSecondsName1 });
            // ShortDistance borrows Altitude's ToAltitudeUnit2 delegate but pairs it with its own
            // symbol read and the Feet name rather than FeetAboveSeaLevel.
            ShortDistance = new ItemIndex(ParameterKind.ShortDistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText59188Len12(), NameGetter = DelegateCache.Instance.ShortDistanceName1 }, new UnitConversion { Convert = UnitConversions.ToAltitudeUnit2, Symbol = StringTable.ReadText76650Len14(), NameGetter = DelegateCache.Instance.ShortDistanceName2 }, Array.Empty<UnitConversion>());
            Decibels = new ItemIndex(ParameterKind.Decibels, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText2(), NameGetter = DelegateCache.Instance.DecibelsName1 });
            DecibelHertz = new ItemIndex(ParameterKind.DecibelHertz, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText31288Len10(), NameGetter = DelegateCache.Instance.DecibelHertzName1 });
            // Pixels, like Months and CapacitancepF, reads its symbol from a named StringTable
            // method rather than a numbered one.
            Pixels = new ItemIndex(ParameterKind.Pixels, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadPixelsText(), NameGetter = DelegateCache.Instance.PixelsName1 });
            RevsPerSecondSquared = new ItemIndex(ParameterKind.RevsPerSecondSquared, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText71700Len12(), NameGetter = DelegateCache.Instance.RevsPerSecondSquaredName1 });
            // The enum member is SpeedPerRPM while the field is SpeedPerRpm. The second conversion
            // reuses ToSpeedUnit2 from Speed and is named MilesPerHourPerRpm.
            SpeedPerRpm = new ItemIndex(ParameterKind.SpeedPerRPM, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText99138Len16(), NameGetter = DelegateCache.Instance.SpeedPerRpmName1 }, new UnitConversion { Convert = UnitConversions.ToSpeedUnit2, Symbol = StringTable.ReadText98908Len14(), NameGetter = DelegateCache.Instance.SpeedPerRpmName2 }, Array.Empty<UnitConversion>());
            // InverseShortDistance has two conversions, Per100Meters then Per100Feet via its own
            // ToInverseShortDistanceUnit2.
            InverseShortDistance = new ItemIndex(ParameterKind.InverseShortDistance, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText23756Len18(), NameGetter = DelegateCache.Instance.InverseShortDistanceName1 }, new UnitConversion { Convert = UnitConversions.ToInverseShortDistanceUnit2, Symbol = StringTable.ReadText2986Len20(), NameGetter = DelegateCache.Instance.InverseShortDistanceName2 }, Array.Empty<UnitConversion>());
            // The field and enum member are EnergyEconomyDistancePerkWh while the getters are
            // EnergyEconomyName1 and EnergyEconomyName2; Lookup matches only on the field name.
            // The second conversion reuses ToDistanceUnit2 from Distance and is named
            // MilesPerKilowattHour.
            EnergyEconomyDistancePerkWh = new ItemIndex(ParameterKind.EnergyEconomyDistancePerkWh, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText98260Len12(), NameGetter = DelegateCache.Instance.EnergyEconomyName1 }, new UnitConversion { Convert = UnitConversions.ToDistanceUnit2, Symbol = StringTable.ReadText97850Len18(), NameGetter = DelegateCache.Instance.EnergyEconomyName2 }, Array.Empty<UnitConversion>());
            // The getter name MagneticFluxName1 omits the MicroWebers suffix that the field and
            // enum member carry; only the field name matters to Lookup.
            MagneticFluxMicroWebers = new ItemIndex(ParameterKind.MagneticFluxMicroWebers, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText97730Len6(), NameGetter = DelegateCache.Instance.MagneticFluxName1 });
            MassPerCp = new ItemIndex(ParameterKind.MassPerCp, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText6224Len10(), NameGetter = DelegateCache.Instance.MassPerCpName1 });
            MassPerStroke = new ItemIndex(ParameterKind.MassPerStroke, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText21468Len18(), NameGetter = DelegateCache.Instance.MassPerStrokeName1 });
            PositiveKineticEnergy = new ItemIndex(ParameterKind.PositiveKineticEnergy, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText96970Len12(), NameGetter = DelegateCache.Instance.PositiveKineticEnergyName1 });
            AngularAcceleration = new ItemIndex(ParameterKind.AngularAcceleration, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText69034Len12(), NameGetter = DelegateCache.Instance.AngularAccelerationName1 });
            SmallPressureRate = new ItemIndex(ParameterKind.SmallPressureRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText50138Len8(), NameGetter = DelegateCache.Instance.SmallPressureRateName1 });
            // The symbol comes from the named ReadMonthsText method; the entry has a single Months
            // unit.
            Months = new ItemIndex(ParameterKind.Months, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadMonthsText(), NameGetter = DelegateCache.Instance.MonthsName1 });
            // TemperatureRate has two conversions, CelsiusPerSecond then FahrenheitPerSecond via
            // ToTemperatureRateUnit2, separate from Temperature's ToTemperatureUnit2.
            TemperatureRate = new ItemIndex(ParameterKind.TemperatureRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText22564Len6(), NameGetter = DelegateCache.Instance.TemperatureRateName1 }, new UnitConversion { Convert = UnitConversions.ToTemperatureRateUnit2, Symbol = StringTable.ReadText96112Len6(), NameGetter = DelegateCache.Instance.TemperatureRateName2 }, Array.Empty<UnitConversion>());
            VoltsPerSecond = new ItemIndex(ParameterKind.VoltsPerSecond, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText95920Len6(), NameGetter = DelegateCache.Instance.VoltsPerSecondName1 });
            CapacitancepF = new ItemIndex(ParameterKind.CapacitancepF, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadPicofaradsText(), NameGetter = DelegateCache.Instance.CapacitancepFName1 });
            CapacitanceuF = new ItemIndex(ParameterKind.CapacitanceuF, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText95690Len4(), NameGetter = DelegateCache.Instance.CapacitanceuFName1 });
            // The enum member is RPMRate and the field RpmRate. They differ only in letter case,
            // which Lookup's IgnoreCase binding accepts.
            RpmRate = new ItemIndex(ParameterKind.RPMRate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText82438Len10(), NameGetter = DelegateCache.Instance.RpmRateName1 });
            // RpmPerSpeed has two conversions, RpmPerKilometerPerHour then RpmPerMilePerHour via
            // ToRpmPerSpeedUnit2.
            RpmPerSpeed = new ItemIndex(ParameterKind.RPMPerSpeed, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText67534Len16(), NameGetter = DelegateCache.Instance.RpmPerSpeedName1 }, new UnitConversion { Convert = UnitConversions.ToRpmPerSpeedUnit2, Symbol = StringTable.ReadText95390Len14(), NameGetter = DelegateCache.Instance.RpmPerSpeedName2 }, Array.Empty<UnitConversion>());
            Density = new ItemIndex(ParameterKind.Density, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText95146Len10(), NameGetter = DelegateCache.Instance.DensityName1 });
            // Last assignment. Co2Rate is found for ParameterKind.CO2Rate by the same
            // case-insensitive match, with GramsPerKilometer as its base and GramsPerMile second.
            Co2Rate = new ItemIndex(ParameterKind.CO2Rate, new UnitConversion { Convert = UnitConversions.Identity, Symbol = StringTable.ReadText94980Len8(), NameGetter = DelegateCache.Instance.Co2RateName1 }, new UnitConversion { Convert = UnitConversions.ToCo2RateUnit2, Symbol = StringTable.ReadText94892Len14(), NameGetter = DelegateCache.Instance.Co2RateName2 }, Array.Empty<UnitConversion>());
        }

        /// <summary>
        /// These fields are assigned only in the static constructor and are read by Lookup through
        /// reflection. Each field name, compared regardless of case, must equal its ParameterKind
        /// member name; otherwise Lookup returns null for that kind.
        /// </summary>
        public static readonly ItemIndex Speed;

        public static readonly ItemIndex Distance;

        public static readonly ItemIndex Acceleration;

        public static readonly ItemIndex Temperature;

        public static readonly ItemIndex Percentage;

        /// <summary>
        /// Found for ParameterKind.RPM because the reflection lookup ignores case, so "RPM" matches
        /// "Rpm".
        /// </summary>
        public static readonly ItemIndex Rpm;

        public static readonly ItemIndex Volts;

        public static readonly ItemIndex Ratio;

        public static readonly ItemIndex Milliamps;

        public static readonly ItemIndex Microamps;

        public static readonly ItemIndex MilliampsPerSecond;

        public static readonly ItemIndex Amps;

        public static readonly ItemIndex Pressure;

        public static readonly ItemIndex FluidPressure;

        public static readonly ItemIndex VaporPressure;

        public static readonly ItemIndex FluidVolume;

        public static readonly ItemIndex Minutes;

        public static readonly ItemIndex Seconds;

        public static readonly ItemIndex Quantity;

        public static readonly ItemIndex FuelEconomy;

        public static readonly ItemIndex FuelRate;

        public static readonly ItemIndex TimingAngle;

        public static readonly ItemIndex Airflow;

        public static readonly ItemIndex Boost;

        /// <summary>
        /// Holds the entry for ParameterKind.None. Lookup returns it like any other entry.
        /// </summary>
        public static readonly ItemIndex None;

        public static readonly ItemIndex RotationRate;

        public static readonly ItemIndex Angle;

        public static readonly ItemIndex Resistance;

        public static readonly ItemIndex SmallResistance;

        public static readonly ItemIndex ElectricCharge;

        public static readonly ItemIndex SmallSpeed;

        public static readonly ItemIndex Frequency;

        public static readonly ItemIndex Mass;

        public static readonly ItemIndex SmallMass;

        public static readonly ItemIndex Power;

        public static readonly ItemIndex Torque;

        public static readonly ItemIndex ElectricPower;

        public static readonly ItemIndex SmallVolume;

        public static readonly ItemIndex SmallDistance;

        public static readonly ItemIndex MicroDistance;

        public static readonly ItemIndex RevsPerDistance;

        public static readonly ItemIndex Force;

        public static readonly ItemIndex Illuminance;

        public static readonly ItemIndex PartsPerMillion;

        public static readonly ItemIndex Years;

        public static readonly ItemIndex Days;

        public static readonly ItemIndex Hours;

        public static readonly ItemIndex Milliseconds;

        public static readonly ItemIndex Microseconds;

        public static readonly ItemIndex Millivolts;

        public static readonly ItemIndex Altitude;

        public static readonly ItemIndex MagneticField;

        public static readonly ItemIndex MassPerRev;

        public static readonly ItemIndex VolumePerStroke;

        public static readonly ItemIndex LargePressure;

        public static readonly ItemIndex LargePressureRate;

        public static readonly ItemIndex FrequencykHz;

        public static readonly ItemIndex EnergykWh;

        public static readonly ItemIndex EnergykJ;

        public static readonly ItemIndex VolumetricFlowRate;

        public static readonly ItemIndex SmallFluidVolume;

        public static readonly ItemIndex NormalAirflow;

        public static readonly ItemIndex Irradiance;

        public static readonly ItemIndex AmpSeconds;

        public static readonly ItemIndex ShortDistance;

        public static readonly ItemIndex Decibels;

        public static readonly ItemIndex DecibelHertz;

        public static readonly ItemIndex Pixels;

        public static readonly ItemIndex RevsPerSecondSquared;

        /// <summary>
        /// Matched to ParameterKind.SpeedPerRPM only because case is ignored; renaming either side
        /// so the letters differ would drop the kind from Lookup.
        /// </summary>
        public static readonly ItemIndex SpeedPerRpm;

        public static readonly ItemIndex InverseShortDistance;

        public static readonly ItemIndex EnergyEconomyDistancePerkWh;

        public static readonly ItemIndex MagneticFluxMicroWebers;

        public static readonly ItemIndex MassPerCp;

        public static readonly ItemIndex MassPerStroke;

        public static readonly ItemIndex PositiveKineticEnergy;

        public static readonly ItemIndex AngularAcceleration;

        public static readonly ItemIndex SmallPressureRate;

        public static readonly ItemIndex Months;

        public static readonly ItemIndex TemperatureRate;

        public static readonly ItemIndex VoltsPerSecond;

        public static readonly ItemIndex CapacitancepF;

        public static readonly ItemIndex CapacitanceuF;

        public static readonly ItemIndex RpmRate;

        /// <summary>
        /// Matched to ParameterKind.RPMPerSpeed by the case-insensitive field lookup.
        /// </summary>
        public static readonly ItemIndex RpmPerSpeed;

        public static readonly ItemIndex Density;

        /// <summary>
        /// Matched to ParameterKind.CO2Rate by the case-insensitive field lookup.
        /// </summary>
        public static readonly ItemIndex Co2Rate;

        /// <summary>
        /// Null until the first Lookup call builds it, then reused by every later call. No lock
        /// guards it, so concurrent first calls may each build a dictionary; each is built from the
        /// same fields and holds the same entries, and the last write is the one kept.
        /// </summary>
        private static Dictionary<ParameterKind, ItemIndex> indexesByKind;

        /// <summary>
        /// The catalog's index for <paramref name="kind"/>; null for a kind the catalog does not list.
        /// </summary>
        public static ItemIndex Lookup(ParameterKind kind)
        {
            // Built only once. Every enum value except Other is paired with the field of the same
            // name. A pair is dropped if its field is missing, is not an ItemIndex, or holds an
            // index whose Kind differs; the rest are keyed by kind. For example, RPM finds field
            // Rpm and is kept. Two enum names with one numeric value would give a repeated key,
            // which ToDictionary rejects with an exception. The ??= also caches each delegate in
            // DelegateCache's static fields.
            Dictionary<ParameterKind, ItemIndex> indexes = indexesByKind ??= Enum.GetValues<ParameterKind>()
                .Where(DelegateCache.HasQuantity ??= DelegateCache.Instance.IsCataloged)
                .Select(DelegateCache.PairSelector ??= DelegateCache.Instance.PairWithIndex)
                .Where(DelegateCache.PairFilter ??= DelegateCache.Instance.HasIndex)
                .ToDictionary(pair => pair.First, DelegateCache.PairToDefinition ??= DelegateCache.Instance.IndexOf);
            // TryGetValue is used instead of the indexer, so a kind without an entry gives null
            // instead of KeyNotFoundException. This covers Other and a value cast from an
            // undefined number.
            return indexes.TryGetValue(kind, out ItemIndex index) ? index : null;
        }

        [Serializable]
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// The single instance whose methods act as the name getters in UnitCatalog's static
            /// constructor and as Lookup's LINQ steps. As a static readonly field, it is set before
            /// that constructor first reads it.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<string> SymbolGetter;

            public static Func<string> NameGetter;

            /// <summary>
            /// Lookup's first filter; it is assigned by ??= during the first dictionary build and
            /// reused if the build runs again.
            /// </summary>
            public static Func<ParameterKind, bool> HasQuantity;

            /// <summary>
            /// Turns a kind into a (kind, index) Dual whose index half may be null.
            /// </summary>
            public static Func<ParameterKind, Dual<ParameterKind, ItemIndex>> PairSelector;

            /// <summary>
            /// Keeps only pairs whose index is present and whose Kind agrees with the kind it was
            /// fetched for.
            /// </summary>
            public static Func<Dual<ParameterKind, ItemIndex>, bool> PairFilter;

            /// <summary>
            /// Gives the dictionary value for each kept pair; the key comes from pair.First in
            /// Lookup.
            /// </summary>
            public static Func<Dual<ParameterKind, ItemIndex>, ItemIndex> PairToDefinition;

            // Lookup: every kind but Other has its field, named after the kind.
            internal bool IsCataloged(ParameterKind kind) => kind != ParameterKind.Other;

            /// <summary>
            /// Gets a public static field of UnitCatalog named kind.ToString(), ignoring case. A
            /// missing field yields null through ?., and a field of another type yields null
            /// through as, so neither throws. For an undefined enum value, ToString gives digits,
            /// which match no field. The static constructor has already run, so each field holds
            /// its entry.
            /// </summary>
            internal Dual<ParameterKind, ItemIndex> PairWithIndex(ParameterKind kind) => new Dual<ParameterKind, ItemIndex>(kind, typeof(UnitCatalog).GetField(kind.ToString(), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null) as ItemIndex);

            /// <summary>
            /// The Kind check drops a field whose name matches one kind but holds another kind's
            /// entry. The kind it was fetched for then gets no entry and Lookup returns null for
            /// it.
            /// </summary>
            internal bool HasIndex(Dual<ParameterKind, ItemIndex> pair) => pair.Second != null && pair.Second.Kind == pair.First;

            /// <summary>
            /// Returns the index half only; HasIndex has already removed pairs where it is null.
            /// </summary>
            internal ItemIndex IndexOf(Dual<ParameterKind, ItemIndex> pair) => pair.Second;

            // The unit names.
            internal string SpeedName1() => UnitNames.KilometersPerHour;
            /// <summary>
            /// Each getter reads a property of the resource class when invoked, so names are
            /// fetched each time a conversion's NameGetter runs, not when the catalog is built.
            /// Symbols, by contrast, are read once in the static constructor.
            /// </summary>
            internal string SpeedName2() => UnitNames.MilesPerHour;
            internal string DistanceName1() => UnitNames.Kilometers;
            internal string DistanceName2() => UnitNames.Miles;
            internal string DistanceName3() => UnitNames.Feet;
            internal string AccelerationName1() => UnitNames.MetersPerSecondSquared;
            internal string AccelerationName2() => UnitNames.FeetPerSecondSquared;
            internal string AccelerationName3() => UnitNames.StandardGravity;
            internal string TemperatureName1() => UnitNames.Celsius;
            internal string TemperatureName2() => UnitNames.Fahrenheit;
            internal string PercentageName1() => UnitNames.Percent;
            internal string RpmName1() => UnitNames.RevolutionsPerMinute;
            internal string VoltsName1() => UnitNames.Volts;
            internal string RatioName1() => UnitNames.Ratio;
            internal string MicroampsName1() => UnitNames.Microamps;
            internal string MilliampsName1() => UnitNames.Milliamps;
            internal string AmpsName1() => UnitNames.Amps;
            internal string MilliampsPerSecondName1() => UnitNames.MilliampsPerSecond;
            internal string PressureName1() => UnitNames.Kilopascals;
            internal string PressureName2() => UnitNames.InchesOfMercury;
            internal string PressureName3() => UnitNames.PoundsPerSquareInch;
            /// <summary>
            /// Pressure, FluidPressure and Boost bases, and VaporPressure's third conversion, each
            /// use their own getter for the same Kilopascals text. Changing one leaves the others
            /// as they are.
            /// </summary>
            internal string FluidPressureName1() => UnitNames.Kilopascals;
            internal string FluidPressureName2() => UnitNames.PoundsPerSquareInch;
            internal string VaporPressureName1() => UnitNames.Pascals;
            internal string VaporPressureName2() => UnitNames.InchesOfWater;
            internal string VaporPressureName3() => UnitNames.Kilopascals;
            internal string FluidVolumeName1() => UnitNames.Liters;
            internal string FluidVolumeName2() => UnitNames.GallonsUS;
            internal string FluidVolumeName3() => UnitNames.GallonsUK;
            /// <summary>
            /// Used as AlternateNameGetter, not NameGetter, on FluidVolume's third conversion,
            /// beside GallonsUK.
            /// </summary>
            internal string FluidVolumeAltName3() => UnitNames.ImperialGallons;
            internal string SecondsName1() => UnitNames.Seconds;
            internal string MinutesName1() => UnitNames.Minutes;
            internal string QuantityName1() => UnitNames.Quantity;
            internal string FuelEconomyName1() => UnitNames.LitersPer100Kilometers;
            internal string FuelEconomyName2() => UnitNames.MilesPerGallonUS;
            /// <summary>
            /// Alternate name for FuelEconomy's second conversion; FuelEconomyAltName3 does the
            /// same for the third, and the fourth conversion has none.
            /// </summary>
            internal string FuelEconomyAltName2() => UnitNames.MilesPerUSGallon;
            internal string FuelEconomyName3() => UnitNames.MilesPerGallonUK;
            internal string FuelEconomyAltName3() => UnitNames.MilesPerImperialGallon;
            internal string FuelEconomyName4() => UnitNames.KilometersPerLiter;
            internal string FuelRateName1() => UnitNames.LitersPerHour;
            internal string FuelRateName2() => UnitNames.GallonsPerHourUS;
            internal string FuelRateName3() => UnitNames.GallonsPerHourUK;
            /// <summary>
            /// Alternate name for FuelRate's third conversion, beside the GallonsPerHourUK main
            /// name.
            /// </summary>
            internal string FuelRateAltName3() => UnitNames.ImperialGallonsPerHour;
            internal string TimingAngleName1() => UnitNames.Degrees;
            internal string AirflowName1() => UnitNames.GramsPerSecond;
            internal string AirflowName2() => UnitNames.PoundsPerMinute;
            /// <summary>
            /// Same Kilopascals text as Pressure's base; BoostName2 likewise matches the
            /// PoundsPerSquareInch name of the shared ToPressureUnit3 conversion.
            /// </summary>
            internal string BoostName1() => UnitNames.Kilopascals;
            internal string BoostName2() => UnitNames.PoundsPerSquareInch;
            internal string BoostName3() => UnitNames.Bar;
            /// <summary>
            /// Name for the None entry, so that kind still has a displayable unit name.
            /// </summary>
            internal string NoneName1() => UnitNames.NoUnit;
            internal string RotationRateName1() => UnitNames.DegreesPerSecond;
            /// <summary>
            /// Returns the same Degrees name as TimingAngleName1.
            /// </summary>
            internal string AngleName1() => UnitNames.Degrees;
            internal string ResistanceName1() => UnitNames.Ohms;
            internal string SmallResistanceName1() => UnitNames.Milliohms;
            internal string ElectricChargeName1() => UnitNames.MilliampHours;
            internal string SmallSpeedName1() => UnitNames.MillimetersPerSecond;
            internal string FrequencyName1() => UnitNames.Hertz;
            internal string MassName1() => UnitNames.Kilograms;
            internal string MassName2() => UnitNames.Pounds;
            internal string SmallMassName1() => UnitNames.Milligrams;
            internal string ElectricPowerName1() => UnitNames.Watts;
            internal string ElectricPowerName2() => UnitNames.Kilowatts;
            internal string PowerName1() => UnitNames.MetricHorsepower;
            internal string PowerName2() => UnitNames.ImperialHorsepower;
            /// <summary>
            /// Same Kilowatts text as ElectricPowerName2, although the two conversions use
            /// different delegates.
            /// </summary>
            internal string PowerName3() => UnitNames.Kilowatts;
            internal string TorqueName1() => UnitNames.NewtonMeters;
            internal string TorqueName2() => UnitNames.PoundFeet;
            internal string TorqueName3() => UnitNames.KilogramMeters;
            internal string SmallVolumeName1() => UnitNames.CubicMillimeters;
            internal string SmallDistanceName1() => UnitNames.Millimeters;
            internal string MicroDistanceName1() => UnitNames.Micrometers;
            internal string RevsPerDistanceName1() => UnitNames.RevolutionsPerKilometer;
            internal string RevsPerDistanceName2() => UnitNames.RevolutionsPerMile;
            internal string ForceName1() => UnitNames.Newtons;
            internal string IlluminanceName1() => UnitNames.Lux;
            internal string PartsPerMillionName1() => UnitNames.PartsPerMillion;
            internal string YearsName1() => UnitNames.Years;
            internal string DaysName1() => UnitNames.Days;
            internal string HoursName1() => UnitNames.Hours;
            internal string MillisecondsName1() => UnitNames.Milliseconds;
            internal string MicrosecondsName1() => UnitNames.Microseconds;
            internal string MillivoltsName1() => UnitNames.Millivolts;
            internal string AltitudeName1() => UnitNames.MetersAboveSeaLevel;
            /// <summary>
            /// Altitude's second name. ShortDistanceName2 labels the same ToAltitudeUnit2 delegate
            /// as plain Feet.
            /// </summary>
            internal string AltitudeName2() => UnitNames.FeetAboveSeaLevel;
            internal string MagneticFieldName1() => UnitNames.Microteslas;
            internal string MassPerRevName1() => UnitNames.GramsPerRevolution;
            internal string VolumePerStrokeName1() => UnitNames.CubicMillimetersPerStroke;
            internal string LargePressureName1() => UnitNames.Megapascals;
            internal string LargePressureRateName1() => UnitNames.MegapascalsPerSecond;
            internal string FrequencykHzName1() => UnitNames.Kilohertz;
            internal string EnergykWhName1() => UnitNames.KilowattHours;
            internal string EnergykJName1() => UnitNames.Kilojoules;
            internal string VolumetricFlowRateName1() => UnitNames.LitersPerSecond;
            internal string SmallFluidVolumeName1() => UnitNames.Milliliters;
            internal string NormalAirflowName1() => UnitNames.NormalLitersPerMinute;
            internal string IrradianceName1() => UnitNames.WattsPerSquareMeter;
            internal string AmpSecondsName1() => UnitNames.AmpSeconds;
            internal string ShortDistanceName1() => UnitNames.Meters;
            /// <summary>
            /// Feet, the same text as DistanceName3, though here it labels ToAltitudeUnit2 and
            /// there ToDistanceUnit3.
            /// </summary>
            internal string ShortDistanceName2() => UnitNames.Feet;
            internal string DecibelsName1() => UnitNames.Decibels;
            internal string DecibelHertzName1() => UnitNames.DecibelHertz;
            internal string PixelsName1() => UnitNames.Pixels;
            internal string RevsPerSecondSquaredName1() => UnitNames.RevolutionsPerSecondSquared;
            /// <summary>
            /// Names SpeedPerRpm's base; SpeedPerRpmName2 names the conversion borrowed from Speed.
            /// </summary>
            internal string SpeedPerRpmName1() => UnitNames.KilometersPerHourPerRpm;
            internal string SpeedPerRpmName2() => UnitNames.MilesPerHourPerRpm;
            internal string InverseShortDistanceName1() => UnitNames.Per100Meters;
            internal string InverseShortDistanceName2() => UnitNames.Per100Feet;
            /// <summary>
            /// The getter drops the DistancePerkWh suffix of its field; Lookup depends only on
            /// field names, never on getter names.
            /// </summary>
            internal string EnergyEconomyName1() => UnitNames.KilometersPerKilowattHour;
            internal string EnergyEconomyName2() => UnitNames.MilesPerKilowattHour;
            internal string MagneticFluxName1() => UnitNames.Microwebers;
            internal string MassPerCpName1() => UnitNames.MilligramsPerCombustionProcess;
            internal string MassPerStrokeName1() => UnitNames.MilligramsPerStroke;
            internal string PositiveKineticEnergyName1() => UnitNames.KilometersPerHourSquared;
            internal string AngularAccelerationName1() => UnitNames.DegreesPerSecondSquared;
            internal string SmallPressureRateName1() => UnitNames.PascalsPerSecond;
            internal string MonthsName1() => UnitNames.Months;
            internal string TemperatureRateName1() => UnitNames.CelsiusPerSecond;
            internal string TemperatureRateName2() => UnitNames.FahrenheitPerSecond;
            internal string VoltsPerSecondName1() => UnitNames.VoltsPerSecond;
            internal string CapacitancepFName1() => UnitNames.Picofarads;
            internal string CapacitanceuFName1() => UnitNames.Microfarads;
            /// <summary>
            /// Names the single RpmRate unit, found for ParameterKind.RPMRate.
            /// </summary>
            internal string RpmRateName1() => UnitNames.RpmPerSecond;
            internal string RpmPerSpeedName1() => UnitNames.RpmPerKilometerPerHour;
            internal string RpmPerSpeedName2() => UnitNames.RpmPerMilePerHour;
            internal string DensityName1() => UnitNames.KilogramsPerCubicMeter;
            internal string Co2RateName1() => UnitNames.GramsPerKilometer;
            /// <summary>
            /// Last getter. A new entry needs a getter here, a field named after its enum member
            /// (case aside), and an assignment in the static constructor before Lookup can find it.
            /// </summary>
            internal string Co2RateName2() => UnitNames.GramsPerMile;
        }
    }
}
