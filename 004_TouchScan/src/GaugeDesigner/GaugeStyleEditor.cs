/*
 * Presents a ShadowSettings value as a panel of slider and color rows inflated from a layout
 * resource, so that the user can edit it. Each constructor inflates the rows. LoadStyle must then
 * be called to find the rows, seed them from the settings and attach their handlers. Each handler
 * writes the row's new value into the style field and then raises StyleChanged with empty event
 * args. Until LoadStyle runs, the control fields are null and no edit reaches style.
 */
using System;
using System.Drawing;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Views;
using App.Gauges;
using WelmeBex.Mobile.Applications.Gauges.Designer;

namespace GaugeDesigner
{
    [Android.Runtime.Register("sggdav")]
    internal class GaugeStyleEditor : LinearLayout
    {
        #region Member Variables

        /// <summary>
        /// These are the settings being edited. LoadStyle sets them, and every row handler writes
        /// to them.
        /// </summary>
        ShadowSettings style;
        SliderRow outerLineWidthSlider;
        ColorPickerRow outerLineColorPicker;
        SliderRow innerLineWidthSlider;
        SliderRow fontScaleSlider;
        SliderRow labelCountSlider;
        ColorPickerRow axisColorPicker;
        SliderRow axisLineWidthSlider;
        ColorPickerRow labelColorPicker;

        #endregion

        internal event EventHandler StyleChanged;

        #region Constructor

        /// <summary>
        /// The Xamarin runtime uses this constructor to wrap an existing Java peer. Like the other
        /// constructors, it inflates the rows so that LoadStyle can find them.
        /// </summary>
        protected GaugeStyleEditor(IntPtr l, Android.Runtime.JniHandleOwnership m) : base(l, m)
        {
            InflateLayout();
        }

        public GaugeStyleEditor(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            InflateLayout();
        }

        public GaugeStyleEditor(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            InflateLayout();
        }
        #endregion

        private void InflateLayout()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated rows directly under this
            // LinearLayout, which is where LoadStyle's FindViewById calls search.
            inflater.Inflate(2131427548, this);
        }

        protected void RaiseStyleChanged(EventArgs l)
        {
            // Copying the delegate before the null check keeps an unsubscribe between the check
            // and the call from invoking null.
            var handler = StyleChanged;
            if (handler != null)
            {
                handler(this, l);
            }
        }

        /// <summary>
        /// Each block finds a row by id, labels it, sets its range and seeds it from a style
        /// property, and only then assigns its handler. Calling this again reassigns every handler
        /// and binds them to the new settings.
        /// </summary>
        internal void LoadStyle(ShadowSettings l)
        {
            style = l;

            outerLineWidthSlider = base.FindViewById<SliderRow>(2131231163);
            outerLineWidthSlider.SetTitle(WelmeBex.Resources.General.Strings.LineWidthText);
            // Offset is edited between 0.005 and 0.025. The Blur and Spread sliders start at 0, so
            // this is the only width that cannot reach zero.
            outerLineWidthSlider.SetMinMax(.005f, .025f);
            outerLineWidthSlider.Value = style.Offset;
            outerLineWidthSlider.ValueChanged = () =>
            {
                style.Offset = outerLineWidthSlider.Value;
                RaiseStyleChanged(EventArgs.Empty);
            };

            outerLineColorPicker = base.FindViewById<ColorPickerRow>(2131231162);
            outerLineColorPicker.SetCaption(WelmeBex.Resources.General.Strings.ColorText);
            outerLineColorPicker.Color = style.ShadowColor;
            outerLineColorPicker.onColorChanged = () =>
            {
                style.ShadowColor = outerLineColorPicker.Color;
                RaiseStyleChanged(EventArgs.Empty);
            };

            innerLineWidthSlider = base.FindViewById<SliderRow>(2131231161);
            innerLineWidthSlider.SetTitle(WelmeBex.Resources.General.Strings.LineWidthText);
            innerLineWidthSlider.SetMinMax(0, .025f);
            innerLineWidthSlider.Value = style.Blur;
            innerLineWidthSlider.ValueChanged = () =>
            {
                style.Blur = innerLineWidthSlider.Value;
                RaiseStyleChanged(EventArgs.Empty);
            };

            fontScaleSlider = base.FindViewById<SliderRow>(2131231160);
            fontScaleSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.FontScaleText);
            fontScaleSlider.SetMinMax(.01f, .1f);
            fontScaleSlider.Value = style.Opacity;
            fontScaleSlider.ValueChanged = () =>
            {
                style.Opacity = fontScaleSlider.Value;
                RaiseStyleChanged(EventArgs.Empty);
            };

            labelCountSlider = base.FindViewById<SliderRow>(2131231166);
            labelCountSlider.SetTitle(WelmeBex.Resources.General.Strings.NumberOfLabelsCaption);
            // Setting Decimals to 0 keeps this slider on whole numbers from 2 to 19. The handler's
            // int cast truncates, so a value of 7.0 is stored as Steps 7.
            labelCountSlider.SetMinMax(2, 19);
            labelCountSlider.Decimals = 0;
            labelCountSlider.Value = style.Steps;
            labelCountSlider.ValueChanged = () =>
            {
                style.Steps = (int)labelCountSlider.Value;
                RaiseStyleChanged(EventArgs.Empty);
            };

            axisColorPicker = base.FindViewById<ColorPickerRow>(2131231159);
            axisColorPicker.SetCaption(WelmeBex.Resources.General.Strings.AxisColorText);
            axisColorPicker.Color = style.HighlightColor;
            axisColorPicker.onColorChanged = () =>
            {
                style.HighlightColor = axisColorPicker.Color;
                RaiseStyleChanged(EventArgs.Empty);
            };

            axisLineWidthSlider = base.FindViewById<SliderRow>(2131231165);
            axisLineWidthSlider.SetTitle(WelmeBex.Resources.General.Strings.LineWidthText);
            axisLineWidthSlider.SetMinMax(0, .025f);
            axisLineWidthSlider.Value = style.Spread;
            axisLineWidthSlider.ValueChanged = () =>
            {
                style.Spread = axisLineWidthSlider.Value;
                RaiseStyleChanged(EventArgs.Empty);
            };

            labelColorPicker = base.FindViewById<ColorPickerRow>(2131231164);
            labelColorPicker.SetCaption(WelmeBex.Resources.General.Strings.ColorText);
            labelColorPicker.Color = style.TextColor;
            // The last row follows the same order as the others. After it is wired, each later
            // edit to any row raises StyleChanged once.
            labelColorPicker.onColorChanged = () =>
            {
                style.TextColor = labelColorPicker.Color;
                RaiseStyleChanged(EventArgs.Empty);
            };
        }
    }
}
