/*
 * Draws a labeled slider: a seek bar and an editable text field that both show one float value,
 * clamped to a min–max span. The seek bar has 1000 steps mapped linearly onto the span. Typing in
 * the field or dragging the bar updates currentValue, syncs the other control and then calls
 * ValueChanged, while setting Value from code syncs both controls without calling it. The updating
 * flag keeps these programmatic control writes from re-entering the change handlers. Callers set
 * the span with SetMinMax before assigning Value.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using App.Helpers;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
    public class SliderRow : LinearLayout
    {
        private TextView titleText;
        private EditText valueText;
        private SeekBar seekBar;
        /// <summary>
        /// A single action, so assigning it replaces any earlier listener. It is called only for
        /// user edits, never for Value set from code.
        /// </summary>
        internal System.Action ValueChanged;
        private float maximum = 1.0f;
        private float minimum = 0.0f;
        private float currentValue = 0.0f;
        private bool updating = false;
        /// <summary>
        /// Sets how many decimal places the text shows; with 3, 0.12345 shows as "0.123".
        /// </summary>
        private int decimals = 3;

        public SliderRow(Context context) : base(context)
        {
            Initialize();
        }

        protected SliderRow(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public SliderRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SliderRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// The setter clamps the value and rewrites both the text and the bar, but does not call
        /// ValueChanged.
        /// </summary>
        internal float Value
        {
            get
            {
                return currentValue;
            }
            set
            {
                SetValue(value, true);
            }
        }
        internal int Decimals
        {
            set
            {
                // A negative value is ignored and the previous precision is kept.
                if (value >= 0)
                {
                    decimals = value;
                }
            }
            get
            {
                return decimals;
            }
        }

        public void HideValueText()
        {
            valueText.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Clamps first; for example, with a span of 0–1, 1.4 becomes 1. The updating flag is
        /// raised around the control writes, and finally clears it even if a write throws.
        /// </summary>
        private void SetValue(float value, bool updateText)
        {
            if (value > maximum)
                value = maximum;
            else if (value < minimum)
                value = minimum;

            currentValue = value;

            updating = true;
            try
            {
                // updateText is false when the value came from the field itself, so the user's
                // typing is not overwritten with the rounded form.
                if (updateText)
                {
                    valueText.Text = Math.Round(value, decimals).ToString();
                }
                seekBar.Progress = ValueToProgress(value);
            }
            finally
            {
                updating = false;
            }
        }
        public void SetTitle(string title)
        {
            titleText.Text = title;
        }

        /// <summary>
        /// Does not re-clamp currentValue or move the bar, so Value should be assigned afterwards.
        /// </summary>
        public void SetMinMax(float min, float max)
        {
            minimum = min;
            maximum = max;
        }

        private void Initialize()
        {
            View ll = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.SliderRow, this);
            titleText = ll.FindViewById<TextView>(Resource.Id.SliderRow_TitleLabel);
            valueText = ll.FindViewById<EditText>(Resource.Id.SliderRow_ValueText);
            valueText.AfterTextChanged += new System.EventHandler<AfterTextChangedEventArgs>(OnValueTextChanged);

            seekBar = ll.FindViewById<SeekBar>(Resource.Id.SliderRow_SeekBar);
            // With 1000 steps, a span of 0–10 moves 0.01 per step.
            seekBar.Max = 1000;
            seekBar.ProgressChanged += new System.EventHandler<SeekBar.ProgressChangedEventArgs>(OnSeekBarProgressChanged);
        }

        private float ProgressToValue(int progress)
        {
            // For example, with a span of 0–10, progress 500 gives 5.
            return (maximum - minimum) / seekBar.Max * progress + minimum;
        }

        private int ValueToProgress(float value)
        {
            // Truncates toward zero: 2.3456 in a span of 0–10 gives 234.56 and then 234.
            return (int)((value - minimum) * seekBar.Max / (maximum - minimum));
        }

        private void OnValueTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            try
            {
                if (!updating)
                {
                    // Text that does not parse, such as an empty field or a lone minus sign, is
                    // ignored. A number outside the span is clamped in currentValue, while the
                    // field keeps the text as typed.
                    if (float.TryParse(valueText.Text, out float n) && n != currentValue)
                    {
                        SetValue(n, false);
                        System.Action action = ValueChanged;
                        if (action != null)
                        {
                            action();
                        }
                    }
                }
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }

        private void OnSeekBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            try
            {
                if (!updating)
                {
                    float n = ProgressToValue(e.Progress);
                    if (currentValue != n)
                    {
                        // Goes through the Value setter, so the text is rewritten; the bar's own
                        // ProgressChanged is suppressed by updating.
                        Value = n;
                        System.Action action = ValueChanged;
                        if (action != null)
                        {
                            action();
                        }
                    }
                }
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }
    }
}
