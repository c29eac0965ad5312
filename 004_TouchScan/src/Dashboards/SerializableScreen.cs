using System.IO;

namespace Dashboards
{
    /// <summary>
    /// The content of a dashboard file, held so that it can be written to other files
    /// </summary>
    internal class SerializableScreen
    {
        private string fileName;
        private byte[] content;

        /// <summary>
        /// Name of the file the screen was read from
        /// </summary>
        internal string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Reads a dashboard file
        /// </summary>
        /// <param name="path">Full path of the file, or the name of a file of the dashboard folder</param>
        internal void LoadFromFile(string path)
        {
            content = File.ReadAllBytes(Services.DashboardService.GetTemplatePath(path));
            fileName = Path.GetFileName(path);
        }

        internal void SaveToFile(string path)
        {
            File.WriteAllBytes(path, content);
        }
    }
}
