/*
 * Shows and edits one ColorStop. Bind keeps a reference to the stop and sets up two sliders and a
 * color row over it, and each row's callback writes straight into that stop and raises Changed.
 * The view never removes itself or its stop: the delete button only raises RemoveRequested
 * carrying the bound stop, and the owner acts on it. The owner calls Bind and SetLabelIndex
 * separately, and Bind must come before any edit, because range is null until then.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using App.Gauges;
using App.Helpers;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
    public class SGaugeRangeView : LinearLayout
    {
        /// <summary>
        /// This is the same object the owner keeps in its stop list, so edits made here are visible
        /// there without copying.
        /// </summary>
        private ColorStop range;
        private SliderRow minRow;
        private SliderRow maxRow;
        private ColorPickerRow colorRow;

        protected SGaugeRangeView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public SGaugeRangeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SGaugeRangeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Only the delete button is wired here; the rows are wired in Bind, because they need the
        /// stop.
        /// </summary>
        private void Initialize()
        {
            ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.SGaugeRangeView, this);

            FindViewById<Button>(Resource.Id.SGaugeRangeView_DeleteButton).Click += new System.EventHandler(OnDeleteClick);
        }

        /// <summary>
        /// Inserts the index into the range_format string resource through string.Format. The owner
        /// passes the zero-based position of the stop.
        /// </summary>
        internal void SetLabelIndex(int index)
        {
            FindViewById<TextView>(Resource.Id.SGaugeRangeView_Name).Text = string.Format(Context.Resources.GetString(Resource.String.range_format), index);
        }

        /// <summary>
        /// Both sliders get the span [min, max] before their values are set, so out-of-span stop
        /// values display clamped. The min row edits Position and the max row edits Value.
        /// </summary>
        internal void Bind(ColorStop stop, float min, float max)
        {
            range = stop;

            minRow = FindViewById<SliderRow>(Resource.Id.SGaugeRangeView_MinValue);
            minRow.SetTitle(Strings.MinText);
            minRow.SetMinMax(min, max);
            minRow.Value = range.Position;
            minRow.ValueChanged = new System.Action(OnMinChanged);

            maxRow = FindViewById<SliderRow>(Resource.Id.SGaugeRangeView_MaxValue);
            maxRow.SetTitle(Strings.MaxText);
            maxRow.SetMinMax(min, max);
            maxRow.Value = range.Value;
            maxRow.ValueChanged = new System.Action(OnMaxChanged);

            colorRow = FindViewById<ColorPickerRow>(Resource.Id.SGaugeRangeView_Color);
            colorRow.SetCaption(Strings.ColorText);
            colorRow.Color = range.Color;
            colorRow.onColorChanged = new System.Action(OnColorChanged);
        }

        /// <summary>
        /// Raises RemoveRequested with the bound stop. An exception from the owner's handler is
        /// logged here and not rethrown.
        /// </summary>
        private void OnDeleteClick(object sender, System.EventArgs e)
        {
            try
            {
                OnRemoveRequested(new RangeEventArgs(range));
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }

        private System.EventHandler<RangeEventArgs> removeRequestedHandler;
        /// <summary>
        /// Uses the same lock-free CompareExchange loop as Changed below, so concurrent add and
        /// remove calls cannot drop one another.
        /// </summary>
        internal event System.EventHandler<RangeEventArgs> RemoveRequested
        {
            add
            {
                System.EventHandler<RangeEventArgs> releasePatternExchange;
                System.EventHandler<RangeEventArgs> releasePatternCurrent = removeRequestedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler<RangeEventArgs> eventHandler3 = (System.EventHandler<RangeEventArgs>)System.Delegate.Combine(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref removeRequestedHandler, eventHandler3, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
            remove
            {
                System.EventHandler<RangeEventArgs> releasePatternExchange;
                System.EventHandler<RangeEventArgs> releasePatternCurrent = removeRequestedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler<RangeEventArgs> eventHandler = (System.EventHandler<RangeEventArgs>)System.Delegate.Remove(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref removeRequestedHandler, eventHandler, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
        }
        /// <summary>
        /// Works from a local copy of the delegate, so an unsubscribe between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        private void OnRemoveRequested(RangeEventArgs e)
        {
            System.EventHandler<RangeEventArgs> releasePatternExchange = removeRequestedHandler;
            if (releasePatternExchange != null)
            {
                releasePatternExchange(this, e);
            }
        }

        private System.EventHandler changedHandler;
        internal event System.EventHandler Changed
        {
            add
            {
                System.EventHandler releasePatternExchange;
                System.EventHandler releasePatternCurrent = changedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler eventHandler3 = (System.EventHandler)System.Delegate.Combine(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref changedHandler, eventHandler3, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
            remove
            {
                System.EventHandler releasePatternExchange;
                System.EventHandler releasePatternCurrent = changedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler eventHandler = (System.EventHandler)System.Delegate.Remove(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref changedHandler, eventHandler, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
        }
        protected void OnChanged(System.EventArgs e)
        {
            System.EventHandler releasePatternExchange = changedHandler;
            if (releasePatternExchange != null)
            {
                releasePatternExchange(this, e);
            }
        }

        /// <summary>
        /// The slider value is already clamped to the span given in Bind.
        /// </summary>
        private void OnMinChanged()
        {
            range.Position = minRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnMaxChanged()
        {
            range.Value = maxRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnColorChanged()
        {
            range.Color = colorRow.Color;
            OnChanged(System.EventArgs.Empty);
        }

        /// <summary>
        /// Carries the stop to remove; the private setter keeps it read-only for receivers.
        /// </summary>
        internal class RangeEventArgs : System.EventArgs
        {
            private ColorStop range;

            public RangeEventArgs(ColorStop range)
            {
                Range = range;
            }

            public ColorStop Range { get => range; private set => range = value; }
        }
    }
}
