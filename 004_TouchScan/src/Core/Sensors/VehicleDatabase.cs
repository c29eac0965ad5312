using System.IO;
using VehicleData;

namespace Sensors
{
    /// <summary>
    /// The vehicle data the application ships and downloads: the catalogue of years, makes, models and options (an asset
    /// of the application) and the enhanced diagnostics of the add-ons unpacked under the folder it is configured with
    /// </summary>
    internal class VehicleDatabase
    {
        internal const string CatalogAssetName = "VehicleCatalog.csv";

        private static readonly VehicleDatabase instance = new VehicleDatabase();

        private readonly object syncRoot = new object();
        private string folder;
        private VehicleCatalog catalog;
        private VehicleMakeDatabase makeDatabase;
        private int makeDatabaseUsers;

        private VehicleDatabase()
        {
        }

        internal static VehicleDatabase GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Sets the folder the add-on content is looked for under
        /// </summary>
        internal void Configure(string dataFolder)
        {
            lock (syncRoot)
            {
                folder = dataFolder;
                makeDatabase = null;
            }
        }

        /// <summary>
        /// The catalogue, read from the application's asset the first time
        /// </summary>
        internal VehicleCatalog GetCatalog()
        {
            lock (syncRoot)
            {
                if (catalog == null)
                {
                    using (Stream stream = Android.App.Application.Context.Assets.Open(CatalogAssetName))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        catalog = VehicleCatalog.Read(reader);
                    }
                }
                return catalog;
            }
        }

        /// <summary>
        /// The enhanced diagnostics of the installed add-ons, read when nobody holds them; give it back with
        /// <see cref="ReleaseVehicleMakeDatabase"/>
        /// </summary>
        internal VehicleMakeDatabase OpenVehicleMakeDatabase()
        {
            lock (syncRoot)
            {
                if (makeDatabase == null)
                {
                    makeDatabase = new VehicleMakeDatabase(folder);
                }
                makeDatabaseUsers++;
                return makeDatabase;
            }
        }

        /// <summary>
        /// Gives back a database <see cref="OpenVehicleMakeDatabase"/> gave; once nobody holds it, it is read again at the
        /// next opening (add-ons may have been installed meanwhile)
        /// </summary>
        internal void ReleaseVehicleMakeDatabase(VehicleMakeDatabase database)
        {
            lock (syncRoot)
            {
                if (database == null || database != makeDatabase)
                {
                    return;
                }
                makeDatabaseUsers--;
                if (makeDatabaseUsers <= 0)
                {
                    makeDatabaseUsers = 0;
                    makeDatabase = null;
                }
            }
        }
    }
}
