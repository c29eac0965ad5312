/*
 * Wraps an OxyPlot Android view around an IndexedPlotModel so callers can turn zooming and panning
 * on or off as two flags, each copied onto every axis of the model. OnTouchEvent reads those
 * flags: it passes touches to the base plot view only when one of them is set, and otherwise
 * consumes them without letting the base view act. Zoom and pan notifications live in two delegate
 * fields, updated by compare-and-swap loops in their add and remove accessors. The constructor
 * assigns Model, which ZoomEnabled, PanEnabled and ResetAxes need because they walk its axes.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using OxyPlot.Xamarin.Android;

namespace App.Fragments
{
	class ChartPlotView : PlotView
	{
		private bool isZoomEnabled;
		private bool isPanEnabled;
		private EventHandler<PlotEventArgs> zoomChanged;
        private EventHandler<PlotEventArgs> panChanged;

        internal bool ZoomEnabled
		{
			get
			{
				return this.isZoomEnabled;
			}
			set
			{
				isZoomEnabled = value;

				RegisterEvents(value);

				// Only axes already in the model are updated; axes added later keep their own zoom
				// setting.
				foreach (var axis in this.Model.Axes)
				{
					axis.IsZoomEnabled = value;
				}
			}
		}

		internal bool PanEnabled
		{
			get
			{
				return isPanEnabled;
			}
			set
			{
				isPanEnabled = value;

				foreach (var axis in this.Model.Axes)
				{
					axis.IsPanEnabled = value;
				}
			}
		}

		private void RegisterEvents(bool mapIsVisible)
		{
		}

		internal event EventHandler<PlotEventArgs> ZoomChanged
		{
			add
			{
				// Lock-free add: read the delegate, build the combined one, and store it only if
				// the field still holds what was read; otherwise CompareExchange returns the newer
				// value and the loop retries with it.
				EventHandler<PlotEventArgs> current = this.zoomChanged;
				EventHandler<PlotEventArgs> original;
				do
				{
					original = current;
					EventHandler<PlotEventArgs> next = (EventHandler<PlotEventArgs>)Delegate.Combine(original,
																								  value);
					current = System.Threading.Interlocked.CompareExchange(ref this.zoomChanged,
																	next,
																	original);
				}
				while (current != original);
			}
			remove
			{
				// Same retry loop as add, using Delegate.Remove; removing a handler that isn't
				// subscribed leaves the list unchanged, and removing the last one leaves null.
				EventHandler<PlotEventArgs> current = this.zoomChanged;
				EventHandler<PlotEventArgs> original;
				do
				{
					original = current;
					EventHandler<PlotEventArgs> next = (EventHandler<PlotEventArgs>)Delegate.Remove(original,
																								 value);
					current = System.Threading.Interlocked.CompareExchange(ref this.zoomChanged,
																  next,
																  original);
				} while (current != original);
			}
		}

		protected void OnZoomChanged(PlotEventArgs eventArgs)
		{
			// Copying to a local first means a concurrent unsubscribe between the null check and
			// the call cannot null the delegate being invoked.
			EventHandler<PlotEventArgs> notificationHandler = this.zoomChanged;

			if (notificationHandler != null)
			{
				notificationHandler(this, eventArgs);
			}
		}

		internal event EventHandler<PlotEventArgs> PanChanged
		{
			add
			{
				EventHandler<PlotEventArgs> current = this.panChanged;
				EventHandler<PlotEventArgs> original;
				do
				{
					original = current;
					EventHandler<PlotEventArgs> next = (EventHandler<PlotEventArgs>)Delegate.Combine(original,
																								  value);
					current = System.Threading.Interlocked.CompareExchange(ref this.panChanged,
																	next,
																	original);
				}
				while (current != original);
			}
			remove
			{
				EventHandler<PlotEventArgs> current = this.panChanged;
				EventHandler<PlotEventArgs> original;
				do
				{
					original = current;
					EventHandler<PlotEventArgs> next = (EventHandler<PlotEventArgs>)Delegate.Remove(original,
																								 value);
					current = System.Threading.Interlocked.CompareExchange(ref this.panChanged,
																  next,
																  original);
				} while (current != original);
			}
		}

		protected void OnPanChanged(PlotEventArgs eventArgs)
		{
			EventHandler<PlotEventArgs> notificationHandler = this.panChanged;

			if (notificationHandler != null)
			{
				notificationHandler(this, eventArgs);
			}
		}

		internal ChartPlotView(Context context, IAttributeSet attrs, IndexedPlotModel plotModel) : base(context, attrs)
		{
			// Model must be set here, because the axis loops in ZoomEnabled, PanEnabled and
			// ResetAxes read this.Model.Axes.
			this.Model = plotModel;
			this.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

        internal System.Drawing.Color BackgroundColor
		{
			set
			{
				// Copies each System.Drawing channel into an Android colour, alpha included; for
				// example A=255, R=0, G=128, B=255 becomes opaque 0xFF0080FF.
				this.SetBackgroundColor(Color.Argb(value.A, value.R, value.G, value.B));
			}
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			if (this.isZoomEnabled || this.isPanEnabled)
			{
				return base.OnTouchEvent(e);
			}

			// Returning true claims the touch while both modes are off, so the base view's zoom
			// and pan handling never receives it.
			return true;
		}

		internal void ResetAxes()
		{
			// Resets each axis's zoom and pan, and Invalidate then asks the view to redraw.
			foreach (var axis in this.Model.Axes)
			{
				axis.Reset();
			}

            Invalidate();
		}

		internal void RefreshPlot()
		{
            // Passing true asks OxyPlot to update the model's data before redrawing, so changed
            // series values are picked up.
            InvalidatePlot(true);
		}
	}

	/// <summary>
	/// Carries the view a zoom or pan notification refers to; View can be set only through the
	/// constructor.
	/// </summary>
	class PlotEventArgs : EventArgs
	{
		private ChartPlotView view;

		internal PlotEventArgs(ChartPlotView view)
		{
			this.View = view;
		}

		internal ChartPlotView View
		{
			get
			{
				return this.view;
			}
			private set
			{
				this.view = value;
			}
		}
	}
}
