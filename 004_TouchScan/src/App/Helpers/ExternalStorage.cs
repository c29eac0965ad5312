using Android.App;

namespace App.Helpers
{
    /// <summary>
    /// The shared (external) storage the app writes its logs and reports to
    /// </summary>
    internal static class ExternalStorage
    {
        /// <summary> The app's folder on the external storage is there to write to (the storage is mounted) </summary>
        internal static bool IsExternalStorageWritable
        {
            get
            {
                Java.IO.File folder = Application.Context.GetExternalFilesDir(null);
                return folder != null && folder.IsDirectory;
            }
        }
    }
}
