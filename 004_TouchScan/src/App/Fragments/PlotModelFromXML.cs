/*
 * Saves chart display settings to an XML file and reads them back. SaveToFile opens a root element
 * and records the culture and a version string on it as attributes. ChartSettings.WriteXml then
 * writes one child element per setting, and Coordinate.WriteXml nests the origin's two values
 * inside its element. LoadFromFile reads the culture name back from the root, and FromXmlNode
 * looks each child up by name and parses it with that culture. Every element and attribute name
 * comes from StringTable, so the writing and reading sides stay in step.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;
using App.Localization;
using ColorConverters;

namespace App.Fragments
{
    /// <summary>
    /// Integer point used as the chart origin; it writes and parses its own two child elements.
    /// </summary>
    class Coordinate
    {
        private int x;
        private int y;

        internal Coordinate(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        internal int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        internal int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Writes X and Y as sibling elements inside whatever element the caller has open, so the
        /// caller must start and end the wrapper.
        /// </summary>
        internal void WriteXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(StringTable.DecodeText011());
            writer.WriteString(X.ToString(cultureInfo));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.DecodeText012());
            writer.WriteString(Y.ToString(cultureInfo));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Children are found by name, so their order does not matter. A missing child gives a null
        /// lookup and a NullReferenceException. Text that is not an integer, or lies outside the
        /// int range, makes int.Parse throw.
        /// </summary>
        internal static Coordinate FromXmlNode(XmlNode node, CultureInfo cultureInfo)
        {
            return new Coordinate(int.Parse(node[StringTable.DecodeText011()].InnerText, cultureInfo), int.Parse(node[StringTable.DecodeText012()].InnerText, cultureInfo));
        }
    }

	class ChartSettings
	{
		private static readonly string VersionNumber;
		internal static readonly string DefaultFileName;
        private Coordinate origin;
		private bool showGrid;
		private bool showLegend;
		private bool showLabels;
		private bool animated;
		private YAxisPosition labelOffset;

        /// <summary>
        /// Grid and legend start on, labels and animation off, and the offset is
        /// YAxisPosition.Offset; the parameterless overload uses origin (1, 1).
        /// </summary>
        internal ChartSettings(Coordinate origin)
        {
            this.Origin = origin;
			this.ShowGrid = true;
			this.ShowLegend = true;
			this.ShowLabels = false;
			this.Animated = false;
			this.LabelOffset = YAxisPosition.Offset;
        }

		internal ChartSettings()
			: this(new Coordinate(1, 1))
		{

		}

        internal Coordinate Origin
        {
			get
			{
				return origin;
			}
			private set
			{
				origin = value;
			}
        }

		internal bool ShowGrid
		{
			get
			{
				return showGrid;
			}
			set
			{
				showGrid = value;
			}
		}

		internal bool ShowLegend
		{
			get
			{
				return showLegend;
			}
			set
			{
				showLegend = value;
			}
		}

		internal bool ShowLabels
		{
			get
			{
				return showLabels;
			}
			set
			{
				showLabels = value;
			}
		}

		internal bool Animated
		{
			get
			{
				return animated;
			}
			set
			{
				animated = value;
			}
		}

		internal YAxisPosition LabelOffset
		{
			get
			{
				return labelOffset;
			}
			set
			{
				labelOffset = value;
			}
		}

        /// <summary>
        /// FileMode.Create replaces any existing file at path. Values are written with the
        /// invariant culture, and that culture's name goes on the root so LoadFromFile parses with
        /// the same culture.
        /// </summary>
        internal void SaveToFile(string path)
        {
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 2;
				writer.Namespaces = false;
				writer.WriteStartDocument();

				CultureInfo cultureInfo = CultureInfo.InvariantCulture;

				// start main element
				writer.WriteStartElement(StringTable.DecodeText008());

				// add culture information
				writer.WriteAttributeString(StringTable.DecodeText009(), cultureInfo.Name);

				// add version information
				writer.WriteAttributeString(StringTable.DecodeText010(), VersionNumber);

				this.WriteXml(writer, cultureInfo);

				// end main element
				writer.WriteEndElement();

				// end document
				writer.Close();
			}
		}

		/// <summary>
		/// Booleans come out as True or False and the enum as its member name, which is the text
		/// bool.Parse and Enum.Parse in FromXmlNode expect.
		/// </summary>
		internal void WriteXml(XmlWriter writer, CultureInfo cultureInfo)
		{
			writer.WriteStartElement(StringTable.DecodeText003());
			this.Origin.WriteXml(writer, cultureInfo);
			writer.WriteEndElement();

			writer.WriteStartElement(StringTable.DecodeText004());
			writer.WriteString(this.ShowLegend.ToString(cultureInfo));
			writer.WriteEndElement();

			writer.WriteStartElement(StringTable.DecodeText005());
			writer.WriteString(this.ShowLabels.ToString(cultureInfo));
			writer.WriteEndElement();

			writer.WriteStartElement(StringTable.DecodeText006());
			writer.WriteString(this.Animated.ToString(cultureInfo));
			writer.WriteEndElement();

			writer.WriteStartElement(StringTable.DecodeText007());
			writer.WriteString(this.LabelOffset.ToString());
			writer.WriteEndElement();
		}

        /// <summary>
        /// With XmlResolver set to null, Load does not fetch external DTDs or entities. Returns
        /// null when the root element has another name. A missing culture attribute, an unknown
        /// culture name or malformed XML throws instead.
        /// </summary>
        internal static ChartSettings LoadFromFile(string path)
        {
			ChartSettings chartSettings = null;

			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(fs);

				XmlNode settingsNode = xmlDoc[StringTable.DecodeText008()];

				if (settingsNode != null)
				{
					CultureInfo cultureInfo = CultureInfo.GetCultureInfo(settingsNode.Attributes[StringTable.DecodeText009()].Value);

					chartSettings = FromXmlNode(settingsNode, cultureInfo);
				}
			}

			return chartSettings;
        }

        /// <summary>
        /// The origin goes through the constructor, and the initializer then overwrites the legend,
        /// label, animation and offset defaults. Grid visibility is not read, so it keeps the
        /// constructor's true. Enum.Parse here is case-sensitive and throws on an unknown name.
        /// </summary>
        internal static ChartSettings FromXmlNode(XmlNode node, CultureInfo cultureInfo)
        {
			ChartSettings chartSettings = new ChartSettings(
				Coordinate.FromXmlNode(node[StringTable.DecodeText003()], cultureInfo))
			{
				ShowLegend = bool.Parse(node[StringTable.DecodeText004()].InnerText),
				ShowLabels = bool.Parse(node[StringTable.DecodeText005()].InnerText),
                Animated = bool.Parse(node[StringTable.DecodeText006()].InnerText),
                LabelOffset = (YAxisPosition)Enum.Parse(typeof(YAxisPosition), node[StringTable.DecodeText007()].InnerText)
            };

			return chartSettings;
        }

		/// <summary>
		/// Runs once, before the first use of the type, and fills the version string SaveToFile
		/// writes and the default file name.
		/// </summary>
		static ChartSettings()
		{
			VersionNumber = StringTable.DecodeText001();

			DefaultFileName = StringTable.DecodeText002();
		}
	}
}
