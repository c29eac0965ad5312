namespace ConfigurationModel
{
    /// <summary>
    /// Something that writes in the folders of the vehicles and must let go of a folder before it is deleted
    /// </summary>
    internal abstract class VehicleFolderStore
    {
        /// <summary>
        /// The folder of a vehicle is about to be deleted: stop writing in it and forget what is kept about it
        /// </summary>
        internal abstract void RemoveFolder(string folder);
    }
}
