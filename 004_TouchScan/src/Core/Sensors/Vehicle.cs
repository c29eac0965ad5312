using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AddOnDownloads;
using App.Devices;
using ApplicationModel;
using Calculations;
using EngineSettings;

namespace Sensors
{
    /// <summary>
    /// A vehicle of the vehicle database: who it is (VIN, name, build), the engine and fuel settings the calculations
    /// use, the enhanced network chosen for it, the PIDs it supports and its trip meters
    /// </summary>
    internal class Vehicle
    {
        private const int MassAirFlowPid = 0x10;
        private const int ManifoldPressurePid = 0x0B;
        private const int EngineFuelRatePid = 0x5E;

        private readonly string id;
        private readonly VehicleProfile build = new VehicleProfile();
        private readonly FuelProperties fuel = new FuelProperties(2.0, 0.85, 60.0, new FuelSettings());
        private readonly List<IList<int>> supportedPids = new List<IList<int>>();
        private readonly TripData.TripMeterManager tripMeters = new TripData.TripMeterManager();
        private string name;
        private string vin;
        private EngineType engineType;
        private AspirationType aspiration;
        private string transmissionType;
        private int numberOfGears;
        private string driveType;
        private double fuelCost;
        private double speedScaleFactor = 1.0;
        private double fuelEconomyScaleFactor = 1.0;
        private DeviceStatus obdProtocol = DeviceStatus.Automatic;
        private DeviceStatus? enhancedProtocol;
        private string enhancedNetwork;

        /// <summary>
        /// A new vehicle, with a new identifier
        /// </summary>
        internal Vehicle() : this(Guid.NewGuid().ToString("N"))
        {
        }

        /// <summary>
        /// The vehicle of the database with the identifier given
        /// </summary>
        internal Vehicle(string id)
        {
            this.id = id;
        }

        internal string GetId()
        {
            return id;
        }

        /// <summary>
        /// The name of the folder that keeps the files of the vehicle with the identifier given
        /// </summary>
        internal static string GetDirectoryName(string vehicleId)
        {
            return new string(vehicleId.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
        }

        internal string GetDirectoryName()
        {
            return GetDirectoryName(id);
        }

        internal bool IsSameVehicle(Vehicle other)
        {
            return other != null && string.Equals(id, other.id, StringComparison.Ordinal);
        }

        /// <summary>
        /// The name the user gave, else the year, make and model, else the VIN
        /// </summary>
        internal string GetDisplayName()
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                return name;
            }
            string buildName = string.Join(" ", new[] { GetYear(), GetMake(), GetModel() }.Where(part => !string.IsNullOrWhiteSpace(part)));
            return buildName.Length > 0 ? buildName : vin ?? string.Empty;
        }

        internal string GetName()
        {
            return name;
        }

        internal void SetName(string value)
        {
            name = value;
        }

        internal string GetVin()
        {
            return vin;
        }

        internal void SetVin(string value)
        {
            vin = value;
        }

        internal bool HasVin()
        {
            return !string.IsNullOrWhiteSpace(vin);
        }

        internal VehicleProfile GetBuildInfo()
        {
            return build;
        }

        /// <summary>
        /// True when the year, make and model of the vehicle are known
        /// </summary>
        internal bool HasBuildInfo()
        {
            return !string.IsNullOrWhiteSpace(GetYear()) && !string.IsNullOrWhiteSpace(GetMake()) && !string.IsNullOrWhiteSpace(GetModel());
        }

        /// <summary>
        /// The model year as entered
        /// </summary>
        internal string GetYear()
        {
            return build.GetYear();
        }

        internal void SetYear(string value)
        {
            build.SetYear(value);
        }

        /// <summary>
        /// The model year as a number, 0 when it is not known
        /// </summary>
        internal int GetYearValue()
        {
            int year;
            return int.TryParse(GetYear(), NumberStyles.Integer, CultureInfo.InvariantCulture, out year) ? year : 0;
        }

        internal string GetMake()
        {
            return build.GetMake();
        }

        internal void SetMake(string value)
        {
            build.SetMake(value);
        }

        internal string GetModel()
        {
            return build.GetModel();
        }

        internal void SetModel(string value)
        {
            build.SetModel(value);
        }

        internal string GetOption()
        {
            return build.GetOption();
        }

        internal void SetOption(string value)
        {
            build.SetOption(value);
        }

        /// <summary>
        /// The engine of the build: its option, as the vehicle catalogue names it ("2.4L L4")
        /// </summary>
        internal string GetEngine()
        {
            return GetOption();
        }

        internal void SetEngine(string value)
        {
            SetOption(value);
        }

        internal EngineType GetEngineType()
        {
            return engineType;
        }

        internal void SetEngineType(EngineType value)
        {
            engineType = value;
        }

        internal FuelType GetFuelType()
        {
            return fuel.Settings.Fuel;
        }

        internal void SetFuelType(FuelType value)
        {
            fuel.Settings.Fuel = value;
        }

        internal AspirationType GetAspiration()
        {
            return aspiration;
        }

        internal void SetAspiration(AspirationType value)
        {
            aspiration = value;
        }

