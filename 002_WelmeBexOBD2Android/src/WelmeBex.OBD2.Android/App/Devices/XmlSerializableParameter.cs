/*
 * Abstract parameter that can copy another of its kind and read and write itself as XML under a
 * given culture. Its constructor passes true and null to the base constructor, along with the
 * name, number, priority and identifier.
 */
namespace App.Devices
{
	public abstract partial class XmlSerializableParameter : Parameter
	{
		private string description;
		private string alternateName;
		public abstract void CopyFrom(XmlSerializableParameter source);
		protected abstract void ReadXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture);
		public abstract void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture);
		/// <summary>
		/// Only the alternate name is stored here; description is not set by this constructor.
		/// </summary>
		public XmlSerializableParameter(string name, string alternate, int number, Priority priority, Identifier identifier) : base(name, number, true, priority, null, identifier)
		{
			alternateName = alternate;
		}
	}
}
