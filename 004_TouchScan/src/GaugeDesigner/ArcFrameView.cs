/*
 * Binds a ValueStyle to the editing panel for the arc gauge's frame. BindStyle casts the style it
 * is given and lets the base class bind its own rows. It then loads a colour-scheme spinner and
 * four more sliders from fields of that style and wires a handler to each one. Every handler
 * writes its control's value back into the field it was read from and calls RaiseChanged so
 * listeners can redraw. BindStyle must run before any handler fires, because each handler
 * dereferences frame and its own control field.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Localization;
using WelmeBex.Mobile.Applications.Adapters;
using WelmeBex.Mobile.Applications.Gauges.Designer;

namespace GaugeDesigner
{
	[Android.Runtime.Register("sgadfv")]
	class ArcFrameView : SGaugeDesignerFrameView
	{
		/// <summary>
		/// The style being edited. It is assigned in BindStyle, and each handler below reads it and
		/// writes to it.
		/// </summary>
		ValueStyle frame;
		Spinner colorSchemeSpinner;
		/// <summary>
		/// Kept as a field so OnColorSchemeSelected can map the spinner's selected position back to
		/// a ColorScheme value.
		/// </summary>
		EnumArrayAdapter<ColorScheme> colorSchemeAdapter;
		SliderRow lineLengthSlider;
		SliderRow horizontalOffsetSlider;
		SliderRow shadowOffsetSlider;
		SliderRow startOffsetSlider;

		protected ArcFrameView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public ArcFrameView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ArcFrameView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		/// <summary>
		/// Inflates into this view itself, so the FindViewById lookups in BindStyle search this
		/// layout's children.
		/// </summary>
		protected override void InflateLayout()
		{
			var inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
			inflater.Inflate(2131427541, this);
		}

		internal override void BindStyle(ShadowEffect style)
		{
			// This is assigned before base.BindStyle and before any handler is wired, so frame is
			// already set whenever this class's handlers run.
			frame = (ValueStyle)style;
			base.BindStyle(style);

			colorSchemeSpinner = FindViewById<Spinner>(2131231118);
			// The list holds every ColorScheme value, and GetItemIndex finds the position of
			// frame.SecondaryColor so the spinner opens on the current scheme.
			var options = new List<ColorScheme>(ItemModels.EnumValues.GetValues<ColorScheme>());
			colorSchemeAdapter = new EnumArrayAdapter<ColorScheme>(Context, Android.Resource.Layout.SimpleSpinnerItem, options);
			colorSchemeSpinner.Adapter = colorSchemeAdapter;
			colorSchemeSpinner.SetSelection(colorSchemeAdapter.GetItemIndex(frame.SecondaryColor));
			colorSchemeSpinner.ItemSelected += OnColorSchemeSelected;

			lineLengthSlider = FindViewById<SliderRow>(2131231139);
			lineLengthSlider.Visibility = ViewStates.Visible;
			// The line length slider spans 0 to 0.25 and round-trips through frame.PrimaryColor.
			lineLengthSlider.SetMinMax(0, 0.25f);
			lineLengthSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.LineLengthText);
			lineLengthSlider.Value = frame.PrimaryColor;
			lineLengthSlider.ValueChanged = OnLineLengthChanged;

			horizontalOffsetSlider = FindViewById<SliderRow>(2131231143);
			horizontalOffsetSlider.Visibility = ViewStates.Visible;
			horizontalOffsetSlider.SetMinMax(-0.5f, 0.5f);
			horizontalOffsetSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.HorizontalPositionText);
			horizontalOffsetSlider.Value = frame.SeptenaryWidth;
			horizontalOffsetSlider.ValueChanged = OnHorizontalOffsetChanged;

			// The three sliders inherited from the base class only get new ranges and starting
			// values here. Position and value position span -0.5 to 0.5, and value-frame position
			// spans -1 to 1. They are loaded from SenaryWidth, Enabled and PrimaryWidth.
			positionSlider.SetMinMax(-0.5f, 0.5f);
			positionSlider.Value = frame.SenaryWidth;

			valuePositionSlider.SetMinMax(-0.5f, 0.5f);
			valuePositionSlider.Value = frame.Enabled;

			valueFramePositionSlider.SetMinMax(-1, 1);
			valueFramePositionSlider.Value = frame.PrimaryWidth;

			// The shadow offset slider spans -0.5 to 0.5 and is tied to frame.QuinaryColor.
			shadowOffsetSlider = FindViewById<SliderRow>(2131231153);
			shadowOffsetSlider.Visibility = ViewStates.Visible;
			shadowOffsetSlider.SetMinMax(-0.5f, 0.5f);
			shadowOffsetSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.HorizontalPositionText);
			shadowOffsetSlider.Value = frame.QuinaryColor;
			shadowOffsetSlider.ValueChanged = OnShadowOffsetChanged;

			// The start offset slider spans -1 to 1 and is tied to frame.TertiaryColor.
			startOffsetSlider = FindViewById<SliderRow>(2131231148);
			startOffsetSlider.Visibility = ViewStates.Visible;
			startOffsetSlider.SetMinMax(-1, 1);
			startOffsetSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.HorizontalPositionText);
			startOffsetSlider.Value = frame.TertiaryColor;
			startOffsetSlider.ValueChanged = OnStartOffsetChanged;
		}

		/// <summary>
		/// Both event arguments are ignored. The new value comes from SelectedItemPosition, which
		/// is mapped through the adapter to a ColorScheme.
		/// </summary>
		void OnColorSchemeSelected(object _1, AdapterView.ItemSelectedEventArgs _2)
		{
			frame.SecondaryColor = colorSchemeAdapter.GetItem(colorSchemeSpinner.SelectedItemPosition);

			RaiseChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Each slider handler follows the same two steps: copy the slider's value into its frame
		/// field, then raise Changed. The arc designer activity forwards that event to
		/// model.RaiseChanged.
		/// </summary>
		void OnLineLengthChanged()
		{
			frame.PrimaryColor = lineLengthSlider.Value;
			RaiseChanged(EventArgs.Empty);
		}

		void OnHorizontalOffsetChanged()
		{
			frame.SeptenaryWidth = horizontalOffsetSlider.Value;
			RaiseChanged(EventArgs.Empty);
		}

		void OnShadowOffsetChanged()
		{
			frame.QuinaryColor = shadowOffsetSlider.Value;
			RaiseChanged(EventArgs.Empty);
		}

		void OnStartOffsetChanged()
		{
			frame.TertiaryColor = startOffsetSlider.Value;
			RaiseChanged(EventArgs.Empty);
		}
	}
}
