/*
 * Provides a form row that edits one colour through a swatch panel, a hex text box and a picker
 * dialog, converting between System.Drawing and Android colours. Every constructor inflates the
 * layout and wires the events. When the swatch raises ColorChanged, a ColorPickerDialog opens, and
 * its colour is copied back into the swatch and the hex text when it is dismissed. Typing in the
 * hex box parses the text and updates the swatch. Both paths then call onColorChanged if it is
 * set.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using MonoDroid.ColorPickers;
using System.Drawing;
using Android.Graphics;
using Android.Text;
using System.Globalization;
using App.Helpers;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
    public class ColorPickerRow : LinearLayout
    {
        View view;
        ColorPickerPanelView colorPanel;
        TextView captionText;
        EditText hexText;
        /// <summary>
        /// Callback run after the colour changes through the dialog or the hex box; it may be null,
        /// and each caller checks for that first.
        /// </summary>
        internal Action onColorChanged;

        #region Constructors

        public ColorPickerRow(Context context)
            : base(context)
        {
            InflateLayout();
        }

        protected ColorPickerRow(IntPtr l, Android.Runtime.JniHandleOwnership m) : base(l, m)
        {
            InflateLayout();
        }

        public ColorPickerRow(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            InflateLayout();
        }

        public ColorPickerRow(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            InflateLayout();
        }
        #endregion

        /// <summary>
        /// Reading converts the swatch colour. Writing sets the swatch and the ARGB value as
        /// lowercase hex, which also runs HexTextAfterChanged through the AfterTextChanged handler.
        /// For example, opaque red has ToArgb -65536, which formats as "ffff0000".
        /// </summary>
        internal System.Drawing.Color Color
        {
            get
            {
                return ToDrawingColor(colorPanel.Color);
            }
            set
            {
                colorPanel.Color = ToAndroidColor(value);
                hexText.Text = value.ToArgb().ToString("x");
            }
        }

        internal void SetCaption(string l)
        {
            captionText.Text = l;
        }

        /// <summary>
        /// Every field except onColorChanged is assigned here, so each constructor calls this
        /// before the row can be used.
        /// </summary>
        private void InflateLayout()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            view = inflater.Inflate(2131427361, this);

            captionText = view.FindViewById<TextView>(2131230734);
            colorPanel = view.FindViewById<ColorPickerPanelView>(2131230733);
            hexText = view.FindViewById<EditText>(2131230735);

            hexText.AfterTextChanged += HexTextAfterChanged;

            colorPanel.ColorChanged += (_, __) =>
            {
                try
                {
                    // The dialog starts from the swatch's current colour and shows an alpha
                    // slider, so transparency can be picked as well.
                    var cpd = new ColorPickerDialog(Context, colorPanel.Color);
                    cpd.AlphaSliderVisible = true;
                    cpd.DismissEvent += (s, e) =>
                    {
                        try
                        {
                            colorPanel.Color = cpd.Color;
                            hexText.Text = cpd.Color.ToArgb().ToString("x");
                            var handler = onColorChanged;
                            if (handler != null)
                            {
                                handler();
                            }
                        }
                        catch (Exception e1)
                        {
                            AppCore.ErrorReporter.LogException(e1);
                        }
                        // Runs after the copy-back whether or not it threw, because the catch
                        // above only logs the error.
                        cpd.Dispose();
                    };

                    cpd.Show();
                }
                catch (Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            };
        }

        void HexTextAfterChanged(object l, AfterTextChangedEventArgs m)
        {
            try
            {
                int i;
                // HexNumber accepts up to eight hex digits with no 0x prefix. Text that does not
                // parse is ignored and leaves the swatch unchanged.
                if (int.TryParse(hexText.Text, NumberStyles.HexNumber, null, out i))
                {
                    // GetBytes puts the low byte first on little-endian hardware, so r[0] is blue,
                    // r[1] green, r[2] red and r[3] alpha.
                    var r = BitConverter.GetBytes(i);
                    byte alpha;
                    // Six or fewer digits leave the top byte zero, so alpha defaults to opaque:
                    // "ff0000" gives 0x00FF0000, length 6, alpha 255. A nonzero top byte or seven
                    // or more digits keeps the typed alpha, so "80ff0000" gives alpha 0x80.
                    if (r[3] != 0 || hexText.Text.Length >= 7) {
                        alpha = r[3];
                    } else {
                        alpha = 255;
                    }
                    var result = System.Drawing.Color.FromArgb(alpha, r[2], r[1], r[0]);
                    colorPanel.Color = ToAndroidColor(result);
                    var handler = onColorChanged;
                    if (handler != null)
                    {
                        handler();
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.ErrorReporter.LogException(e);
            }
        }

        /// <summary>
        /// Android's Color constructor takes red, green, blue, alpha in that order, while FromArgb
        /// below takes alpha first.
        /// </summary>
        private static Android.Graphics.Color ToAndroidColor(System.Drawing.Color l)
        {
            return new Android.Graphics.Color(l.R, l.G, l.B, l.A);
        }

        private static System.Drawing.Color ToDrawingColor(Android.Graphics.Color l)
        {
            return System.Drawing.Color.FromArgb(l.A, l.R, l.G, l.B);
        }
    }
}
