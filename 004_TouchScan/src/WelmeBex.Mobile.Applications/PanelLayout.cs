/*
 * Lays out dashboard panels by placing each visible IPanelLayoutItem child at percentages of the
 * group's own size. When there are no children, an optional caption set through CaptionText is
 * added during layout. It is removed again once more than one child is present. IsLandscape swaps
 * the horizontal and vertical percentages unless the layout was built to stay in portrait, and the
 * caption is never swapped. While any child reports edit mode and the snap-to-grid preference is
 * not None, a grey grid is drawn over the children.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Mobile.Applications;

namespace WelmeBex.Mobile.Applications
{
    public class PanelLayout : ViewGroup
    {
        /// <summary>
        /// Caption shown when the layout has no panels. It reports no edit mode and keeps the size
        /// OnLayout computes, because FinalizeLayoutSize leaves both values untouched.
        /// </summary>
        private class PanelCaptionView : TextView, IPanelLayoutItem
        {
            private PanelLayoutLocation _Location;

            public PanelCaptionView(Context context)
                : base(context)
            {
                // IsSquare is false so OnLayout does not shrink the caption to a square.
                _Location = new PanelLayoutLocation(100f, 100f, 0f, 50f)
                {
                    IsSquare = false
                };

                // -1 is Android's MatchParent for both dimensions.
                LayoutParameters = new ViewGroup.LayoutParams(-1, -1);

                Gravity = GravityFlags.Center;
            }

            public bool EditModeEnabled
            {
                get
                {
                    return false;
                }
            }

            public PanelLayoutLocation Location
            {
                get
                {
                    return _Location;
                }
            }

            public void FinalizeLayoutSize(ref float suggestedWidth, ref float suggestedHeight)
            {
            }
        }


        private PanelCaptionView _MessageToAppearOnLayout = null;

        private bool mAlwaysUsePortraitOrientation;
        private bool mRotateLayout = false;
        private string mDefaultDisplayMessage;


        public PanelLayout(Context context, bool alwaysUsePortraitOrientation)
            : base(context, null)
        {
            Init(alwaysUsePortraitOrientation);
        }

        public PanelLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(false);
        }

        public PanelLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init(false);
        }

        internal bool IsLandscape
        {
            get
            {
                return mRotateLayout;
            }

            set
            {
                mRotateLayout = value;
            }
        }

        internal string CaptionText
        {
            get
            {
                return mDefaultDisplayMessage;
            }

            set
            {
                mDefaultDisplayMessage = value;

                // A null or empty value leaves any existing caption view as it is. The view is
                // created once and then reused, and only OnLayout adds it to the layout.
                if (!String.IsNullOrEmpty(mDefaultDisplayMessage))
                {
                    if (_MessageToAppearOnLayout == null)
                    {
                        _MessageToAppearOnLayout = new PanelCaptionView(Context);
                    }

                    _MessageToAppearOnLayout.Text = mDefaultDisplayMessage;
                }
            }
        }

        private void Init(bool alwaysUsePortraitOrientation)
        {
            mAlwaysUsePortraitOrientation = alwaysUsePortraitOrientation;
            // Only the Context-and-bool constructor can turn on portrait-only mode; the XML
            // constructors always pass false.
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            try
            {
                // Children are drawn first so the grid lines end up on top of them.
                base.DispatchDraw(canvas);

                GridSnapMode settingValue = AppCore.Preferences.ConnectionPreferences.DashboardSnapToGrid;

                if (settingValue == GridSnapMode.None) return;

                //in case it is on, check if there is a control in edit mode. Only display the snap-to-grid grid if it is...
                bool editModeEnabled = false;

                for(int i=0; i< ChildCount; i++)
                {
                    var child = GetChildAt(i) as IPanelLayoutItem;

                    // Children that are not IPanelLayoutItem give null here, which does not equal
                    // true, so they never turn the grid on.
                    if(child?.EditModeEnabled == true)
                    {
                        editModeEnabled = true; break;
                    }
                }

                if (!editModeEnabled) return;

                //...if so, draw the snap-to-grid grid

                DrawSnapToGridGrid(canvas, settingValue);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogExceptionChain(ex, StringTable.DecodeText0942());
            }
        }

        private void DrawSnapToGridGrid(Canvas canvas, GridSnapMode snapToGridSetting)
        {
            var width = Width;
            var height = Height;

            var left = 0; //x value
            var right = width; //x value
            var top = 0; //y value
            var bottom = height; //y value

            // The returned step is used directly as the pixel spacing of the lines. With width 300
            // and a step of 100, vertical lines go at x = 0, 100, 200 and 300, because both loops
            // include the far edge.
            var gridIncrementPercent = PanelLayoutLocation.ComputeScale(width, height, snapToGridSetting);

            using (Path drawingPath = new Path())
            {
                for (float i = left; i <= right; i += gridIncrementPercent) //vertical lines (of constant x value)
                {
                    drawingPath.MoveTo(i, top); //starting point
                    drawingPath.LineTo(i, bottom); //ending point
                }

                for (float j = top; j <= bottom; j += gridIncrementPercent) //horizontal lines (of constant y value)
                {
                    drawingPath.MoveTo(left, j); //starting point
                    drawingPath.LineTo(right, j); //ending point
                }

                using (Paint drawingPaint = new Paint(PaintFlags.AntiAlias))
                {
                    drawingPaint.Color = Color.Gray;
                    drawingPaint.SetStyle(Paint.Style.Stroke);
                    drawingPaint.StrokeWidth = 1f;

                    canvas.DrawPath(drawingPath, drawingPaint);
                }
            }
        }


        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            try
            {
                int left = l;
                int top = t;
                int right = r;
                int bottom = b;
                int parentWidth = right - left;
                int parentHeight = bottom - top;

                if (ChildCount == 0)
                {
                    // Adding the caption here already counts it in ChildCount when the loop below
                    // runs, so it is laid out in this same pass.
                    if (_MessageToAppearOnLayout != null)
                    {
                        AddView(_MessageToAppearOnLayout);
                    }
                }
                else if (ChildCount > 1) //other panels are present, so the message label is taken out
                {
                    // Exactly one child is left alone, whether it is the caption or a panel; with
                    // two or more children, the caption is removed if present.
                    for(int i=0; i< ChildCount; i++)
                    {
                        var childView = GetChildAt(i);

                        if(childView == _MessageToAppearOnLayout)
                        {
                            RemoveView(childView); break;
                        }
                    }
                }

                for (int i = 0; i < ChildCount; i++)
                {
                    View view = GetChildAt(i);

                    var child = view as IPanelLayoutItem;

                    if (child != null && view.Visibility == ViewStates.Visible) //hidden panels are not laid out
                    {
                        float childLeft, childTop, childWidth, childHeight;

                        if (!mRotateLayout || mAlwaysUsePortraitOrientation || view is PanelCaptionView)
                        {
                            // Example: in a 1000 x 500 layout, a location of Left 10, Top 20,
                            // Width 30, Height 40 gives left 100, top 100, width 300, height 200.
                            childLeft = 0.01f * child.Location.LeftPercentage * parentWidth;
                            childTop = 0.01f * child.Location.TopPercentage * parentHeight;
                            childWidth = 0.01f * child.Location.WidthPercentage * parentWidth;
                            childHeight = 0.01f * child.Location.HeightPercentage * parentHeight;
                        }
                        else
                        {
                            //if rotated, the horizontal and vertical percentages are swapped
                            childLeft = 0.01f * child.Location.TopPercentage * parentWidth;
                            // Rotated, the same location gives left 200, top 50, width 400, height
                            // 150, because each percentage is applied to the other axis.
                            childTop = 0.01f * child.Location.LeftPercentage * parentHeight;
                            childWidth = 0.01f * child.Location.HeightPercentage * parentWidth; 
                            childHeight = 0.01f * child.Location.WidthPercentage * parentHeight;
                        }

                        if (child.Location.IsSquare)
                        {
                            // A square item takes the smaller side, so 300 x 200 becomes 200 x
                            // 200.
                            childWidth = Math.Min(childWidth, childHeight);
                            childHeight = childWidth;
                        }

                        // The item may still adjust both values before they are turned into pixel
                        // edges.
                        child.FinalizeLayoutSize(ref childWidth, ref childHeight);

                        // Right and bottom are rounded from the float sum rather than from a
                        // rounded width; for example, left 10.4 with width 20.4 spans pixels 10 to
                        // 31.
                        view.Layout((int)Math.Round(childLeft), (int)Math.Round(childTop), (int)Math.Round(childLeft + childWidth), (int)Math.Round(childTop + childHeight));
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
