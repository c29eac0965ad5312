/*
 * Adds rows for a BevelEffect to the shared frame settings view: two angle sliders, a visibility
 * checkbox and two colour pickers. BindStyle casts the incoming style and lets the base class bind
 * its own part. It then wires these rows so that each edit writes one BevelEffect property and
 * calls the inherited RaiseChanged.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using WelmeBex.Mobile.Applications.Gauges.Designer;

using App.Gauges;
using App.Localization;
using GeneralStrings = WelmeBex.Resources.General.Strings;
using DashboardStrings = WelmeBex.Resources.Dashboard.Strings;

using Java.Interop;

namespace GaugeDesigner
{
    [Android.Runtime.Register("slider.swtchvisrow.WelmeBex.Mobile.Applications.Gauges.Designer.sgrdfv")]
    class GaugeFrameSettingsView : SGaugeDesignerFrameView
    {
        BevelEffect style;

        SliderRow sliderRowStartAngle;

        SliderRow sliderRowEndAngle;
        CheckBox checkBoxVisible;
        ColorPickerRow colorPickerRowFill;
        ColorPickerRow colorPickerRowFill2;

        /// <summary>
        /// The constructors do no work of their own. The layout is inflated only when the base
        /// class calls the InflateLayout override.
        /// </summary>
        protected GaugeFrameSettingsView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
        public GaugeFrameSettingsView(Context context, IAttributeSet attrs) : base(context, attrs) {
        }
        public GaugeFrameSettingsView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
        }

        /// <summary>
        /// Overrides the base hook to inflate this view's layout into itself. BindStyle's
        /// FindViewById lookups depend on this having run.
        /// </summary>
        protected override void InflateLayout() {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
            inflater.Inflate(2131427552, this);                        
        }

        /// <summary>
        /// Stores the cast style before base.BindStyle runs, then looks up this class's rows in the
        /// inflated layout. Each row gets its value loaded before its callback is attached, so
        /// binding does not save anything.
        /// </summary>
        internal override void BindStyle(ShadowEffect style) {
            this.style = (BevelEffect)style;
            base.BindStyle(style);

            sliderRowStartAngle = FindViewById<SliderRow>(2131231192);
            sliderRowStartAngle.SetTitle(DashboardStrings.StartAngleText);
            // The range of -360 to 360 allows a full turn in either direction. The start angle is
            // stored in PrimaryColor, and the end angle below is stored in SecondaryColor.
            sliderRowStartAngle.SetMinMax(-360.0f, 360.0f);
            sliderRowStartAngle.Value = this.style.PrimaryColor;
            sliderRowStartAngle.ValueChanged = delegate { SaveGSR00(); };

            sliderRowEndAngle = FindViewById<SliderRow>(2131231187);
            sliderRowEndAngle.SetTitle(DashboardStrings.EndAngleText);
            sliderRowEndAngle.SetMinMax(-360f, 360.0f);
            sliderRowEndAngle.Value = this.style.SecondaryColor;
            sliderRowEndAngle.ValueChanged = delegate { SaveGSR002(); };

            checkBoxVisible = FindViewById<CheckBox>(2131231191);
            checkBoxVisible.Text = DashboardStrings.VisibleText;
            // Checked is set before the listener is attached, so loading PrimaryWidth does not
            // call SaveGSR003.
            checkBoxVisible.Checked = this.style.PrimaryWidth;
            checkBoxVisible.SetOnCheckedChangeListener(new CheckedChangeListener(SaveGSR003));

            colorPickerRowFill = FindViewById<ColorPickerRow>(2131231190);
            colorPickerRowFill.SetCaption(GeneralStrings.MinColorText);
            colorPickerRowFill.Color = this.style.TertiaryColor;
            colorPickerRowFill.onColorChanged = delegate { SaveGSR004(); };

            colorPickerRowFill2 = FindViewById<ColorPickerRow>(2131231189);
            colorPickerRowFill2.SetCaption(GeneralStrings.MaxColorText);
            colorPickerRowFill2.Color = this.style.QuaternaryColor;
            colorPickerRowFill2.onColorChanged = delegate { SaveGSR005(); };            
        }

        /// <summary>
        /// Each SaveGSR method copies one control's current value into style and then calls
        /// RaiseChanged, which comes from the base view.
        /// </summary>
        void SaveGSR00() {
            style.PrimaryColor = sliderRowStartAngle.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveGSR002() {
            style.SecondaryColor = sliderRowEndAngle.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveGSR003(bool isChecked) {
            style.PrimaryWidth = isChecked;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveGSR004() {
            style.TertiaryColor = colorPickerRowFill.Color;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveGSR005() {
            style.QuaternaryColor = colorPickerRowFill2.Color;
            RaiseChanged(EventArgs.Empty);
        }
    }
}
