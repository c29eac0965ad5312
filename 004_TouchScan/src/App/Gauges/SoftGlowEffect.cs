/*
 * Reads glow settings as its base does, but uses 0.55 as the fallback for two inherited shadow
 * widths.
 */
using System.Globalization;
using System.Xml;
using App.Localization;

namespace App.Gauges
{
	class SoftGlowEffect : GlowEffect
	{
		internal override void ReadSettings(XmlNode node, CultureInfo culture)
		{
			base.ReadSettings(node, culture);
			// The cast reaches ShadowEffect's widths, which GlowEffect hides. A missing element
			// now yields 0.55, and a present one yields the value already read.
			XmlElement element = node[StringTable.ReadTextBlock235()];
			((ShadowEffect)this).PrimaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.55f;
			element = node[StringTable.ReadTextBlock236()];
			((ShadowEffect)this).SecondaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.55f;
		}
	}
}
