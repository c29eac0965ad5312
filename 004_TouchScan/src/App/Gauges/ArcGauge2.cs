using System;
using App.Localization;

namespace App.Gauges
{
    /// <summary>
    /// Represents a circular dial style definition.
    /// </summary>
    class ArcGauge2 : RangeStyleDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGauge2"/> class.
        /// </summary>
        internal ArcGauge2() : base(new CheckButtonSpec())
        {
            // Both constructors start Caption at 0 and TextModeValue at 360. Keep the two pairs
            // the same.
            Caption = 0d;
            TextModeValue = 360d;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGauge2"/> class.
        /// </summary>
        /// <param name="style">The style.</param>
        internal ArcGauge2(CheckButtonSpec style) : base(style)
        {
            Caption = 0d;
            TextModeValue = 360d;
        }

        /// <summary>
        /// Hides the base Label with a typed view of Style. The cast throws InvalidCastException if
        /// Style holds any other skin type.
        /// </summary>
        internal new CheckButtonSpec Label
        {
            get
            {
                return (CheckButtonSpec)Style;
            }
        }

        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <exception cref="InvalidOperationException">Graphic Style Type Mis-match</exception>
        public override void SetStyle(SettingsBase style)
        {
            CheckButtonSpec checkStyle = style as CheckButtonSpec;
            // Any other settings type, or null, is rejected rather than stored, so the cast in
            // Label keeps holding.
            if (checkStyle == null)
                throw new InvalidOperationException(StringTable.DecodeText51());

            Style = checkStyle;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override StyleDefinition Clone()
        {
            // The skin is cloned, not shared. The base Label is copied through a cast because this
            // class's Label hides it and has no setter. The next two lines replace the 0/360
            // defaults set by the constructor.
            ArcGauge2 copy = new ArcGauge2((CheckButtonSpec)Style.Clone());
            ((RangeStyleDefinition)copy).Label = base.Label;
            copy.Caption = Caption;
            copy.TextModeValue = TextModeValue;

            CopyTo(copy);
            return copy;
        }
    }
}
