/*
 * Wraps a fixed set of TextViews as one grid row and recolors them together. Setting TextColor or
 * BackgroundColor stores the value and, when the column array is not null, pushes it into every
 * column's text or GradientDrawable background. The constructor applies only the default
 * background, and Reset restores both default colors.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelmeBex.Mobile.Applications.Performance {
    /// <summary>
    /// To store the data in the grid view to show the _test result as  
    /// </summary>
    public sealed class PerformanceFeatureGridRow {
        #region Member Variables :
        /// <summary>
        /// Stroke width in pixels, taken from the constructor's borderPixels and used each time
        /// TextColor redraws the column borders.
        /// </summary>
        private int borderWidth;

        internal static readonly Android.Graphics.Color DefaultBackgroundColor = Android.Graphics.Color.Rgb(25, 25, 25);
        private static readonly Android.Graphics.Color DefaultTextColor = Android.Graphics.Color.White;

        private Android.Widget.TextView[] columnViews;
        private Android.Graphics.Color backgroundColor;

        /// <summary>
        /// The text views that make up this row's columns.
        /// </summary>
        public Android.Widget.TextView[] ColumnTextViews {
            get {
                return columnViews;
            }
            private set {
                columnViews = value;
            }
        }

        /// <summary>
        /// Starts as white, but the constructor never applies it, so the views keep their own text
        /// color until TextColor is set or Reset runs.
        /// </summary>
        private Android.Graphics.Color textColor = DefaultTextColor;

        /// <summary>
        /// Sets the border and text color for this row.
        /// </summary>
        public Android.Graphics.Color TextColor {
            get {
                return textColor;
            }
            set {
                textColor = value;

                if (ColumnTextViews != null) {
                    foreach (TextView textView in ColumnTextViews) {
                        textView.SetTextColor(value);

                        // Columns whose background is not a GradientDrawable get only the new text
                        // color and no border change.
                        GradientDrawable drawable = textView.Background as GradientDrawable;
                        if (drawable != null) {
                            drawable.SetStroke(borderWidth, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the background color for this row.
        /// </summary>
        public Android.Graphics.Color BackgroundColor {
            get {
                return backgroundColor;
            }
            set {
                backgroundColor = value;

                if (ColumnTextViews != null) {
                    foreach (TextView textView in ColumnTextViews) {
                        GradientDrawable drawable = textView.Background as GradientDrawable;
                        if (drawable != null) {
                            // SetColor changes only the fill, so a border color set through
                            // TextColor stays as it was.
                            drawable.SetColor(value);
                        }
                    }
                }
            }
        }
        #endregion
        #region Methods :

        public PerformanceFeatureGridRow(TextView textTextView, TextView valueTextView, int borderPixels)
            : this(new TextView[] { textTextView, valueTextView }, borderPixels) {
        }

        /// <summary>
        /// Three columns: a label, a time value and a speed value, in that order.
        /// </summary>
        public PerformanceFeatureGridRow(TextView textTextView, TextView timeValueTextView, TextView speedValueTextView, int borderPixels)
            : this(new TextView[] { textTextView, timeValueTextView, speedValueTextView }, borderPixels) {
        }

        public PerformanceFeatureGridRow(TextView[] columnTextViews, int borderPixels) {
            ColumnTextViews = columnTextViews;
            // Runs after ColumnTextViews is assigned so the setter can reach the views and fill
            // each GradientDrawable background with rgb(25, 25, 25).
            BackgroundColor = DefaultBackgroundColor;
            borderWidth = borderPixels;
        }

        /// <summary>
        /// Puts the colors back in the original state.
        /// </summary>
        public void Reset() {
            BackgroundColor = DefaultBackgroundColor;
            // Background goes first, then text, which also repaints every border stroke at
            // borderWidth.
            TextColor = DefaultTextColor;
        }
        #endregion
    }
}
