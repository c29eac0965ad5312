/*
 * Edits a ThemeSettings object through fourteen rows, grouped by the sub-object they change: Body,
 * Header, Border and Background. Each constructor inflates the layout. Bind finds each row, loads
 * its value from the matching sub-object and attaches a save callback. Every callback writes one
 * property and raises Changed. The Hide methods assume Bind has already assigned the checkbox
 * fields.
 */
using WelmeBex.Mobile.Applications.Gauges.Designer;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;

using Android.Content.Res;

using App.Gauges;
using App.Localization;
using GeneralStrings = WelmeBex.Resources.General.Strings;
using DashboardStrings = WelmeBex.Resources.Dashboard.Strings;

namespace GaugeDesigner
{
    /// <summary>
    /// The Register attribute sets the Java class name under which Android binds this view. Layout
    /// XML or Java code that refers to this view must use that name.
    /// </summary>
    [Android.Runtime.Register("sgrdav")]
    class GaugeSettingsView : LinearLayout
    {
        /// <summary>
        /// Holds the theme passed to Bind. The Save methods look up Body, Header, Border or
        /// Background through it each time they run, so an edit reaches whichever sub-object the
        /// theme holds at that moment.
        /// </summary>
        ThemeSettings settings;

        /// <summary>
        /// These rows change settings.Body: Opacity from the width slider, Blur from the length
        /// slider and Tint from the colour picker.
        /// </summary>
        SliderRow sliderRowLineWidth;
        SliderRow sliderRowLineLength;
        ColorPickerRow colorPickerRowLineColor;

        /// <summary>
        /// These rows change the same three properties on settings.Header.
        /// </summary>
        SliderRow sliderRowHubWidth;
        SliderRow sliderRowHubLength;
        ColorPickerRow colorPickerRowHubColor;

        /// <summary>
        /// These checkboxes set Border.Visible and Border.Rounded.
        /// </summary>
        CheckBox checkBoxVisible;
        CheckBox checkBoxRotate;

        ColorPickerRow colorPickerRowLineColor2;

        /// <summary>
        /// Together with colorPickerRowLineColor2, these rows change Border: BorderWidth from the
        /// font-scale slider, Radius from the offset slider and BorderColor from the picker.
        /// </summary>
        SliderRow sliderRowFontSize;
        SliderRow sliderRowTicklineOffset;

        /// <summary>
        /// These rows change settings.Background: Alpha from the position slider, Scale from the
        /// width slider and Fill from the colour picker.
        /// </summary>
        SliderRow sliderRowTextPositionX;
        SliderRow sliderRowTextWidth;
        ColorPickerRow colorPickerRowTextColor;