        internal string GetTransmissionType()
        {
            return transmissionType;
        }

        internal void SetTransmissionType(string value)
        {
            transmissionType = value;
        }

        internal int GetNumberOfGears()
        {
            return numberOfGears;
        }

        internal void SetNumberOfGears(int value)
        {
            numberOfGears = value;
        }

        internal string GetDriveType()
        {
            return driveType;
        }

        internal void SetDriveType(string value)
        {
            driveType = value;
        }

        internal double GetDisplacementLiters()
        {
            return fuel.Displacement;
        }

        internal void SetDisplacementLiters(double value)
        {
            fuel.Displacement = value;
        }

        /// <summary>
        /// Volumetric efficiency, 0 to 1
        /// </summary>
        internal double GetVolumetricEfficiency()
        {
            return fuel.Efficiency;
        }

        internal void SetVolumetricEfficiency(double value)
        {
            fuel.Efficiency = value;
        }

        /// <summary>
        /// Brake specific fuel consumption, pounds per horsepower-hour
        /// </summary>
        internal double GetBrakeSpecificFuelConsumption()
        {
            return fuel.Settings.SpecificConsumption;
        }

        internal void SetBrakeSpecificFuelConsumption(double value)
        {
            fuel.Settings.SpecificConsumption = value;
        }

        /// <summary>
        /// Price of one unit of fuel, in the currency of the settings
        /// </summary>
        internal double GetFuelCost()
        {
            return fuelCost;
        }

        internal void SetFuelCost(double value)
        {
            fuelCost = value;
        }

        internal double GetFuelTankCapacity()
        {
            return fuel.TankCapacity;
        }

        internal void SetFuelTankCapacity(double value)
        {
            fuel.TankCapacity = value;
        }

        /// <summary>
        /// Factor the vehicle speed is multiplied by (tyres of another size than the original ones)
        /// </summary>
        internal double GetSpeedScaleFactor()
        {
            return speedScaleFactor;
        }

        internal void SetSpeedScaleFactor(double value)
        {
            if (value > 0)
            {
                speedScaleFactor = value;
            }
        }

        internal double GetFuelEconomyScaleFactor()
        {
            return fuelEconomyScaleFactor;
        }

        internal void SetFuelEconomyScaleFactor(double value)
        {
            if (value > 0)
            {
                fuelEconomyScaleFactor = value;
            }
        }

        /// <summary>
        /// The protocol the vehicle last connected with, Automatic when none is known
        /// </summary>
        internal DeviceStatus GetObdProtocol()
        {
            return obdProtocol;
        }

        internal void SetObdProtocol(DeviceStatus value)
        {
            obdProtocol = value;
        }

        /// <summary>
        /// The protocol of the enhanced network chosen for the vehicle: null when none is chosen, Automatic for generic OBD-II
        /// </summary>
        internal DeviceStatus? GetEnhancedProtocol()
        {
            return enhancedProtocol;
        }

        internal void SetEnhancedProtocol(DeviceStatus? value)
        {
            enhancedProtocol = value;
        }

        /// <summary>
        /// The name of the enhanced network chosen for the vehicle, or null
        /// </summary>
        internal string GetEnhancedNetwork()
        {
            return enhancedNetwork;
        }

        internal void SetEnhancedNetwork(string value)
        {
            enhancedNetwork = value;
        }

        /// <summary>
        /// The mode 01 PIDs each module of the vehicle supports, in module order, as the last connection found them
        /// </summary>
        internal IList<IList<int>> GetSupportedPids()
        {
            return supportedPids.AsReadOnly();
        }

        internal void SetSupportedPids(IEnumerable<IEnumerable<int>> pidsByModule)
        {
            supportedPids.Clear();
            supportedPids.AddRange(pidsByModule.Select(pids => (IList<int>)pids.Distinct().OrderBy(pid => pid).ToList().AsReadOnly()));
        }

        /// <summary>
        /// How the fuel used can be worked out from the PIDs the vehicle supports: from its fuel rate, from its air flow,
        /// or from its manifold pressure and engine size (speed density)
        /// </summary>
        internal FuelCalculationMethod GetFuelCalculationMethod()
        {
            if (IsSupported(EngineFuelRatePid))
            {
                return FuelCalculationMethod.FuelRate;
            }
            if (IsSupported(MassAirFlowPid))
            {
                return FuelCalculationMethod.MassAirFlow;
            }
            if (IsSupported(ManifoldPressurePid))
            {
                return FuelCalculationMethod.SpeedDensity;
            }
            return FuelCalculationMethod.Unknown;
        }

        private bool IsSupported(int pid)
        {
            return supportedPids.Any(pids => pids.Contains(pid));
        }

        /// <summary>
        /// The add-on product that covers the year and make of the vehicle, or null
        /// </summary>
        internal string GetProductCode()
        {
            if (string.IsNullOrWhiteSpace(GetMake()))
            {
                return null;
            }
            ModelYearRange product = ProductCatalog.FindModelByYearAndMake(GetYearValue(), GetMake());
            return product == null ? null : product.Name;
        }

        internal TripData.TripMeterManager GetTripMeterManager()
        {
            return tripMeters;
        }
    }
}
