using System.Collections.Generic;
using ApplicationModel;

namespace Sensors
{
    /// <summary>
    /// Works out from a VIN (ISO 3779) its model year (10th character; the 7th, a letter from 2010 on, tells which
    /// 30-year cycle) and its make (the world manufacturer identifier, first three characters), and offers the
    /// catalogue's builds of that make and year
    /// </summary>
    internal static class VinDecoder
    {
        private const string YearCodes = "ABCDEFGHJKLMNPRSTVWXY123456789";
        private const int FirstCycleYear = 1980;
        private const int SecondCycleYear = 2010;

        /// <summary>
        /// The builds the VIN may stand for; none when the VIN is not valid or its make or year is not in the catalogue
        /// </summary>
        internal static List<VinBuild> Decode(string vin, VehicleDatabase database)
        {
            if (!VinValidator.IsValid(vin))
            {
                return new List<VinBuild>();
            }
            VehicleCatalog catalog = database.GetCatalog();
            string make = catalog.GetMakeByWmi(vin.Substring(0, 3));
            int year = GetModelYear(vin);
            if (make == null || year == 0)
            {
                return new List<VinBuild>();
            }
            return catalog.GetBuilds(year, make);
        }

        /// <summary>
        /// The model year of a valid VIN, 0 when its 10th character is no year code
        /// </summary>
        private static int GetModelYear(string vin)
        {
            int index = YearCodes.IndexOf(vin[9]);
            if (index < 0)
            {
                return 0;
            }
            return (char.IsLetter(vin[6]) ? SecondCycleYear : FirstCycleYear) + index;
        }
    }
}
