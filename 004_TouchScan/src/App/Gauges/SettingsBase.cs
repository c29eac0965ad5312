using System.Linq;
using System.Text;
using System.Xml;
using System.Globalization;
using System.IO;
using App.Localization;

namespace App.Gauges
{
    /// <summary>
    /// This class represents serializable settings that are saved to
    /// and loaded from XML files.
    /// </summary>
    internal abstract class SettingsBase
    {

        /// <summary>
        /// The Name written to the root element
        /// </summary>
        abstract protected string RootName { get; }
        #region Abstract Methods
        /// <summary>
        /// Serializes the settings to a specific XmlWriter
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        abstract internal void WriteContent(XmlWriter aXMLWriter, CultureInfo ci);
        /// <summary>
        /// Deserializes the settings from a specific XmlNode
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        abstract internal void ReadContent(XmlNode anXmlNode, CultureInfo ci);
        /// <summary>
        /// Returns a new instance of the derived type
        /// </summary>
        /// <returns></returns>
        abstract protected SettingsBase Create();
        #endregion

        internal SettingsBase()
        {
        }

        #region XmlDocument based methods
        internal void SaveToFile(string aFileName)
        {
            using (FileStream fs = new FileStream(aFileName, FileMode.Create))
            {
                SaveToFile(fs);
            }
        }

        private void SaveToFile(Stream outStream)
        {
            XmlTextWriter xlt = new XmlTextWriter(outStream, Encoding.UTF8)
            {
                Formatting = Formatting.Indented,
                Indentation = 2,
                Namespaces = false,
            };
            xlt.WriteStartDocument();
            CultureInfo ci = CultureInfo.InvariantCulture;

            xlt.WriteStartElement(StringTable.DecodeText1092());
            xlt.WriteAttributeString(StringTable.DecodeText009(), ci.Name);
            xlt.WriteAttributeString(StringTable.DecodeText010(), RootName);
            WriteContent(xlt, ci);
            xlt.WriteEndElement();
            // The writer is flushed but not disposed, because disposing it would also close the
            // stream, and Clone still needs the memory stream open to rewind and read it.
            xlt.Flush();
        }

        internal SettingsBase LoadFromFile(string aFileName)
        {
            using (FileStream reader = new FileStream(aFileName, FileMode.Open, FileAccess.Read))
            {
                LoadFromFile(reader);
            }
            return this; // we implement a fluent interface
        }

        private void LoadFromFile(Stream inStream)
        {
            // With no resolver, no external resources are fetched while loading.
            XmlDocument newXmlDocument = new XmlDocument { XmlResolver = null };
            newXmlDocument.Load(inStream);

            XmlNode myNodeList = newXmlDocument[StringTable.DecodeText1092()];
            // Without the expected root element nothing is read, and the current values stay as
            // they were.
            if (myNodeList != null)
            {
                // Values are parsed with the culture named in the file; saving always writes the
                // invariant culture here.
                CultureInfo ci = CultureInfo.GetCultureInfo(myNodeList.Attributes[StringTable.DecodeText009()].Value);

                ReadContent(myNodeList, ci);
            }
        }

        internal SettingsBase Clone()
        {
            // The copy is a round trip through XML, so it carries only what WriteContent and
            // ReadContent handle, and Create supplies the derived type.
            SettingsBase aCopy = Create();
            using (MemoryStream memStream = new MemoryStream())
            {
                SaveToFile(memStream);
                memStream.Seek(0, SeekOrigin.Begin); // we have to rewind our stream after writing it out
                aCopy.LoadFromFile(memStream);
            }
            return aCopy;
        }
        #endregion
    }
}
