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

        internal void LoadFromFile(string path)
        {
            content = File.ReadAllBytes(path);
            fileName = Path.GetFileName(path);
        }

        internal void SaveToFile(string path)
        {
            File.WriteAllBytes(path, content);
        }
    }
}
