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
        ActionItem view;
        bool refreshing;

        internal ActionItem ScaleFactor => view;

        internal override System.Drawing.Color Lower
        {
            get
            {
                if (!refreshing)
                    return ((ShadowEffect)view.Label.cZA).PrimaryColor;

                return view.Label.cZA.cZa;
            }
        }

        string ActionText
        {
            get
            {
                switch (view.Action)
                {
                    case ButtonAction.BZa: return Strings.ResetTotalFuelEconomyText;
                    case ButtonAction.BZA: return AppCore.EventSource.__n3b351a81777adbac4c79cca4() ? Strings.StopLoggingCaption : Strings.StartLoggingCaption;
                    case ButtonAction.BZb: return Strings.CalibrateDeviceSensorsText;
                    case ButtonAction.BZB: return Strings.ResetTripCaption;
                    default: return string.Empty;
                }
            }
        }

        internal override ShadowEffect SnapPrecision => view.Label.cZA;

        internal override double Offset { get => 0d; set { } }

        internal override double Scale { set { } }

        void SetRefreshing(bool x)
        {
            refreshing = x;
            Invalidate(true);
        }

        void Execute()
        {
            if (refreshing)
                return;

            try
            {
                if (BZa == CZA.BZa)
                {
                    switch (view.Action)
                    {
                        case ButtonAction.BZa:

                            var vehicle = AppCore.ConnectionService.__nc940466943a84804ab05fc0e();
                            if (vehicle is null)
                                break;

                            SetRefreshing(true);
                            Dialogs.ShowYesNo(Strings.ResetTotalFuelEconomyCaption, Strings.ResetTotalFuelEconomyMessage, vehicle.__ne7101f5ef9f9c0ae9171fdf4().__nd905ba4ddf023b1166bf5332, null);

                            break;

                        case ButtonAction.BZA:

                            if (AppCore.Preferences.cZc.cZb != ConfigurationModel.__ndc0e9c3658a1a3ed1ec94274.Bidirectional)
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText28(), null);
                                break;
                            }

                            if (!AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb())
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText29(), null);
                                break;
                            }

                            SetRefreshing(true);
                            ThreadHelper.RunGuarded(() => { if (AppCore.EventSource.__n3b351a81777adbac4c79cca4()) { AppCore.EventSource.__n32c8b6fae276699df71a4033(); } else { AppCore.EventSource.__n6f8e3f8a2ed1bae0b2916b0d(); } });
                            break;

                        case ButtonAction.BZb:
                            SetRefreshing(true);
                            CalibrateSensors();
                            break;

                        case ButtonAction.BZB:
                            if (!AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb())
                            {
                                Dialogs.ShowOk(Strings.ErrorCaption, StringTable.DecodeText30(), null);
                                break;
                            }
                            SetRefreshing(true);
                            ThreadHelper.RunGuarded(__nab897fbdedfa502b2d839b6a.__ne52d9c508c502347344d8c07.__n75ca91ae1d36bed04b92b015);
                            break;
                    }
                    
                }
                else if (BZa == CZA.BZb)
                    SetRefreshing(true);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.bzV(ex);
            }
            finally
            {
                if (refreshing)
                    ThreadHelper.QueueOnPool(ResetRefreshingLater);
            }
        }

        List<TextLine> SplitText(string text, TextMeasurer device, float containerWidth, float centerX, float availableWidth, float containerHeight, bool heightDevicesBeforeWidth = false)
        {
            var width = containerWidth * 0.8f;
            var size = device.MeasureString(text);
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
                var multiplier = heightDevicesBeforeWidth ? -1f : 1f;
                var parsed = text.Split(new[] { ' ' });
                var spaceSize = device.MeasureString(StringTable.DecodeText172());
                var i = 0;
                string current = null;
                var result = new List<TextLine>(3);
                while (i < parsed.Length)
                {
                    if (string.IsNullOrEmpty(current))
                    {
                        current = parsed[i];
                    }
                    else
                    {
                        var currentSize = device.MeasureString(current);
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
                AppCore.ErrorReporter.__n42dd5ec2e9d65c7d4827d498(ex);
            }
        }

        public ActionTile(ContextHolder context, ActionItem configuration, PanelLayoutLocation panelLayoutLocation, CZA mode = CZA.BZa) : base(context.Context)
        {
            view = configuration ?? new();
            BZa = mode;

            panelLayoutLocation ??= new();
            layoutLocation = panelLayoutLocation;

            view.bZa += OnViewChanged;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!IsInEditMode && e.Action == MotionEventActions.Up && e.EventTime - e.DownTime < 300 && (BZa == CZA.BZa || BZa == CZA.BZb))
                Execute();

            return base.OnTouchEvent(e);
        }

        protected override void DrawContent(Canvas canvas, RectF visibleBounds)
        {
            // draw any text and align it as configured:
            var relativeTextSize = view.Label.cZA.QuinaryWidth;
            var textColor = view.Label.cZA.OctonaryColor;
            var textStartX = view.Label.cZA.SeptenaryWidth * Width;
            var textCenterY = view.Label.cZA.SenaryWidth * Height;
            var text = ActionText;

            using (var paint = new Paint(PaintFlags.AntiAlias))
            {
                paint.Color = EditableView.ToAndroidColor(textColor);
                paint.TextAlign = Paint.Align.Left;
                paint.TextSize = relativeTextSize * Width;
                using (var typeface = view.Label.cZb ? CreateBoldTypeface() : CreateNormalTypeface())
                {
                    paint.SetTypeface(typeface);

                    List<TextLine> split;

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

        class TextExtent { public TextExtent(float width, float height) { this.Width = width; this.Height = height; } internal float Width { get; } internal float Height { get; } }
        
        class TextMeasurer
        {
            readonly Paint paint;

            public TextMeasurer(Paint paint)
            {
                this.paint = paint;
            }

            public TextExtent MeasureString(string text)
            {
                var width = this.paint.MeasureText(text);
                var height = (-this.paint.Ascent() + this.paint.Descent());
                return new TextExtent(width, height);
            }
        }
    }
}
