using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// A list whose rows the user moves up and down by dragging their move button
    /// (its adapter is an <see cref="Dashboards.IReorderableAdapter"/>)
    /// </summary>
    internal class EditableListView : ListView
    {
        private const int NoPosition = int.MinValue;

        private int mobilePosition = NoPosition;

        public EditableListView(Context context) : base(context)
        {
        }

        public EditableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected EditableListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (mobilePosition != NoPosition)
            {
                return true;
            }

            try
            {
                if (ev.Action == MotionEventActions.Down && Adapter is Dashboards.IReorderableAdapter adapter)
                {
                    int position = PositionAt(ev.GetY());
                    View moveButton = position == NoPosition ? null : GetMoveButton(position);
                    if (moveButton != null && IsOn(moveButton, ev.GetX(), ev.GetY()))
                    {
                        mobilePosition = position;
                        adapter.MobileCellPosition = position;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            Dashboards.IReorderableAdapter adapter = Adapter as Dashboards.IReorderableAdapter;
            if (mobilePosition == NoPosition || adapter == null)
            {
                return base.OnTouchEvent(e);
            }

            try
            {
                switch (e.Action)
                {
                    case MotionEventActions.Move:
                        int target = PositionAt(e.GetY());
                        int step = target == NoPosition || target == mobilePosition ? 0 : (target > mobilePosition ? 1 : -1);
                        while (step != 0 && mobilePosition != target && GetMoveButton(mobilePosition + step) != null)
                        {
                            adapter.SwapItems(mobilePosition, mobilePosition + step, false);
                            mobilePosition += step;
                        }
                        break;

                    case MotionEventActions.Up:
                    case MotionEventActions.Cancel:
                        mobilePosition = NoPosition;
                        adapter.MobileCellPosition = NoPosition;
                        (Adapter as BaseAdapter)?.NotifyDataSetChanged();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return true;
        }

        /// <summary>
        /// Position of the shown row under a height in the list, or NoPosition
        /// </summary>
        private int PositionAt(float y)
        {
            for (int index = 0; index < ChildCount; index++)
            {
                View row = GetChildAt(index);
                if (y >= row.Top && y < row.Bottom)
                {
                    return FirstVisiblePosition + index;
                }
            }
            return NoPosition;
        }

        /// <summary>
        /// Move button of a shown row; null when the row is not shown or cannot be moved (a header)
        /// </summary>
        private View GetMoveButton(int position)
        {
            View row = GetChildAt(position - FirstVisiblePosition);
            return row == null ? null : row.FindViewById(Resource.Id.EditableActiveVehicleRow_MoveButton);
        }

        private bool IsOn(View view, float x, float y)
        {
            float left = 0, top = 0;
            for (View v = view; v != null && v != this; v = v.Parent as View)
            {
                left += v.Left;
                top += v.Top;
            }
            return x >= left && x < left + view.Width && y >= top && y < top + view.Height;
        }
    }
}
