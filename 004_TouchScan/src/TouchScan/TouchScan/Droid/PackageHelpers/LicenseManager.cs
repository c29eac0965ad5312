using App.Localization;

namespace App.Helpers
{
    internal static partial class AppCore
    {
        internal class SettingsReader : ConfigurationModel.__nf299791cddd3d6664f667084
        {
            public bool HasStyle
            {
                get
                {
                    return AppCore.Preferences.cZc.cZa;
                }
            }

            public ConfigurationModel.__n67586e98fad27da0b9968bc0 Direction
            {
                get
                {
                    return AppCore.Preferences.cZc.cZA;
                }
            }

            public ConfigurationModel.__ndc0e9c3658a1a3ed1ec94274 Source
            {
                get
                {
                    return AppCore.Preferences.cZc.cZb;
                }
            }

            public int Precision
            {
                get
                {
                    return (int)AppCore.Preferences.cZc.cZB;
                }
            }

            public string DataFolder
            {
                get
                {
                    return GetDataFolder(AppCore.ConnectionService.__nc940466943a84804ab05fc0e());
                }
            }

            public bool IsEnabled
            {
                get
                {
                    return AppCore.ConnectionService.cZA;
                }
            }

            public Sensors.Vehicle StorageLocation
            {
                get
                {
                    return AppCore.ConnectionService.__nc940466943a84804ab05fc0e();
                }
            }

            internal static string GetDataFolder(Sensors.Vehicle vehicle)
            {
                if (string.IsNullOrEmpty(AppCore.ConnectionService.Bbq(vehicle)))
                {
                    return null;
                }

                return System.IO.Path.Combine(AppCore.ConnectionService.Bbq(vehicle), StringTable.ReadTextBlock074());
            }
        }

        internal class CompositeValidator : Networking.__n68aa2e2ee5dff96e3355e6c7
        {
            private readonly Networking.__n68aa2e2ee5dff96e3355e6c7[] validators;

            public CompositeValidator(params Networking.__n68aa2e2ee5dff96e3355e6c7[] verifiers)
            {
                this.validators = verifiers;
            }

            public Networking.__n25dfd29c09617dcc9852281c Validate(string value)
            {
                foreach (Networking.__n68aa2e2ee5dff96e3355e6c7 validator in this.validators)
                {
                    Networking.__n25dfd29c09617dcc9852281c result = validator.Validate(value);
                    if (result.__nf330bf34fa48b1517ec3c0ab())
                    {
                        return result;
                    }
                }

                Networking.__n25dfd29c09617dcc9852281c returnValue = new Networking.__n25dfd29c09617dcc9852281c();
                returnValue.__n390241a6bf4b1d748a624ef1(false);
                return returnValue;
            }
        }
    }
}
