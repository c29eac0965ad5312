/*
 * SettingsReader answers logging-settings queries by reading preferences and the connection
 * service anew on every property access, so later changes show up without rebuilding it.
 * CompositeValidator asks a list of ownership providers in order and returns the first result that
 * reports ownership. When none does, it returns a fresh result marked not owned.
 */
using App.Localization;

namespace App.Helpers
{
    internal static partial class AppCore
    {
        /// <summary>
        /// Holds no state of its own; every property reads a current value when it is accessed.
        /// </summary>
        internal class SettingsReader : ConfigurationModel.ILoggingSettings
        {
            public bool HasStyle
            {
                get
                {
                    return AppCore.Preferences.AdvancedPreferences.IsActive;
                }
            }

            public ConfigurationModel.LogGpsRecordSaveControl Direction
            {
                get
                {
                    return AppCore.Preferences.AdvancedPreferences.GaugeLayout;
                }
            }

            public ConfigurationModel.LoggingStartStopControlMode Source
            {
                get
                {
                    return AppCore.Preferences.AdvancedPreferences.DisplayMode;
                }
            }

            public int Precision
            {
                get
                {
                    return (int)AppCore.Preferences.AdvancedPreferences.Brightness;
                }
            }

            /// <summary>
            /// Derived from whichever vehicle is active at the moment of the call.
            /// </summary>
            public string DataFolder
            {
                get
                {
                    return GetDataFolder(AppCore.ConnectionService.GetActiveVehicle());
                }
            }

            public bool IsEnabled
            {
                get
                {
                    return AppCore.ConnectionService.HasCacheDirectory;
                }
            }

            public Sensors.Vehicle StorageLocation
            {
                get
                {
                    return AppCore.ConnectionService.GetActiveVehicle();
                }
            }

            /// <summary>
            /// Returns null when the vehicle's directory is null or empty; otherwise joins that
            /// directory with a subfolder name from the string table. The directory is looked up
            /// twice, once for the check and once for the join.
            /// </summary>
            internal static string GetDataFolder(Sensors.Vehicle vehicle)
            {
                if (string.IsNullOrEmpty(AppCore.ConnectionService.GetVehicleDirectory(vehicle)))
                {
                    return null;
                }

                return System.IO.Path.Combine(AppCore.ConnectionService.GetVehicleDirectory(vehicle), StringTable.ReadTextBlock074());
            }
        }

        internal class CompositeValidator : Networking.IOwnershipProvider
        {
            private readonly Networking.IOwnershipProvider[] validators;

            /// <summary>
            /// The providers are consulted in the order they are passed.
            /// </summary>
            public CompositeValidator(params Networking.IOwnershipProvider[] verifiers)
            {
                this.validators = verifiers;
            }

            /// <summary>
            /// An empty provider list yields not owned. The first owning result is returned
            /// unchanged, and later providers are not asked.
            /// </summary>
            public Networking.OwnershipResult GetOwnership(string value)
            {
                foreach (Networking.IOwnershipProvider validator in this.validators)
                {
                    Networking.OwnershipResult result = validator.GetOwnership(value);
                    if (result.IsOwned())
                    {
                        return result;
                    }
                }

                Networking.OwnershipResult returnValue = new Networking.OwnershipResult();
                returnValue.SetIsOwned(false);
                return returnValue;
            }
        }
    }
}
