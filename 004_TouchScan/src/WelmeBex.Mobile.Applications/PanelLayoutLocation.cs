using System;
using System.Xml;
using System.Globalization;
using App.Localization;
using Dashboards;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// This class contains the properties necessary for placing a dashboard panel within a dashboard layout.
    /// </summary>
    public class PanelLayoutLocation
    {
        float widthPerc, heightPerc, leftPerc, topPerc;
        bool useSquareDimensions;

        /// <summary>
        /// This is a default PanelLayoutLocation constructor.
        /// </summary>
        public PanelLayoutLocation()
        {
            WidthPercentage = 50f;
            HeightPercentage = 50f;
            LeftPercentage = 0f;
            TopPercentage = 0f;
            IsSquare = true;
        }


        /// <summary>
        /// This method is responsible for creating a new PanelLayoutLocation object, where the first two parameters indicate the dimensions of the view, and the second two indicate the percentage offset from the left and the top.
        /// </summary>
        /// <param name="widthPercentage">The width of the view as a percentage of the total page width.</param>
        /// <param name="heightPercentage">The height of the view as a percentage of the total page height.</param>
        /// <param name="leftPercentage">The number of percentage points that the view is offset from the left of the page.</param>
        /// <param name="topPercentage">The number of percentage points that the view is offset from the top of the page.</param>
        public PanelLayoutLocation(float widthPercentage, float heightPercentage, float leftPercentage, float topPercentage)
            : this(widthPercentage, heightPercentage, leftPercentage, topPercentage, true)
        { }


        /// <summary>
        /// This method is responsible for creating a new PanelLayoutLocation object, where the first two parameters indicate the dimensions of the view, and the second two indicate the percentage offset from the left and the top.
        /// </summary>
        /// <param name="widthPercentage">The width of the view as a percentage of the total page width.</param>
        /// <param name="heightPercentage">The height of the view as a percentage of the total page height.</param>
        /// <param name="leftPercentage">The number of percentage points that the view is offset from the left of the page.</param>
        /// <param name="topPercentage">The number of percentage points that the view is offset from the top of the page.</param>
        /// <param name="isSquare">This parameter will be true if the dimensions should always be forced to be squared.</param>
        public PanelLayoutLocation(float widthPercentage, float heightPercentage, float leftPercentage, float topPercentage, bool isSquare)
        {
            WidthPercentage = widthPercentage;
            HeightPercentage = heightPercentage;
            LeftPercentage = leftPercentage;
            TopPercentage = topPercentage;
            IsSquare = isSquare;
        }


        /// <summary>
        /// This parameter indicates the width the panel spans as a percentage of the page width.
        /// </summary>
        internal float WidthPercentage
        {
            get { return widthPerc; }
            set
            {
                if (value < 10f)
                    value = 10f;
                else if (value > 100f)
                    value = 100f;

                widthPerc = value;
            }
        }

        /// <summary>
        /// This parameter indicates the height the panel spans as a percentage of the page height.
        /// </summary>
        internal float HeightPercentage
        {
            get { return heightPerc; }
            set
            {
                if (value < 10f)
                    value = 10f;
                else if (value > 100f)
                    value = 100f;

                heightPerc = value;
            }
        }

        /// <summary>
        /// This parameter indicates the number of percentage points the panel is offset from the left of the page.
        /// </summary>
        internal float LeftPercentage
        {
            get { return leftPerc; }
            set
            {
                if (value < 0f)
                    value = 0f;
                else if (value > 100f)
                    value = 100f;

                leftPerc = value;
            }
        }

        /// <summary>
        /// This parameter indicates the number of percentage points the panel is offset from the top of the page.
        /// </summary>
        internal float TopPercentage
        {
            get { return topPerc; }
            set
            {
                if (value < 0f)
                    value = 0f;
                else if (value > 100f)
                    value = 100f;

                topPerc = value;
            }
        }


        /// <summary>
        /// This parameter indicates whether the panel will always maintain a square shape, where if the width should change, the height will change with it.
        /// </summary>
        internal bool IsSquare
        {
            get { return useSquareDimensions; }
            set { useSquareDimensions = value; }
        }


        #region XML
        /// <summary>
        /// This method is responsible for writing the elements that hold the settings of this object.
        /// </summary>
        /// <param name="writer">The XmlWriter object used to serialize the settings.</param>
        /// <param name="culture">The culture used to serialize this object.</param>
        internal void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(StringTable.DecodeText1032());
            writer.WriteString(WidthPercentage.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText1042());
            writer.WriteString(HeightPercentage.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText1052());
            writer.WriteString(LeftPercentage.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText1062());
            writer.WriteString(TopPercentage.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText1072());
            writer.WriteString(IsSquare.ToString(culture));
            writer.WriteEndElement();
        }


        /// <summary>
        /// This method is responsible for loading a new PanelLayoutLocation object from an XML element.
        /// </summary>
        /// <param name="element">The element holding the location settings.</param>
        /// <param name="culture">The culture used to deserialize this object.</param>
        /// <returns>The PanelLayoutLocation object encapsulated by the Xml element.</returns>
        internal static PanelLayoutLocation FromXml(XmlNode element, CultureInfo culture)
        {
            return new PanelLayoutLocation(
                float.Parse(element[StringTable.DecodeText1032()].InnerText, culture),
                float.Parse(element[StringTable.DecodeText1042()].InnerText, culture),
                float.Parse(element[StringTable.DecodeText1052()].InnerText, culture),
                float.Parse(element[StringTable.DecodeText1062()].InnerText, culture),
                bool.Parse(element[StringTable.DecodeText1072()].InnerText)
            );
        }
        #endregion


        /// <summary>
        /// This method is responsible for generating a layout location based on an index.
        /// </summary>
        internal static PanelLayoutLocation FromIndex(int index)
        {
            PanelLayoutLocation plo = new PanelLayoutLocation(50f, 33f, 0f, 0f);

            if (index >= 6)
            {
                index = index % 17;

                if (index < 6)
                    index += 6;

                plo.TopPercentage = (index - 5) * 5;
                plo.LeftPercentage = plo.TopPercentage; 
            }
            else
            {
                int count = index;

                plo.LeftPercentage = (count % 2) == 0 ? 0f : 50f;


                if (count < 2)
                    plo.TopPercentage = 0f;
                else if (count < 4)
                    plo.TopPercentage = 33f;
                else
                    plo.TopPercentage = 66f;
            }

            return plo;
        }


        /// <summary>
        /// This method will round a value to the nearest multiple of the target.
        /// </summary>
        internal static float SnapToGrid(float val, float target)
        {
            float returnValue = (float)(Math.Round(val / target) * target);

            return returnValue;
        }


        /// <summary>
        /// This method will return the shift quantity for each panel.
        /// </summary>
        /// <param name="widthOrHeight">Either the height or the width.</param>
        /// <param name="valueShort">The smallest value of the height/width.</param>
        /// <param name="shift">The grid size type.</param>
        internal static float ComputeScale(float widthOrHeight, float valueShort, GridSnapMode shift)
        {
            int slotCountOnCentralAxis = 0;

            if (shift == GridSnapMode.TenByTen)
                slotCountOnCentralAxis = 20;
            else if (shift == GridSnapMode.FourByFour)
                slotCountOnCentralAxis = 30;
            else
                slotCountOnCentralAxis = 40;


            //Return the correct value.
            if (widthOrHeight < valueShort)
                return widthOrHeight / slotCountOnCentralAxis;
            else
                return valueShort / slotCountOnCentralAxis;
        }
    }
}
