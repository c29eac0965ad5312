/*
 * Frame panel for the compass gauge. BindStyle casts the style to BevelEffect and lets the base
 * class bind its rows. It then hides the font and value-frame rows, leaving the base class's other
 * frame controls.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using App.Gauges;
using App.Localization;
using WelmeBex.Mobile.Applications.Gauges.Designer;

namespace GaugeDesigner
{
	[Android.Runtime.Register("")]
	class CompassFrameView : SGaugeDesignerFrameView
	{
		BevelEffect frame;

		protected CompassFrameView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public CompassFrameView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public CompassFrameView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		protected override void InflateLayout()
		{
			var inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
			inflater.Inflate(2131427543, this);
		}

		internal override void BindStyle(ShadowEffect style)
		{
			frame = (BevelEffect)style;
			base.BindStyle(style);
			// The rows are hidden only after base.BindStyle has run, so whatever the base binds
			// stays out of view.
			HideFontRows();
			HideValueFrameRows();
		}
	}
}
