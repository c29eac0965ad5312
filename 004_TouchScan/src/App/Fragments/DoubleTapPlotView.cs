/*
 * Wraps an OxyPlot PlotView so that it fills its parent, reports double taps, and offers helpers
 * to reset the zoom and redraw. Taps are counted from finger-up events, and tapCount and
 * firstTapTime carry the state from one touch event to the next. ModelEventArgs carries a
 * SeriesKind value for ModelChanged listeners.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using OxyPlot.Xamarin.Android;

namespace App.Fragments
{
	internal class DoubleTapPlotView : PlotView
	{
		/// <summary>
		/// Largest gap, in milliseconds, between the first and second finger-up for the pair to
		/// count as a double tap.
		/// </summary>
		private const double DoubleTapInterval = 300d;

		private int tapCount;
		private DateTime firstTapTime;

		internal event EventHandler DoubleTapped;
		internal event EventHandler<ModelEventArgs> ModelChanged;

		internal DoubleTapPlotView (Context context, IAttributeSet attrs, IndexedPlotModel model) : base (context, attrs)
		{
			Model = model;
			LayoutParameters = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

		internal System.Drawing.Color BackgroundColor
		{
			set
			{
				SetBackgroundColor (Android.Graphics.Color.Argb (value.A, value.R, value.G, value.B));
			}
		}

		/// <summary>
		/// A double tap fires when the second finger-up comes within 300 ms of the first. For
		/// example, lifts at 0 ms and 250 ms fire DoubleTapped and reset the count, while a second
		/// lift at 400 ms becomes the new first tap. The method always returns true without calling
		/// the base handler.
		/// </summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			if ((e.Action & MotionEventActions.Mask) == MotionEventActions.Up)
			{
				tapCount++;
				if (tapCount == 1)
				{
					firstTapTime = DateTime.Now;
				}
				else if (tapCount == 2)
				{
					// check interval between 2 clicks
					if ((DateTime.Now - firstTapTime).TotalMilliseconds <= DoubleTapInterval)
					{
						tapCount = 0;
						// this is a double click; fire off double click event
						DoubleTapped?.Invoke (this, EventArgs.Empty);
					}
					else
					{
						tapCount = 1;
						firstTapTime = DateTime.Now;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Resets every axis of the model and redraws without asking for data to be updated.
		/// </summary>
		internal void ResetAxes ()
		{
			foreach (OxyPlot.Axes.Axis axis in Model.Axes)
			{
				axis.Reset ();
			}
			InvalidatePlot (false);
		}

		internal void Refresh ()
		{
			InvalidatePlot (true);
		}
	}

	internal class ModelEventArgs : EventArgs
	{
		private readonly SeriesKind model;

		internal ModelEventArgs (SeriesKind model)
		{
			this.model = model;
		}

		internal SeriesKind Model
		{
			get
			{
				return model;
			}
		}
	}
}
