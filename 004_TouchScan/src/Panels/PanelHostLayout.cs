/*
 * Builds a full-screen frame that shows four gauge panels plus one of two swappable content views:
 * an overlay view or a delta-speed performance view. The constructor creates the panel items and
 * their styles, but adds no child views. AttachTo puts this layout into a container, and
 * AttachPanels then adds each panel's view followed by the overlay. Detach undoes this under the
 * same SyncRoot lock. The overlay's DeltaSpeedChanged event and the delta view's RestartRequested
 * event swap the two content views. OnLayout uses CalculateFrames to split the area into a gauge
 * frame and a content frame, then places the gauges inside the gauge frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Helpers;
using Dashboards;
using WelmeBex.Mobile.Applications.Performance;

namespace Panels
{
    /// <summary>
    /// A <see cref="FrameLayout"/> that shows the acceleration/deceleration gauges
    /// </summary>
    [Android.Runtime.Register("pfmv")]
    internal class PanelHostLayout : FrameLayout
    {
        #region Class internals
        /// <summary>
        /// Mutable rectangle stored as an origin and a size, with edges derived from them. For
        /// example, (10, 20, 100, 50) gives Right 110 and Bottom 70.
        /// </summary>
        class PanelRect
        {
            internal int X {
                get;
                set;
            }

            internal int Y {
                get;
                set;
            }

            internal int Width {
                get;
                set;
            }

            internal int Height {
                get;
                set;
            }

            internal int Right {
                get {
                    return X + Width;
                }
            }

            internal int Bottom {
                get {
                    return Y + Height;
                }
            }

            /// <summary>
            /// Leaves all four values at zero.
            /// </summary>
            internal PanelRect() {
            }

            internal PanelRect(int x, int y, int width, int height) {
                X = x;
                Y = y;
                Width = width;
                Height = height;
            }
        }

        #endregion

        #region Member Variables :

        /// <summary>
        /// Container given to AttachTo that holds this layout; Detach empties it and drops the
        /// reference.
        /// </summary>
        private LinearLayout hostContainer;

        /// <summary>
        /// Set by AttachTo and cleared by Detach. AttachPanels does nothing while it is false, and
        /// a second Detach without a new attach returns at once.
        /// </summary>
        private bool isAttached;
        private RadialGaugeItem mainGauge;
        private RadialGaugeItem rpmGauge;
        private OverlayPanelView overlayView;
        private ArcGaugeItem leftGauge;
        private ArcGaugeItem rightGauge;
        private DeltaSpeedPerformanceView deltaSpeedView;
        /// <summary>
        /// Holds the four gauge items in creation order: rpm, speed, acceleration, deceleration.
        /// Only the Initialize* methods add to it, and Detach keeps it, so a later AttachTo reuses
        /// the same items.
        /// </summary>
        private List<PanelBase> panels = new List<PanelBase>();

        /// <summary>
        /// Reading the contents of <see cref="Panels"/> happens from
        /// multiple threads, so add this for thread safety when retrieving the array of data.
        /// </summary>
        internal readonly Object SyncRoot = new object();

        /// <summary>
        /// Returns the live list rather than a copy, so a caller that changes it changes what
        /// Detach and AttachPanels iterate.
        /// </summary>
        internal List<PanelBase> Panels {
            get {
                return panels;
            }
            private set {
                panels = value;
            }
        }

        /// <summary>
        /// Write-only: the value is not stored, so only panels whose View is non-null at the moment
        /// of assignment receive the SnapPrecision.
        /// </summary>
        internal Dashboards.PanelTheme Theme {
            set {
                foreach (PanelBase panel in Panels) {
                    if (panel.View != null) {
                        panel.View.SnapPrecision = value;
                    }
                }
            }
        }

        /// <summary>
        /// The query is deferred, so the list is actually enumerated when ToArray runs inside the
        /// lock. With the four gauges built here, each Source is a KeyedItem, so four keys come
        /// back in list order.
        /// </summary>
        internal ApplicationModel.ItemKey[] ActivePanels {
            get {
                var ret = this.Panels.Where(x => x.Source is ItemModels.KeyedItem)
                                  .Select(x => ((ItemModels.KeyedItem)x.Source).GetKey());

                lock (SyncRoot) {
                    return ret.ToArray();
                }
            }
        }
        #endregion

        #region Methods :

        #region Constructors

        /// <summary>
        /// The attribute set is null because this view is only built in code. No child views exist
        /// until AttachTo runs.
        /// </summary>
        internal PanelHostLayout(Context context) : base(context, null) {
            Initialize();

            SetupLayout();
        }
        #endregion

        /// <summary>
        /// Inits all the system.
        /// </summary>
        private void Initialize() {
            // Order matters. Panels are appended in this order, and AttachPanels adds their views
            // in the same order. In a FrameLayout a later child draws over an earlier one, so the
            // speed gauge is added after the rpm gauge, and the overlay, added last, sits above
            // all gauges.
            InitializeRpmGauge();
            InitializeMainGauge();
            CreateOverlayView();
            InitializeLeftGauge();
            InitializeRightGauge();
        }

        #region Methods : init

        /// <summary>
        /// Builds the vehicle-speed radial gauge from a dark ButtonSpec definition. Most border,
        /// face and shadow settings are switched off or made transparent, and the caption comes
        /// from the resource description of the VehicleSpeed key.
        /// </summary>
        private void InitializeMainGauge() {
            var definition = new RangeStyleDefinition(new ButtonSpec(ChartType.Dark));
            definition.Style.Borders.Border.Visible = false;
            definition.Style.Borders.Border.Visible = false;
            definition.Style.Borders.Background.Fill = System.Drawing.Color.Transparent;
            ((LabelStyle)definition.Style.Face).Enabled = false;
            ((ShadowEffect)definition.Style.Gradient).PrimaryColor = System.Drawing.Color.Transparent;
            ((ShadowEffect)definition.Style.Gradient).SecondaryColor = System.Drawing.Color.Transparent;
            ((ShadowEffect)definition.Style.Gradient).Enabled = false;
            definition.Style.Gradient.TertiaryWidth = 0f;
            definition.Style.Gradient.SenaryColor = System.Drawing.Color.Transparent;
            definition.Style.Gradient.SeptenaryColor = System.Drawing.Color.Transparent;
            definition.Style.Gradient.OctonaryColor = System.Drawing.Color.Transparent;
            definition.Style.Gradient.QuinaryWidth = 0f;
            definition.Style.Gradient.ValueVisible = true;
            ((GlowEffect)definition.Style.Gradient).QuaternaryColor = System.Drawing.Color.White;
            definition.Style.Gradient.SecondaryWidth = 0.15f;
            definition.Style.Gradient.Enabled = 0.37f;
            ((GlowEffect)definition.Style.Gradient).PrimaryColor = System.Drawing.Color.White;
            ((GlowEffect)definition.Style.Gradient).SecondaryColor = 0.04f;
            ((GlowEffect)definition.Style.Gradient).PrimaryWidth = 0.52f;
            definition.Style.Gradient.PrimaryWidth = false;
            definition.Style.Enabled = true;
            definition.Style.Label.IsEnabled = false;
            ((StyleDefinition)definition).TextModeValue = ChartDirection.Zero;
            definition.Caption = 0d;
            definition.TextModeValue = 255d;
            definition.Label = ChartScaleKind.Unity;
            ((StyleDefinition)definition).Label = WelmeBex.Resources.ResourceUtilities.GetDescription(ApplicationModel.ItemKey.GetObdKeys().VehicleSpeed);

            // OnLayout sets this view's bounds directly and never reads this PanelLayoutLocation.
            mainGauge = new RadialGaugeItem(new ItemModels.KeyedItem(ApplicationModel.ItemKey.GetObdKeys().VehicleSpeed),
                                            definition,
                                            new WelmeBex.Mobile.Applications.PanelLayoutLocation(35f, 35f, 65f, 15f), null);

            Panels.Add(mainGauge);
        }

        /// <summary>
        /// Builds the engine-rpm radial gauge with a visible white border, red face colors, a dark
        /// gradient and one colored range stop. OnLayout places it in the same header frame as the
        /// speed gauge.
        /// </summary>
        private void InitializeRpmGauge() {
            var definition = new RangeStyleDefinition(new ButtonSpec(ChartType.Dark));
            definition.Style.Borders.Border.Visible = true;
            definition.Style.Borders.Header.Blur = 3.136f;
            definition.Style.Borders.Header.Opacity = 1.72f;
            definition.Style.Borders.Header.Tint = System.Drawing.Color.White;
            definition.Style.Borders.Body.Blur = 7.339f;
            definition.Style.Borders.Body.Opacity = 6.559f;
            definition.Style.Borders.Body.Tint = System.Drawing.Color.White;
            definition.Style.Borders.Border.Visible = true;
            definition.Style.Borders.Border.BorderColor = System.Drawing.Color.White;
            definition.Style.Borders.Border.Rounded = false;
            definition.Style.Borders.Border.BorderWidth = 0.058f;
            definition.Style.Borders.Border.Radius = -0.032f;
            definition.Style.Borders.Background.Fill = System.Drawing.Color.Transparent;
            definition.Style.Borders.Background.Scale = 1f;
            definition.Style.Borders.Background.Alpha = 0f;

            ((LabelStyle)definition.Style.Face).Enabled = true;
            ((LabelStyle)definition.Style.Face).Width = 0.35f;
            ((LabelStyle)definition.Style.Face).Height = 0.9f;
            ((LabelStyle)definition.Style.Face).Padding = 0.03f;
            definition.Style.Face.TextColor = System.Drawing.Color.FromArgb(227, 50, 4);
            definition.Style.Face.FontSize = 0f;
            definition.Style.Face.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            definition.Style.Face.Enabled = 0f;
            definition.Style.Face.Height = System.Drawing.Color.Transparent;
            definition.Style.Face.Padding = System.Drawing.Color.Transparent;

            ((ShadowEffect)definition.Style.Gradient).PrimaryColor = System.Drawing.Color.FromArgb(0, 0, 0);
            ((ShadowEffect)definition.Style.Gradient).SecondaryColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            ((ShadowEffect)definition.Style.Gradient).PrimaryWidth = 0.5f;
            ((ShadowEffect)definition.Style.Gradient).TertiaryColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            ((ShadowEffect)definition.Style.Gradient).QuaternaryColor = System.Drawing.Color.FromArgb(130, 195, 255);
            ((ShadowEffect)definition.Style.Gradient).SecondaryWidth = 0.4719f;
            ((ShadowEffect)definition.Style.Gradient).Enabled = false;
            definition.Style.Gradient.TertiaryWidth = 0.065f;
            definition.Style.Gradient.QuaternaryWidth = 0.317f;
            definition.Style.Gradient.SeptenaryColor = System.Drawing.Color.FromArgb(85, 85, 85);
            definition.Style.Gradient.SenaryColor = System.Drawing.Color.FromArgb(19, 19, 19);
            definition.Style.Gradient.OctonaryColor = System.Drawing.Color.White;
            definition.Style.Gradient.QuinaryWidth = 0.06f;
            definition.Style.Gradient.SenaryWidth = 0.28f;
            ((GlowEffect)definition.Style.Gradient).QuaternaryColor = System.Drawing.Color.White;
            definition.Style.Gradient.SecondaryWidth = 0.05f;
            definition.Style.Gradient.Enabled = 0.7f;
            definition.Style.Gradient.ValueVisible = true;
            ((GlowEffect)definition.Style.Gradient).PrimaryColor = System.Drawing.Color.White;
            ((GlowEffect)definition.Style.Gradient).SecondaryColor = 0.031f;
            ((GlowEffect)definition.Style.Gradient).PrimaryWidth = 0.785f;
            ((GlowEffect)definition.Style.Gradient).TertiaryColor = 0.6f;
            definition.Style.Gradient.PrimaryColor = -180f;
            definition.Style.Gradient.SecondaryColor = 90f;
            definition.Style.Gradient.PrimaryWidth = false;
            definition.Style.Enabled = true;

            // Roughly matching the oem gauge cluster.
            var rangeColorBar = new ColorStop();
            // The stop is given 8000 and 9000; 9000 is the same value assigned to TextModeValue
            // below.
            rangeColorBar.Color = System.Drawing.Color.FromArgb(172, 7, 8); // Dark red
            rangeColorBar.Position = 8000f; // Inner red color bar
            rangeColorBar.Value = 9000f;

            definition.Style.Label.OffsetY = 1f;
            definition.Style.Label.Angle = 0.955f;
            definition.Style.Label.OffsetX = 1f;
            definition.Style.Label.Stops.Add(rangeColorBar);
            definition.Style.Label.IsEnabled = false;

            ((StyleDefinition)definition).TextModeValue = ChartDirection.Zero;
            definition.Caption = 0d;
            definition.TextModeValue = 9000d;
            definition.Label = ChartScaleKind.Thousand;

            // Bound to the EngineRpm key and uses the Thousand scale kind, unlike the Unity kind
            // of the speed gauge.
            rpmGauge = new RadialGaugeItem(new ItemModels.KeyedItem(ApplicationModel.ItemKey.GetObdKeys().EngineRpm),
                                           definition,
                                           new WelmeBex.Mobile.Applications.PanelLayoutLocation(90f, 90f, 5f, 5f), null);
            Panels.Add(rpmGauge);
        }

        /// <summary>
        /// Also called from ShowOverlayView after Detach has nulled the field. Each call makes a
        /// new view and subscribes ShowDeltaSpeedView to its DeltaSpeedChanged event before
        /// entering the run state.
        /// </summary>
        private void CreateOverlayView() {
            overlayView = new OverlayPanelView(Context);
            overlayView.DeltaSpeedChanged += ShowDeltaSpeedView;
            overlayView.EnterRunState();
        }

        /// <summary>
        /// Builds the arc gauge for the acceleration key, using a subtle theme tinted with
        /// ColorScheme.Left and an empty label.
        /// </summary>
        private void InitializeLeftGauge() {
            var theme = ThemeSet.CreateSubtleTheme();
            theme.Display.SecondaryColor = ColorScheme.Left;

            var series = new ChartSeries(theme);
            ((StyleDefinition)series).TextModeValue = ChartDirection.Zero;
            series.Caption = 0d;
            series.TextModeValue = 500d;
            ((StyleDefinition)series).Label = string.Empty;

            leftGauge = new ArcGaugeItem(new ItemModels.KeyedItem(ApplicationModel.ItemKey.GetPerformanceKeys().GetAcceleration()),
                                         series,
                                         new WelmeBex.Mobile.Applications.PanelLayoutLocation(35f, 35f, 65f, 50f), null);
            Panels.Add(leftGauge);
        }

        /// <summary>
        /// Same settings as the left gauge except for the theme color (ColorScheme.Right) and the
        /// deceleration key. OnLayout mirrors the two around the header.
        /// </summary>
        private void InitializeRightGauge() {
            var theme = ThemeSet.CreateSubtleTheme();
            theme.Display.SecondaryColor = ColorScheme.Right;

            var series = new ChartSeries(theme);
            ((StyleDefinition)series).TextModeValue = ChartDirection.Zero;
            series.Caption = 0d;
            series.TextModeValue = 500d;
            ((StyleDefinition)series).Label = string.Empty;

            rightGauge = new ArcGaugeItem(new ItemModels.KeyedItem(ApplicationModel.ItemKey.GetPerformanceKeys().GetDeceleration()),
                                          series,
                                          new WelmeBex.Mobile.Applications.PanelLayoutLocation(35f, 35f, 65f, 50f), null);
            Panels.Add(rightGauge);
        }

        #endregion

        #region Methods : Build and Destruct

        /// <summary>
        /// Switches from the overlay view to the delta speed view.
        /// </summary>
        private void ShowDeltaSpeedView(object sender, EventArgs e) {
            // The delta view is created lazily. Because CreateDeltaSpeedView already calls
            // BeginRun, the first switch calls BeginRun twice.
            try {
                if (deltaSpeedView == null) {
                    CreateDeltaSpeedView();
                }

                // Size the view to the content frame.
                PanelRect currentView;
                PanelRect targetSize;
                // CalculateFrames reads only Width and Height, so passing Left and Top does not
                // shift the result. Only the content frame is used here.
                CalculateFrames(new PanelRect(Left,
                                              Top,
                                              Width,
                                              Height),
                    out currentView,
                    out targetSize);

                // LayoutContent expects edges, not a size, so Right and Bottom are passed.
                deltaSpeedView.LayoutContent(targetSize.X,
                                             targetSize.Y,
                                             targetSize.Right,
                                             targetSize.Bottom);

                // The overlay goes idle before the delta run begins, so the overlay is no longer
                // in its run state once the swap completes.
                overlayView.EnterIdleState();
                deltaSpeedView.BeginRun();

                // Removing then adding makes the delta view the last child, so it draws above the
                // gauges in the overlay's former place.
                RemoveView(overlayView);
                AddView(deltaSpeedView);

                Invalidate();
            }
            catch (Exception ex) {
                // Errors are logged and swallowed, so a failure partway can leave both views in
                // their old states or only one switched.
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Subscribes ShowOverlayView to RestartRequested, closing the loop with the overlay's
        /// DeltaSpeedChanged.
        /// </summary>
        private void CreateDeltaSpeedView() {
            deltaSpeedView = new DeltaSpeedPerformanceView(Context);
            deltaSpeedView.RestartRequested += ShowOverlayView;
            deltaSpeedView.BeginRun();
        }

        /// <summary>
        /// Switches from the delta speed view back to the overlay view.
        /// </summary>
        private void ShowOverlayView(object sender, EventArgs e) {
            // If Detach has nulled the overlay, it is rebuilt here. CreateOverlayView already
            // enters the run state, and the call below enters it again.
            try {
                if (overlayView == null) {
                    CreateOverlayView();
                }

                // Size the view to the content frame.
                PanelRect currentView;
                PanelRect targetSize;
                CalculateFrames(new PanelRect(Left,
                                              Top,
                                              Width,
                                              Height),
                    out currentView,
                    out targetSize);

                deltaSpeedView.LayoutContent(targetSize.X,
                                             targetSize.Y,
                                             targetSize.Right,
                                             targetSize.Bottom);

                // Mirrors ShowDeltaSpeedView: the delta run ends before the overlay runs again.
                deltaSpeedView.EndRun();
                overlayView.EnterRunState();

                // The overlay again becomes the last child and draws above the gauges.
                RemoveView(deltaSpeedView);
                AddView(overlayView);

                Invalidate();
            }
            catch (Exception ex) {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        #endregion
        #region Methods : GUI LifeCycle
        /// <summary>
        /// ApplyState is called before panel.View is read and added, using the ContextHolder shared
        /// across all panels in one attach.
        /// </summary>
        private void AttachPanel(ContextHolder platformContext, PanelBase panel) {
            panel.ApplyState(platformContext);
            AddView(panel.View);
            panel.View.SetPadding(0, 0, 0, 0);
        }

        /// <summary>
        /// Stops the panels and releases the views.
        /// </summary>
        internal void Detach() {
            // The flag is cleared first, so any nested or later call returns without stopping the
            // panels again.
            if (isAttached) {
                isAttached = false;

                // Uses the same lock as ActivePanels and AttachPanels, so stopping cannot overlap
                // with reading or attaching the list.
                lock (SyncRoot) {
                    Panels.ForEach(x => x.Stop());
                }

                // Removes the gauge views and whichever content view is currently shown.
                RemoveAllViews();

                // The delta view is disposed and its field nulled, so the next swap creates a
                // fresh one.
                DeltaSpeedPerformanceView tmpDeltaSpeedView = deltaSpeedView;
                if (tmpDeltaSpeedView != null) {
                    tmpDeltaSpeedView.Dispose();
                }
                deltaSpeedView = null;

                if (overlayView != null) {
                    overlayView.Dispose();
                }
                overlayView = null;

                // Empties the whole container, removing this layout along with any other children
                // placed there.
                if (hostContainer != null) {
                    hostContainer.RemoveAllViews();
                }
                hostContainer = null;
            }
        }

        /// <summary>
        /// The container must be non-null. This layout is added and the flag set before
        /// AttachPanels, which returns early unless isAttached is true.
        /// </summary>
        internal void AttachTo(Activity activity, LinearLayout container) {
            hostContainer = container;

            hostContainer.AddView(this);
            isAttached = true;

            AttachPanels(activity);
        }

        /// <summary>
        /// All panels share one ContextHolder built from the activity. Each panel is Reset after
        /// its view is added, and the overlay is added last inside the lock.
        /// </summary>
        private void AttachPanels(Activity activity) {
            if (isAttached) {
                lock (SyncRoot) {
                    var platformContext = new ContextHolder(activity);
                    Panels.ForEach(l => {
                        AttachPanel(platformContext, l);
                        l.Reset();
                    });
                    AddView(overlayView);
                }
            }
        }
        #endregion

        /// <summary>
        /// This sets up the layout.
        /// </summary>
        private void SetupLayout() {
            // Fills the parent in both directions; OnLayout then splits that area.
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                          ViewGroup.LayoutParams.MatchParent);
        }

        #region Methods : Android

        /// <summary>
        /// </summary>
        /// <param name="changed"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom) {
            // Example: 1200x600 gives a gauge frame (0,0,600,600) and a content frame
            // (600,0,600,600).
            try {
                PanelRect currentView;
                PanelRect targetSize;
                CalculateFrames(new PanelRect(left, top, right - left, bottom - top), out currentView, out targetSize);

                // From here on, right and bottom hold the gauge frame's width and height, not
                // edges. Left holds its X offset, which the header margin adds below.
                top = currentView.Y;
                right = currentView.Width;
                bottom = currentView.Height;
                left = currentView.X;

                // Both content views are laid out into the same frame even if one is not a child
                // at the moment, so a swap shows correct bounds.
                if (overlayView != null) {
                    overlayView.LayoutContent(targetSize.X,
                                              targetSize.Y,
                                              targetSize.Right,
                                              targetSize.Bottom);
                }

                if (deltaSpeedView != null) {
                    deltaSpeedView.LayoutContent(targetSize.X,
                                                 targetSize.Y,
                                                 targetSize.Right,
                                                 targetSize.Bottom);
                }

                // The side gauges' width-to-height ratio r comes from the acceleration source. The
                // divisor 0.75 + 2r is greater than the span 1 + 1.3r actually used for r > 0, so
                // the row fits the frame width.
                var viewWidthToHeightRatio = (float)leftGauge.Source.MeasureHorizontalExtent();
                // Example: frame 600x600, r = 0.5 gives sideLength = min(600 / 1.75, 600) ≈ 342.9.
                double sideLength = Math.Min(right / (0.75 + (2f * viewWidthToHeightRatio)), bottom);

                // Black header
                double headerHeight = sideLength;
                // Centers the square header. In the example both margins are (600 - 342.9) / 2 ≈
                // 128.6, so the header spans 128 to 471.
                double headerMarginTop = (bottom - headerHeight) / 2;
                double headerMarginLeft = left + ((right - sideLength) / 2);
                var headerRight = (int)(headerMarginLeft + sideLength);
                var headerEnd = (int)(headerMarginTop + headerHeight);

                // White speedometer
                double speedometerWidth = sideLength * viewWidthToHeightRatio;
                // The left gauge sits 65% of its width left of the header and overlaps it by 35%.
                // In the example its width is about 171.4, so it spans about 17 to 188.
                double speedometerMarginHorizontal = headerMarginLeft - (speedometerWidth * (0.65));
                var speedometerEnd = (int)(speedometerMarginHorizontal + speedometerWidth);

                // White tachometer
                double tachometerMarginLeft = headerRight + (headerMarginLeft - speedometerEnd);
                double tachometerWidth = speedometerWidth;
                var tachometerEnd = (int)(tachometerMarginLeft + tachometerWidth);

                // The side gauges are as tall as the header and vertically centered like it, so
                // all four share the same top and bottom.
                double whiteGaugeHeight = headerHeight;
                double whiteGaugeMarginTop = (bottom - whiteGaugeHeight) / 2;
                var whiteGaugeEnd = (int)(whiteGaugeMarginTop + whiteGaugeHeight);

                // Main panel.
                mainGauge.View.Layout((int)headerMarginLeft,
                                      (int)headerMarginTop,
                                      headerRight,
                                      headerEnd);

                // Draw control panel on top of main panel.
                rpmGauge.View.Layout((int)headerMarginLeft,
                                     (int)headerMarginTop,
                                     headerRight,
                                     headerEnd);

                // White gauge(s)
                leftGauge.View.Layout((int)speedometerMarginHorizontal,
                                      (int)whiteGaugeMarginTop,
                                      speedometerEnd,
                                      whiteGaugeEnd);

                // The right gauge is the mirror image of the left gauge around the header.
                rightGauge.View.Layout((int)tachometerMarginLeft,
                                       (int)whiteGaugeMarginTop,
                                       (int)tachometerEnd,
                                       whiteGaugeEnd);
            }
            catch (Exception ex) {
                // A failure leaves the gauges at whatever bounds they had before and is only
                // logged.
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Calculates the framed area around the system.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="ret0"></param>
        /// <param name="ret1"></param>
        private void CalculateFrames(PanelRect view, out PanelRect ret0, out PanelRect ret1) {
            // Returns the gauge frame in ret0 and the content frame in ret1, both relative to this
            // view's own origin.
            int viewSizeWidth = view.Width;
            int viewSizeHeight = view.Height;
            int viewOffsetX = 0;

            // Calculate the topmost panel position.
            if ((float)view.Width / view.Height < 1.5f) {
                // In the stacked case each frame gets half the height. A zero height makes the
                // float ratio infinite or NaN; both fail the comparison, so the side-by-side
                // branch is taken.
                viewSizeHeight = view.Height / 2;

                // Width is capped at 80% of the full height. Example 600x700: the cap is 560, so
                // the width shrinks to 560 and the offset becomes (600 - 560) / 2 = 20.
                var viewSizeHeightUpperLimit = (int)(view.Height * 0.8f);
                viewSizeWidth = viewSizeWidth > viewSizeHeightUpperLimit ?
                                viewSizeHeightUpperLimit :
                                viewSizeWidth;

                // The offset centers both frames horizontally. In the example ret0 is
                // (20,0,560,350) and ret1 is (20,350,560,350).
                viewOffsetX = (view.Width - viewSizeWidth) / 2;

                ret1 = new PanelRect(viewOffsetX,
                                     viewSizeHeight,
                                     viewSizeWidth,
                                     viewSizeHeight);
            }
            else {
                // Wide views with a ratio of at least 1.5 are split into left and right halves of
                // full height. Integer division gives an odd extra pixel to neither half.
                viewSizeWidth = view.Width / 2;
                ret1 = new PanelRect(viewSizeWidth,
                                     0,
                                     viewSizeWidth,
                                     viewSizeHeight);
            }

            // The gauge frame always starts at the top. Its X is zero in the side-by-side case and
            // the centering offset in the stacked case.
            ret0 = new PanelRect(viewOffsetX,
                                 0,
                                 viewSizeWidth,
                                 viewSizeHeight);
        }
        #endregion
        #endregion
    }
}
