/*
 * Edits one GradientEffect through a panel of checkbox, slider and colour-picker rows inflated
 * into this LinearLayout. Each constructor inflates the layout. Bind then finds each row, loads
 * its current value from the settings object and attaches a callback. Each callback copies the
 * row's value into one property and raises Changed, so a subscriber can react to every single
 * edit. Bind must run before the Hide methods, because they use fields that only Bind assigns.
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

namespace GaugeDesigner
{
    /// <summary>
    /// The Register attribute fixes the Java class name under which Android binds this managed
    /// view, so layout XML or Java code that refers to this view must use that registered name.
    /// </summary>
    [Android.Runtime.Register("slider.swtchvisrow.WelmeBex.Mobile.Applications.Gauges.Designer.sgrdnv")]
    class BorderSettingsView : LinearLayout
    {
        /// <summary>
        /// Set by Bind. Every Save method writes into whatever object this field holds when it
        /// runs.
        /// </summary>
        GradientEffect settings;

        CheckBox checkBoxVisible;
        SliderRow sliderRowWidth;
        SliderRow sliderRowLength;

        ColorPickerRow colorPickerRowLineColor;
        ColorPickerRow colorPickerRowLineColor2;
        ColorPickerRow colorPickerRowLineColor3;

        /// <summary>
        /// Both border-width sliders get the same BorderWidthText title in Bind. The first stores
        /// into settings.FontSize and the second into settings.Width.
        /// </summary>
        SliderRow sliderRowBorderWidth;        
        SliderRow sliderRowBorderWidth2;        

        SliderRow sliderRowRadius;

        ColorPickerRow colorPickerRowFill;

        ColorPickerRow colorPickerRowFill3;

        /// <summary>
        /// Raised once per edited property, with this view as sender and EventArgs.Empty as data.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Used by the Android runtime when it creates a managed wrapper for an existing Java
        /// object. Like the other constructors, it inflates the layout so Bind can find the rows.
        /// </summary>
        protected BorderSettingsView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
            InflateLayout();
        }
        public BorderSettingsView(Context context, IAttributeSet attrs) : base(context, attrs) {
            InflateLayout();
        }
        public BorderSettingsView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
            InflateLayout();
        }

        /// <summary>
        /// Inflates the layout with this view as its root, which must happen before Bind because
        /// Bind locates every row with FindViewById. The service from the string-table lookup is
        /// cast to LayoutInflater.
        /// </summary>
        void InflateLayout() {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
            inflater.Inflate(2131427553, this);
        }

        /// <summary>
        /// Each row follows the same steps: find the view, set its caption, set the range for
        /// sliders, load the stored value, then attach the save callback. Because the value is
        /// loaded before the callback is attached, loading cannot call a Save method or raise
        /// Changed. The callbacks are assigned rather than added, so a second Bind replaces them
        /// instead of stacking them.
        /// </summary>
        internal void Bind(GradientEffect settings) {
            this.settings = settings;

            checkBoxVisible = FindViewById<CheckBox>(2131231202);
            checkBoxVisible.Text = DashboardStrings.VisibleText;
            // Enabled, Padding and Height are read through a LabelStyle cast here and in the
            // matching Save methods. The radius slider and both fill pickers use members of the
            // same names directly on settings. Keep each row's access path identical in Bind and
            // in its Save method.
            checkBoxVisible.Checked = ((LabelStyle)this.settings).Enabled;
            checkBoxVisible.SetOnCheckedChangeListener(new CheckedChangeListener(SaveScallopVisible));

            sliderRowWidth = FindViewById<SliderRow>(2131231203);
            sliderRowWidth.SetTitle(GeneralStrings.WidthText);
            sliderRowWidth.SetMinMax(0.0f, 0.25f);
            sliderRowWidth.Value = ((LabelStyle)this.settings).Padding;
            sliderRowWidth.ValueChanged = delegate { SaveScallopWidth(); };

            sliderRowLength = FindViewById<SliderRow>(2131231201);
            sliderRowLength.SetTitle(GeneralStrings.LengthText);
            sliderRowLength.SetMinMax(0.0f, 1.0f);
            sliderRowLength.Value = ((LabelStyle)this.settings).Height;
            sliderRowLength.ValueChanged = delegate { SaveScallopLength(); };

            sliderRowBorderWidth = FindViewById<SliderRow>(2131231198);
            sliderRowBorderWidth.SetTitle(DashboardStrings.BorderWidthText);
            sliderRowBorderWidth.SetMinMax(0.0f, 10.0f);
            sliderRowBorderWidth.Value = settings.FontSize;
            sliderRowBorderWidth.ValueChanged = delegate { SaveScallopBorderWidth(); };

            colorPickerRowLineColor = FindViewById<ColorPickerRow>(2131231199);
            colorPickerRowLineColor.SetCaption(GeneralStrings.ColorText);
            colorPickerRowLineColor.Color = this.settings.TextColor;
            colorPickerRowLineColor.onColorChanged = delegate { SaveScallopBorderColor(); };

            colorPickerRowLineColor2 = FindViewById<ColorPickerRow>(2131231200);
            colorPickerRowLineColor2.SetCaption(GeneralStrings.Color2Text);
            colorPickerRowLineColor2.Color = this.settings.ShadowColor;
            colorPickerRowLineColor2.onColorChanged = delegate { SaveScallopBorderColor2(); };

            colorPickerRowLineColor3 = FindViewById<ColorPickerRow>(2131231197);
            colorPickerRowLineColor3.SetCaption(DashboardStrings.BorderColorText);
            colorPickerRowLineColor3.Color = settings.BackColor;
            colorPickerRowLineColor3.onColorChanged = delegate { SaveScallopBorderColor3(); };

            sliderRowRadius = FindViewById<SliderRow>(2131231196);
            sliderRowRadius.SetTitle(DashboardStrings.RadiusText);
            sliderRowRadius.SetMinMax(0.0f, 0.1f);
            // Reads settings.Enabled directly, without the LabelStyle cast used by the checkbox
            // above. SaveScallopRadius writes back to the same member.
            sliderRowRadius.Value = this.settings.Enabled;
            sliderRowRadius.ValueChanged = delegate { SaveScallopRadius(); };

            sliderRowBorderWidth2 = FindViewById<SliderRow>(2131231194);
            sliderRowBorderWidth2.SetTitle(DashboardStrings.BorderWidthText);
            sliderRowBorderWidth2.SetMinMax(0.0f, 10.0f);
            sliderRowBorderWidth2.Value = this.settings.Width;
            sliderRowBorderWidth2.ValueChanged = delegate { SaveScallopBorderWidth2(); };

            colorPickerRowFill = FindViewById<ColorPickerRow>(2131231195);
            colorPickerRowFill.SetCaption(GeneralStrings.ColorText);
            colorPickerRowFill.Color = this.settings.Height;
            colorPickerRowFill.onColorChanged = delegate { SaveScallopColor(); };

            colorPickerRowFill3 = FindViewById<ColorPickerRow>(2131231193);
            colorPickerRowFill3.SetCaption(DashboardStrings.BorderColorText);
            colorPickerRowFill3.Color = this.settings.Padding;
            colorPickerRowFill3.onColorChanged = delegate { SaveScallopBorderColor4(); };
        }

        /// <summary>
        /// Throws NullReferenceException if it is called before Bind, since checkBoxVisible is null
        /// until then. Gone removes the row from the layout and frees its space, unlike Invisible.
        /// </summary>
        internal void HideVisibleCheckBox() {
            checkBoxVisible.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Like HideVisibleCheckBox, this needs Bind to have run first so that
        /// colorPickerRowLineColor2 is set.
        /// </summary>
        internal void HideSecondColorPicker() {
            colorPickerRowLineColor2.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Receives the new checked state from the CheckedChangeListener and writes it through the
        /// same LabelStyle cast that Bind used to load it.
        /// </summary>
        void SaveScallopVisible(bool isChecked)
        {
            ((LabelStyle)settings).Enabled = isChecked;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopWidth()
        {
            ((LabelStyle)settings).Padding = sliderRowWidth.Value;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopLength()
        {
            ((LabelStyle)settings).Height = sliderRowLength.Value;
            RaiseChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Each Save method copies one control's current value into settings and then raises
        /// Changed. None checks ranges itself, so the stored value is whatever the row reports.
        /// </summary>
        void SaveScallopBorderColor()
        {
            settings.TextColor = colorPickerRowLineColor.Color;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopBorderColor2()
        {
            settings.ShadowColor = colorPickerRowLineColor2.Color;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopBorderColor3()
        {
            settings.BackColor = colorPickerRowLineColor3.Color;
            RaiseChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Stores the radius slider's value in settings.Enabled without the cast. This is the same
        /// member Bind reads for this slider.
        /// </summary>
        void SaveScallopRadius()
        {
            this.settings.Enabled = sliderRowRadius.Value;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopBorderWidth()
        {
            settings.FontSize = sliderRowBorderWidth.Value;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopBorderWidth2()
        {
            settings.Width = sliderRowBorderWidth2.Value;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopColor()
        {
            this.settings.Height = this.colorPickerRowFill.Color;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveScallopBorderColor4()
        {
            this.settings.Padding = this.colorPickerRowFill3.Color;
            RaiseChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Copies the delegate to a local variable before the null check. If the last subscriber
        /// detaches between the check and the call, the call still uses the non-null snapshot.
        /// Nothing happens when there are no subscribers.
        /// </summary>
        protected void RaiseChanged(EventArgs e)
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
