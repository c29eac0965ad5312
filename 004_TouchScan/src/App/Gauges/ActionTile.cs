/*
 * Tile that runs a configured action when tapped and draws that action's caption, wrapped and
 * centred, on its face. A short tap outside edit mode calls Execute. In DataPush mode Execute may
 * first show an error or confirmation dialog, then sets the refreshing flag and starts the action
 * off the UI thread; in Preview mode it only sets the flag. Whenever the flag ends up set, a pool
 * thread waits 500 ms and posts ClearRefreshing back to the UI thread, and taps in between are
 * ignored. DrawContent measures the caption through a Paint-backed TextMeasurer and lays it out
 * with SplitText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Views;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using Dashboards;
using App.Helpers;
using App.Localization;

namespace App.Gauges
{
    using Strings = WelmeBex.Resources.General.Strings;

    partial class ActionTile : BitmapGaugeView
    {
        /// <summary>
        /// Configuration of this tile. The constructor substitutes a new ActionItem for null, so it
        /// is never null afterwards, and its Changed event forces a full redraw.
        /// </summary>
        ActionItem view;
        /// <summary>
        /// Set when an accepted action starts and cleared by ClearRefreshing on the UI thread about
        /// 500 ms later. While it is set, Execute returns at once and FaceColor takes its other
        /// branch.
        /// </summary>
        bool refreshing;

        internal ActionItem ScaleFactor => view;

        internal override System.Drawing.Color FaceColor
        {
            get
            {
                // The idle state reads PrimaryColor through a ShadowEffect cast of the label
                // style. The refreshing state reads it from the style as declared.
                if (!refreshing)
                    return ((ShadowEffect)view.Label.Style).PrimaryColor;

                return view.Label.Style.PrimaryColor;
            }
        }

        string ActionText
        {
            get
            {
                // Called again on every draw, so the StartStopLogging caption switches between
                // start and stop as the logging state changes. Unknown actions give an empty
                // string, which SplitText still returns as one line.
                switch (view.Action)
                {
                    case ButtonAction.ResetTotalFuelEconomy: return Strings.ResetTotalFuelEconomyText;
                    case ButtonAction.StartStopLogging: return AppCore.EventSource.IsLoggingActive() ? Strings.StopLoggingCaption : Strings.StartLoggingCaption;
                    case ButtonAction.CalibrateDeviceSensors: return Strings.CalibrateDeviceSensorsText;
                    case ButtonAction.ResetTrip: return Strings.ResetTripCaption;
                    default: return string.Empty;
                }
            }
        }

        internal override ShadowEffect FaceEffect => view.Label.Style;

        /// <summary>
        /// Lower always reads 0 and both setters discard their value, so this tile has no value
        /// range.
        /// </summary>
        internal override double Lower { get => 0d; set { } }

        internal override double Upper { set { } }

        /// <summary>
        /// Redraws the whole view after changing the flag, so FaceColor is evaluated again.
        /// </summary>
        void SetRefreshing(bool x)
        {
            refreshing = x;
            Invalidate(true);
        }

        /// <summary>
        /// Precondition failures (no active vehicle, logging not under manual control, no
        /// connection) break out before the flag is set, so only an accepted action locks the tile.
        /// Exceptions are logged instead of escaping into the touch handler.
        /// </summary>
        void Execute()
        {
            if (refreshing)
                return;

            try
            {
                if (displayMode == DisplayMode.DataPush)
                {
                    switch (view.Action)
                    {
                        case ButtonAction.ResetTotalFuelEconomy:

                            var vehicle = AppCore.ConnectionService.GetActiveVehicle();
                            if (vehicle is null)
                                break;

                            // The lock is taken before the dialog opens. ResetAll runs only if the
                            // user confirms, and the timer clears the lock either way.
                            SetRefreshing(true);
                            Dialogs.ShowYesNo(Strings.ResetTotalFuelEconomyCaption, Strings.ResetTotalFuelEconomyMessage, vehicle.GetTripMeterManager().ResetAll, null);

                            break;

                        case ButtonAction.StartStopLogging:

                            // Logging can only be toggled by hand when the advanced preference
                            // selects manual control. Otherwise an error dialog is shown and the
                            // tile stays unlocked.
                            if (AppCore.Preferences.AdvancedPreferences.DisplayMode != ConfigurationModel.LoggingStartStopControlMode.Manual)
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText28(), null);
                                break;
                            }

                            if (!AppCore.Clock.GetConnection().IsConnected())
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText29(), null);
                                break;
                            }

                            SetRefreshing(true);
                            // The logging state is read again on the worker thread, so the toggle
                            // follows the state at run time rather than at tap time.
                            ThreadHelper.RunGuarded(() => { if (AppCore.EventSource.IsLoggingActive()) { AppCore.EventSource.StopLogging(); } else { AppCore.EventSource.StartLogging(); } });
                            break;

                        case ButtonAction.CalibrateDeviceSensors:
                            // CalibrateSensors returns as soon as the spinner is shown. The 500 ms
                            // timer releases the lock regardless of how long calibration takes.
                            SetRefreshing(true);
                            CalibrateSensors();
                            break;

                        case ButtonAction.ResetTrip:
                            // Resetting a trip needs a live connection. Without one, an error is
                            // shown and no lock is taken.
                            if (!AppCore.Clock.GetConnection().IsConnected())
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText30(), null);
                                break;
                            }
                            SetRefreshing(true);
                            ThreadHelper.RunGuarded(Trips.Manager.ResetTrip);
                            break;
                    }
                    
                }
                else if (displayMode == DisplayMode.Preview)
                    SetRefreshing(true);
            }
            catch (Exception ex)
            {
                // Any failure in the dialogs or in thread dispatch is logged. The finally block
                // still schedules unlocking if the flag was already set.
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // Tests the flag, not the action, so a failed precondition that never locked the
                // tile queues no timer.
                if (refreshing)
                    ThreadHelper.QueueOnPool(ResetRefreshingLater);
            }
        }

        /// <summary>
        /// Greedily packs words split on ' ' into lines no wider than 80% of containerWidth, each
        /// centred on centerX at Y = containerHeight - availableWidth. Example: limit 160 and words
        /// 70, 60 and 50 wide with a separator 5 wide: 70+5+60=135 fits, then 135+5+50=190 does
        /// not, giving two lines.
        /// </summary>
        List<TextLine> SplitText(string text, TextMeasurer device, float containerWidth, float centerX, float availableWidth, float containerHeight, bool heightDevicesBeforeWidth = false)
        {
            var width = containerWidth * 0.8f;
            var size = device.MeasureString(text);
            // Returns a single line without measuring words when the whole text fits or contains
            // no separator to break at.
            if (size.Width < width || !text.Contains(StringTable.DecodeText172()))
            {
                var result = new List<TextLine>
                {
                    new TextLine() { Location = new System.Drawing.PointF(centerX - 0.5f * size.Width, containerHeight - availableWidth), Text = text }
                };
                return result;
            }
            else
            {
                // With true, availableWidth shrinks by 1.5 line heights per emitted line, so Y
                // grows and later lines sit below earlier ones (Android Y increases downward).
                // With false, lines stack upward.
                var multiplier = heightDevicesBeforeWidth ? -1f : 1f;
                var parsed = text.Split(new[] { ' ' });
                var spaceSize = device.MeasureString(StringTable.DecodeText172());
                var i = 0;
                string current = null;
                var result = new List<TextLine>(3);
                while (i < parsed.Length)
                {
                    // The first word of a line is taken as is, so a word wider than the limit
                    // still becomes a line of its own.
                    if (string.IsNullOrEmpty(current))
                    {
                        current = parsed[i];
                    }
                    else
                    {
                        var currentSize = device.MeasureString(current);
                        // Measures the candidate line as the next word, plus the separator, plus
                        // the current line.
                        if (device.MeasureString(parsed[i]).Width + spaceSize.Width + currentSize.Width > width)
                        {
                            result.Add(new TextLine() { Text = current, Location = new System.Drawing.PointF(centerX - 0.5f * currentSize.Width, containerHeight - availableWidth) });
                            availableWidth += multiplier * (1.5f * currentSize.Height);
                            current = parsed[i];
                        }
                        else
                        {
                            current += StringTable.DecodeText172() + parsed[i];
                        }
                    }

                    i++;
                }

                // Flushes the last partial line, which the loop itself never emits.
                if (!string.IsNullOrEmpty(current))
                {
                    var size2 = device.MeasureString(current);
                    result.Add(new TextLine() { Text = current, Location = new System.Drawing.PointF(centerX - 0.5f * size2.Width, containerHeight - availableWidth) });
                }

                return result;
            }
        }

        internal override bool IsInteractive() => false;

        void OnViewChanged(object sender, EventArgs e)
        {
            try
            {
                Invalidate(true);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// A null configuration or layout location is replaced with a default instance.
        /// </summary>
        public ActionTile(ContextHolder context, ActionItem configuration, PanelLayoutLocation panelLayoutLocation, DisplayMode mode = DisplayMode.DataPush) : base(context.Context)
        {
            view = configuration ?? new();
            displayMode = mode;

            panelLayoutLocation ??= new();
            layoutLocation = panelLayoutLocation;

            view.Changed += OnViewChanged;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Acts only on the release of a press shorter than 300 ms (EventTime - DownTime),
            // outside edit mode and in DataPush or Preview mode. The event is passed to the base
            // class in every case.
            if (!IsInEditMode && e.Action == MotionEventActions.Up && e.EventTime - e.DownTime < 300 && (displayMode == DisplayMode.DataPush || displayMode == DisplayMode.Preview))
                Execute();

            return base.OnTouchEvent(e);
        }

        protected override void DrawContent(Canvas canvas, RectF visibleBounds)
        {
            // draw any text and align it as configured:
            var relativeTextSize = view.Label.Style.QuinaryWidth;
            var textColor = view.Label.Style.OctonaryColor;
            // Position and size are fractions of the view: SeptenaryWidth × Width is the text
            // centre X, SenaryWidth × Height the Y offset, and QuinaryWidth × Width the text size.
            var textStartX = view.Label.Style.SeptenaryWidth * Width;
            var textCenterY = view.Label.Style.SenaryWidth * Height;
            var text = ActionText;

            using (var paint = new Paint(PaintFlags.AntiAlias))
            {
                paint.Color = EditableView.ToAndroidColor(textColor);
                paint.TextAlign = Paint.Align.Left;
                paint.TextSize = relativeTextSize * Width;
                using (var typeface = view.Label.Enabled ? CreateBoldTypeface() : CreateNormalTypeface())
                {
                    paint.SetTypeface(typeface);

                    List<TextLine> split;

                    // Height is passed as containerHeight and the Y offset as availableWidth, so
                    // the first baseline sits at Height - textCenterY and later lines go below it.
                    split = SplitText(text, new TextMeasurer(paint), visibleBounds.Width(), textStartX, textCenterY, Height, true);

                    var increment = -0.5f * (split.Last().Location.Y - split.First().Location.Y);
                    foreach (var str in split)
                    {
                        var x = str.Location.X;
                        var y = str.Location.Y + increment;
                        canvas.DrawText(str.Text, x, y, paint);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a spinner, calibrates on a background thread, then posts dismissal and disposal of
        /// the dialog to the UI thread whether calibration returns or throws.
        /// </summary>
        void CalibrateSensors()
        {
            var progressDialog = DialogHelper.ShowProgressDialog(Context, Strings.PleaseWaitText, string.Empty, ProgressDialog.ProgressStyle.Spinner);
            ThreadHelper.RunInBackground(delegate
            {
                try
                {
                    SensorListener.Instance.Calibrate();
                }
                finally
                {
                    ThreadHelper.PostToUiThreadGuarded(delegate { progressDialog.Dismiss(); progressDialog.Dispose(); });
                }
            });
        }

        /// <summary>
        /// Runs on a pool thread, so the sleep does not block the UI. ClearRefreshing is posted so
        /// that the flag change and Invalidate happen on the UI thread.
        /// </summary>
        void ResetRefreshingLater()
        {
            Thread.Sleep(500);
            ThreadHelper.PostToUiThreadGuarded(ClearRefreshing);
        }

        void ClearRefreshing() => SetRefreshing(false);

        class TextLine
        {
            internal System.Drawing.PointF Location { get; set; }

            internal string Text { get; set; }
        }

        /// <summary>
        /// Immutable width and height pair returned by TextMeasurer.
        /// </summary>
        class TextExtent { public TextExtent(float width, float height) { this.Width = width; this.Height = height; } internal float Width { get; } internal float Height { get; } }
        
        class TextMeasurer
        {
            readonly Paint paint;

            public TextMeasurer(Paint paint)
            {
                this.paint = paint;
            }

            /// <summary>
            /// Width comes from Paint.MeasureText. Height is the font's ascent-to-descent span
            /// (Ascent is negative, hence the negation), so it does not depend on the characters
            /// measured.
            /// </summary>
            public TextExtent MeasureString(string text)
            {
                var width = this.paint.MeasureText(text);
                var height = (-this.paint.Ascent() + this.paint.Descent());
                return new TextExtent(width, height);
            }
        }
    }
}