        /// <summary>
        /// Used by the Android runtime to wrap an existing Java object. Like the other
        /// constructors, it inflates the layout for Bind.
        /// </summary>
        protected GaugeSettingsView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            InflateLayout();
        }
        public GaugeSettingsView(Context context, IAttributeSet attrs) : base(context, attrs) {
            InflateLayout();
        }
        public GaugeSettingsView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
            InflateLayout();
        }
        /// <summary>
        /// Inflates the layout with this view as its root. Bind's FindViewById calls only find rows
        /// after this has run.
        /// </summary>
        void InflateLayout() {
            LayoutInflater inflater = (LayoutInflater) Context.GetSystemService(StringTable.DecodeText013());
            inflater.Inflate(2131427551, this);
        }
        /// <summary>
        /// Every row is bound in the same order: find the view, set the caption, set the range for
        /// sliders, load the current value, then assign the callback. Loading comes before the
        /// callback, so Bind itself never writes to the theme or raises Changed. Assigning the
        /// callbacks, rather than adding them, means a repeated Bind replaces the old ones.
        /// </summary>
        internal void Bind(ThemeSettings theme) {
            settings = theme;

            sliderRowLineWidth = FindViewById<SliderRow>(2131231183);
            sliderRowLineWidth.SetTitle(GeneralStrings.WidthText);
            sliderRowLineWidth.SetMinMax(0.0f, 5.0f);
            sliderRowLineWidth.Value = settings.Body.Opacity;
            sliderRowLineWidth.ValueChanged = delegate { SaveNeedleRightLineWidth(); };

            sliderRowLineLength = FindViewById<SliderRow>(2131231182);
            sliderRowLineLength.SetTitle(GeneralStrings.LengthText);
            sliderRowLineLength.SetMinMax(0.0f, 30.0f);
            sliderRowLineLength.Value = settings.Body.Blur;
            sliderRowLineLength.ValueChanged = delegate { SaveNeedleRightLineLength(); };

            colorPickerRowLineColor = FindViewById<ColorPickerRow>(2131231181);
            colorPickerRowLineColor.SetCaption(GeneralStrings.ColorText);
            colorPickerRowLineColor.Color = settings.Body.Tint;
            colorPickerRowLineColor.onColorChanged = delegate { SaveNeedleRightLineColor(); };


            sliderRowHubWidth = FindViewById<SliderRow>(2131231186);
            sliderRowHubWidth.SetTitle(GeneralStrings.WidthText);
            sliderRowHubWidth.SetMinMax(0.0f, 5.0f);
            sliderRowHubWidth.Value = settings.Header.Opacity;
            sliderRowHubWidth.ValueChanged = delegate { SaveNeedleRightHubWidth(); };

            sliderRowHubLength = FindViewById<SliderRow>(2131231185);
            sliderRowHubLength.SetTitle(GeneralStrings.LengthText);
            sliderRowHubLength.SetMinMax(0.0f, 30.0f);
            sliderRowHubLength.Value = settings.Header.Blur;
            sliderRowHubLength.ValueChanged = delegate { SaveNeedleRightHubLength(); };

            colorPickerRowHubColor = FindViewById<ColorPickerRow>(2131231184);
            colorPickerRowHubColor.SetCaption(GeneralStrings.ColorText);
            colorPickerRowHubColor.Color = settings.Header.Tint;
            colorPickerRowHubColor.onColorChanged = delegate { SaveNeedleRightHubColor(); };


            checkBoxVisible = FindViewById<CheckBox>(2131231180);
            checkBoxVisible.Text = DashboardStrings.VisibleText;
            // Checked is set before SetOnCheckedChangeListener, so the initial state does not
            // reach SaveNeedleRightVisible.
            checkBoxVisible.Checked = settings.Border.Visible;
            checkBoxVisible.SetOnCheckedChangeListener(new CheckedChangeListener(SaveNeedleRightVisible));

            checkBoxRotate = FindViewById<CheckBox>(2131231179);
            checkBoxRotate.Text = DashboardStrings.RotateText;
            checkBoxRotate.Checked = settings.Border.Rounded;
            checkBoxRotate.SetOnCheckedChangeListener(new CheckedChangeListener(SaveNeedleRightRotateText));

            colorPickerRowLineColor2 = FindViewById<ColorPickerRow>(2131231176);
            colorPickerRowLineColor2.SetCaption(GeneralStrings.ColorText);
            colorPickerRowLineColor2.Color = settings.Border.BorderColor;
            colorPickerRowLineColor2.onColorChanged = delegate { SaveNeedleRightTicklineColor(); };

            sliderRowFontSize = FindViewById<SliderRow>(2131231177);
            sliderRowFontSize.SetTitle(DashboardStrings.FontScaleText);
            // This slider's lower bound is 0.02 rather than 0. Its value is stored in
            // Border.BorderWidth.
            sliderRowFontSize.SetMinMax(0.02f, 0.2f);
            sliderRowFontSize.Value = settings.Border.BorderWidth;
            sliderRowFontSize.ValueChanged = delegate { SaveNeedleRightFontSize(); };

            sliderRowTicklineOffset = FindViewById<SliderRow>(2131231178);
            sliderRowTicklineOffset.SetTitle(DashboardStrings.OffsetFromTicklineText);
            // This is the only slider here whose range goes below zero (-0.2 to 0.2). Its value is
            // stored in Border.Radius.
            sliderRowTicklineOffset.SetMinMax(-0.2f, 0.2f);
            sliderRowTicklineOffset.Value = settings.Border.Radius;
            sliderRowTicklineOffset.ValueChanged = delegate { SaveNeedleRightTickLineOffset(); };

            sliderRowTextPositionX = FindViewById<SliderRow>(2131231174);
            sliderRowTextPositionX.SetTitle(DashboardStrings.PositionText);
            sliderRowTextPositionX.SetMinMax(0.0f, 1f);
            sliderRowTextPositionX.Value = settings.Background.Alpha;
            sliderRowTextPositionX.ValueChanged = delegate { SaveNeedleRightTextPositionX(); };

            sliderRowTextWidth = FindViewById<SliderRow>(2131231175);
            sliderRowTextWidth.SetTitle(GeneralStrings.WidthText);
            sliderRowTextWidth.SetMinMax(0.0f, 5.0f);
            sliderRowTextWidth.Value = settings.Background.Scale;
            sliderRowTextWidth.ValueChanged = delegate { SaveNeedleRightTextWidth(); };

            colorPickerRowTextColor = FindViewById<ColorPickerRow>(2131231173);
            colorPickerRowTextColor.SetCaption(GeneralStrings.ColorText);
            colorPickerRowTextColor.Color = settings.Background.Fill;
            colorPickerRowTextColor.onColorChanged = delegate { SaveNeedleRightTextColor(); };
        }

        /// <summary>
        /// Needs Bind first, because checkBoxVisible is null until Bind assigns it. Gone also frees
        /// the row's space in the layout.
        /// </summary>
        internal void HideVisibleCheckBox() {
            checkBoxVisible.Visibility = ViewStates.Gone;
        }

        internal void HideRotateCheckBox() {
            checkBoxRotate.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Raised once per edited property, with this view as sender. The checkboxes and sliders
        /// that Bind loads do not raise it.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Takes a local snapshot of the delegate so the null check and the call use the same
        /// value, even if a subscriber detaches in between.
        /// </summary>
        protected void RaiseChanged(EventArgs e) {
            EventHandler handler = this.Changed;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Each Save method reads one control's current value, stores it through settings into its
        /// sub-object, and raises Changed. Values are stored as the row reports them, with no range
        /// check here.
        /// </summary>
        void SaveNeedleRightLineWidth() {
            settings.Body.Opacity = sliderRowLineWidth.Value;
            RaiseChanged(EventArgs.Empty); 
        }
        void SaveNeedleRightLineLength() {
            settings.Body.Blur = sliderRowLineLength.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightLineColor() {
            settings.Body.Tint = colorPickerRowLineColor.Color;
            RaiseChanged(EventArgs.Empty);
        }

        void SaveNeedleRightHubWidth() {
            settings.Header.Opacity = sliderRowHubWidth.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightHubLength() {
            settings.Header.Blur = sliderRowHubLength.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightHubColor() {
            settings.Header.Tint = colorPickerRowHubColor.Color;
            RaiseChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Both checkbox handlers receive the new checked state from CheckedChangeListener rather
        /// than reading the checkbox.
        /// </summary>
        void SaveNeedleRightVisible(bool isChecked) {
            settings.Border.Visible = isChecked;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightRotateText(bool isChecked) {
            settings.Border.Rounded = isChecked;
            RaiseChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Stores the second line-colour picker in Border.BorderColor. This is the Border member
        /// Bind loaded into that picker.
        /// </summary>
        void SaveNeedleRightTicklineColor() {
            settings.Border.BorderColor = colorPickerRowLineColor2.Color;
            RaiseChanged(EventArgs.Empty);

        }
        void SaveNeedleRightFontSize() {
            settings.Border.BorderWidth = sliderRowFontSize.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightTickLineOffset() {
            settings.Border.Radius = sliderRowTicklineOffset.Value;
            RaiseChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The Background handlers store the position slider in Alpha, the width slider in Scale
        /// and the text colour in Fill, matching what Bind read.
        /// </summary>
        void SaveNeedleRightTextPositionX() {
            settings.Background.Alpha = sliderRowTextPositionX.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightTextWidth() {
            settings.Background.Scale = sliderRowTextWidth.Value;
            RaiseChanged(EventArgs.Empty);
        }
        void SaveNeedleRightTextColor() {
            settings.Background.Fill = colorPickerRowTextColor.Color;
            RaiseChanged(EventArgs.Empty);
        }
    }
}
