/*
 * Base Android view for dashboard items the user can drag while edit mode is on. The item's
 * position lives in layoutLocation as left and top percentages of the parent. OnTouchEvent passes
 * Down, Move and Up to HandlePointer, which records the press point, shifts the percentages on
 * each move and ends edit mode on release. ApplyGridSnap rounds the position whenever the
 * connection preferences ask for grid snapping, and any change triggers RequestLayout. OnDraw
 * paints a translucent highlight while editing, and subclasses supply the value limits,
 * interactivity and resource release.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using WelmeBex.Mobile.Applications;
using App.Helpers;
using App.Localization;
using Dashboards;

namespace App.Gauges
{
    abstract class EditableView : Android.Views.View, IPanelLayoutItem
    {
        #region Static Methods

        /// <summary>
        /// Android's Color constructor takes red, green, blue, alpha in that order, so the
        /// System.Drawing alpha is passed last.
        /// </summary>
        protected static Android.Graphics.Color ToAndroidColor(System.Drawing.Color clr)
        {
            return new Android.Graphics.Color(clr.R, clr.G, clr.B, clr.A);
        }

        #endregion Static Methods

        #region Instance Variables

        /// <summary>
        /// Press point in this view's coordinates; every Move measures its offset from here.
        /// </summary>
        private float lastX;

        private float lastY;

        protected float marginX;

        protected float scaleFactor;
        #endregion Instance Variables

        #region Events

        internal event EventHandler EditModeChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        private void OnEditModeChanged(EventArgs e)
        {
            var t = EditModeChanged;
            if (t != null)
                t(this, e);
        }

        #endregion Events


        #region Fields

        private bool editModeEnabled;

        protected PanelLayoutLocation layoutLocation;
        #endregion Fields


        #region Public Properties

        public bool EditModeEnabled
        {
            get { return editModeEnabled; }
            set
            {
                // Only a real change redraws and raises EditModeChanged; assigning the current
                // value again does nothing.
                if (editModeEnabled != value)
                {
                    editModeEnabled = value;
                    // The redraw lets OnDraw add or remove the edit highlight.
                    this.Invalidate();
                    OnEditModeChanged(EventArgs.Empty);
                }
            }
        }

        internal float ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set { scaleFactor = value; }
        }

        /// <summary>
        /// Gets the panel layout location.
        /// </summary>
        public PanelLayoutLocation Location
        {
            get
            {
                return layoutLocation;
            }
        }

        /// <summary>
        /// Write-only: converts the setting to a step with GetSnapStep and hands it to the subclass
        /// through Upper.
        /// </summary>
        internal virtual Dashboards.PanelTheme SnapPrecision
        {
            set { Upper = GetSnapStep(value); }
        }

        #endregion Public Properties

        #region Constructors

        public EditableView(Context context) : base(context){}
        #endregion Constructors

        #region Instance Properties

        internal abstract double Lower { get; set; }

        #endregion Instance Properties

        #region Methods

        /// <summary>
        /// The comparison is strictly greater, so a square parent counts as not wide.
        /// </summary>
        internal bool IsWide(float d1, float d2)
        {
            return d1 > d2;
        }

        #region Abstract Methods

        internal virtual void ResetLayout() { }

        internal virtual void RefreshState() { }

        internal abstract double Upper { set; }

        internal abstract bool IsInteractive();

        internal abstract void ReleaseResources();
        #endregion Abstract Methods


        protected Typeface CreateNormalTypeface()
        {
            return Typeface.Create(StringTable.DecodeText36(), TypefaceStyle.Normal);
        }

        protected Typeface CreateBoldTypeface()
        {
            return Typeface.Create(StringTable.DecodeText36(), TypefaceStyle.Bold);
        }

        /// <summary>
        /// Reuses an existing Path by clearing it and allocates one only when the caller's variable
        /// is null; ref lets the new Path reach the caller's field.
        /// </summary>
        protected static void ResetPath(ref Path pth)
        {
            if (pth == null)
            {
                pth = new Path();
                return;
            }

            pth.Reset();
        }


        /// <summary>
        /// The cast assumes the view is attached to a ViewGroup; otherwise it throws, and
        /// OnTouchEvent catches and logs the exception.
        /// </summary>
        private float ParentWidth
        {
            get
            {
                return ((Android.Views.ViewGroup)Parent).Width;
            }
        }

        private float ParentHeight
        {
            get
            {
                return ((Android.Views.ViewGroup)Parent).Height;
            }
        }

        #endregion Methods

        #region Nested Types

        private enum PointerAction
        {
            Release,
            Press,
            Move
        }

        #endregion Nested Types
        
        #region Public Methods


        /// <summary>
        /// Hook for subclasses to adjust the size proposed for them; the default keeps both values
        /// unchanged.
        /// </summary>
        public virtual void FinalizeLayoutSize(ref float suggestedWidth, ref float suggestedHeight) { }


        public override bool OnTouchEvent(MotionEvent e)
        {
            try
            {
                // Outside edit mode, touches go straight to the base handler.
                if (editModeEnabled)
                {
                    bool touchHandled = false;
                    switch (e.Action)
                    {
                        case MotionEventActions.Down:
                            touchHandled = HandlePointer(PointerAction.Press, e.GetX(), e.GetY());
                            break;
                        case MotionEventActions.Up:
                            touchHandled = HandlePointer(PointerAction.Release, e.GetX(), e.GetY());
                            break;
                        case MotionEventActions.Move:
                            touchHandled = HandlePointer(PointerAction.Move, e.GetX(), e.GetY());

                            // During a drag the position is snapped after every move, not only on
                            // release.
                            var snapMode = AppCore.Preferences.ConnectionPreferences.DashboardSnapToGrid;
                            if (snapMode != GridSnapMode.None)
                                ApplyGridSnap(snapMode);

                            break;
                    }
                    // A press alone returns false, so only moves and snapping releases relayout
                    // the view.
                    if (touchHandled)
                    {
                        RequestLayout();
                    }
                }
            }
            catch (Exception error)
            {
                AppCore.ErrorReporter.LogException(error);
            }
            // The base result is returned in every case, whether or not the event moved the view.
            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Handles a pointer action while in edit mode and reports whether the layout changed.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool HandlePointer(EditableView.PointerAction action, float x, float y)
        {
            bool updateLayout = false;
            // in edit mode the widget is moved; update its location
            if (editModeEnabled)
            {
                switch (action)
                {
                    case PointerAction.Press:
                        // lastX and lastY are set only here and are not updated on Move, so every
                        // Move measures its offset from the press point in this view's own
                        // coordinates.
                        this.lastX = x;
                        this.lastY = y;
                        break;
                    case PointerAction.Release:
                        // Releasing ends edit mode through the property, which redraws and raises
                        // EditModeChanged before the final snap.
                        EditModeEnabled = false;
                        GridSnapMode releaseSnapMode = AppCore.Preferences.ConnectionPreferences.DashboardSnapToGrid;
                        if (releaseSnapMode != GridSnapMode.None)
                        {
                            ApplyGridSnap(releaseSnapMode);
                            updateLayout = true;
                        }
                        break;
                    case PointerAction.Move:
                        float dx = x - this.lastX;
                        float dy = y - this.lastY;

                        // Pixel offsets become percentages of the parent: on a 500×1000 parent,
                        // which is not wide, a move of 50, 10 pixels gives 10% and 1%.
                        float w = ParentWidth;
                        float h = ParentHeight;
                        bool wide = IsWide(w, h);

                        dx /= w;
                        dy /= h;

                        dx = dx * 100.0f;
                        dy = dy * 100.0f;

                        // When the parent is wider than tall, the axes are swapped: the horizontal
                        // percentage goes to TopPercentage and the vertical one to LeftPercentage.
                        // On a 1000×500 parent, a move of 50, 10 pixels gives 5% and 2%, so Top
                        // grows by 5 and Left by 2.
                        if (wide)
                        {
                            dy += layoutLocation.LeftPercentage;
                            dx += layoutLocation.TopPercentage;
                        }
                        else
                        {
                            dx += layoutLocation.LeftPercentage;
                            dy += layoutLocation.TopPercentage;
                        }

                        // Positions are kept to two decimals, so 12.3456 becomes 12.35.
                        dx = (float)Math.Round(dx, 2);
                        dy = (float)Math.Round(dy, 2);

                        if (wide)
                        {
                            layoutLocation.LeftPercentage = dy;
                            layoutLocation.TopPercentage = dx;
                        }
                        else
                        {
                            layoutLocation.LeftPercentage = dx;
                            layoutLocation.TopPercentage = dy;
                        }

                        updateLayout = true;
                        break;
                }

            }
            return updateLayout;
        }

        private void ApplyGridSnap(GridSnapMode pTo)
        {
            float w = ParentWidth;
            float h = ParentHeight;

            // Grid step in pixels for the chosen mode, derived from the parent size.
            float snap = PanelLayoutLocation.ComputeScale(w, h, pTo);

            bool wide = IsWide(w, h);
            // For a wide parent, width and height are swapped to match the swapped axes in
            // HandlePointer, so LeftPercentage is scaled by the parent height.
            if (wide)
                ItemModels.ValueHelper.Swap<float>(ref w, ref h);

            // Percentages become pixels, are snapped, then become percentages again: with w 800
            // and LeftPercentage 12.3, x is 98.4 pixels, and a snapped 96 pixels gives 12%.
            float originalX = 0.01f * layoutLocation.LeftPercentage * w;
            float originalY = 0.01f * layoutLocation.TopPercentage * h;

            layoutLocation.LeftPercentage = PanelLayoutLocation.SnapToGrid(originalX, snap) * 100.0f / w;
            layoutLocation.TopPercentage = PanelLayoutLocation.SnapToGrid(originalY, snap) * 100.0f / h;
        }

        /// <summary>
        /// None maps to 0.01, Medium to 0.5, High to 0.8, and any other value to 0.25.
        /// </summary>
        internal virtual double GetSnapStep(Dashboards.PanelTheme snap)
        {
            switch (snap)
            {
                case Dashboards.PanelTheme.None:
                    return .01;
                case Dashboards.PanelTheme.Medium:
                    return .5;
                case Dashboards.PanelTheme.High:
                    return .8;
                default:
                    return .25;
            }
        }

        /// <summary>
        /// Draws the specified canvas.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            try
            {
                // Only the edit-mode highlight is drawn here: the whole drawing rectangle is
                // filled with alpha 0x84 out of 0xFF, so the item underneath stays visible.
                if (editModeEnabled)
                {
                    Android.Graphics.Rect bounds = new Android.Graphics.Rect();
                    this.GetDrawingRect(bounds);
                    using (Android.Graphics.Paint paint = new Android.Graphics.Paint())
                    {
                        paint.Color = Android.Graphics.Color.Argb(0x84, 0x41, 0x69, 0xE1);
                        canvas.DrawRect(bounds, paint);
                    }
                }
            }
            catch (Exception error)
            {
                AppCore.ErrorReporter.LogException(error);
            }
        }

        #endregion Public Methods
    }
}
