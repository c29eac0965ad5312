/*
 * Panel that edits a ShadowSettings2 used as the compass rose. Every constructor inflates the same
 * layout. BindModel then finds a checkbox, three sliders and a colour row, loads each from one
 * field of the model and hooks up a handler. Each handler writes its control's value into that
 * field and raises Changed, which the compass designer activity subscribes to. BindModel must be
 * called before the user can touch a control, since every handler uses rose.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Localization;
using WelmeBex.Mobile.Applications.Gauges.Designer;

namespace GaugeDesigner
{
	[Android.Runtime.Register("")]
	class CompassRoseView : Android.Widget.LinearLayout
	{
		ShadowSettings2 rose;
		CheckBox visibleCheckBox;
		SliderRow widthSlider;
		SliderRow majorLengthSlider;
		SliderRow minorLengthSlider;
		ColorPickerRow colorRow;

		/// <summary>
		/// The JNI handle constructor also calls Initialize, so a view re-created from a Java
		/// handle still has its child views.
		/// </summary>
		protected CompassRoseView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
			Initialize();
		}

		public CompassRoseView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public CompassRoseView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			var inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
			inflater.Inflate(2131427544, this);
		}

		/// <summary>
		/// The controls map to the model as follows: checkbox to Enabled, width (0 to 0.25) to
		/// BlurRadius, major and minor length (0 to 1) to OffsetX and OffsetY, and colour row to
		/// Color. Calling this again rebinds the same controls. The slider and colour handlers are
		/// assigned and the checkbox listener is set, so each replaces the previous one.
		/// </summary>
		internal void BindModel(ShadowSettings2 style)
		{
			rose = style;

			visibleCheckBox = FindViewById<CheckBox>(2131231127);
			visibleCheckBox.Text = WelmeBex.Resources.Dashboard.Strings.VisibleText;
			visibleCheckBox.Checked = rose.Enabled;
			visibleCheckBox.SetOnCheckedChangeListener(new CheckedChangeListener(OnVisibleChanged));

			widthSlider = FindViewById<SliderRow>(2131231128);
			widthSlider.SetTitle(WelmeBex.Resources.General.Strings.WidthText);
			widthSlider.SetMinMax(0, 0.25f);
			widthSlider.Value = rose.BlurRadius;
			widthSlider.ValueChanged = OnWidthChanged;

			majorLengthSlider = FindViewById<SliderRow>(2131231125);
			majorLengthSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.MajorLengthText);
			majorLengthSlider.SetMinMax(0, 1);
			majorLengthSlider.Value = rose.OffsetX;
			majorLengthSlider.ValueChanged = OnMajorLengthChanged;

			minorLengthSlider = FindViewById<SliderRow>(2131231126);
			minorLengthSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.MinorLengthText);
			minorLengthSlider.SetMinMax(0, 1);
			minorLengthSlider.Value = rose.OffsetY;
			minorLengthSlider.ValueChanged = OnMinorLengthChanged;

			colorRow = FindViewById<ColorPickerRow>(2131231124);
			colorRow.SetCaption(WelmeBex.Resources.General.Strings.MinColorText);
			colorRow.Color = rose.Color;
			colorRow.onColorChanged = OnColorChanged;
		}

		/// <summary>
		/// Raised after every edit. With no subscriber, OnChanged does nothing because of the
		/// null-conditional invoke.
		/// </summary>
		internal event EventHandler Changed;

		protected void OnChanged(EventArgs e) => Changed?.Invoke(this, e);

		/// <summary>
		/// val is the checkbox's new checked state, stored straight into rose.Enabled.
		/// </summary>
		void OnVisibleChanged(bool val)
		{
			rose.Enabled = val;
			OnChanged(EventArgs.Empty);
		}

		void OnWidthChanged()
		{
			rose.BlurRadius = widthSlider.Value;
			OnChanged(EventArgs.Empty);
		}

		void OnMajorLengthChanged()
		{
			rose.OffsetX = majorLengthSlider.Value;
			OnChanged(EventArgs.Empty);
		}

		void OnMinorLengthChanged()
		{
			rose.OffsetY = minorLengthSlider.Value;
			OnChanged(EventArgs.Empty);
		}

		void OnColorChanged()
		{
			rose.Color = colorRow.Color;
			OnChanged(EventArgs.Empty);
		}
	}
}
