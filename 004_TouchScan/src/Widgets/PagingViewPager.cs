/*
 * A ViewPager whose swiping can be switched off at run time. While PagingEnabled is false, both
 * touch overrides return false without calling the base pager.
 */
using Android.Content;
using Android.Util;
using Android.Views;

using AndroidX.ViewPager.Widget;

namespace Widgets {
	class PagingViewPager : ViewPager {
		#region Fields
		private bool _pagingEnabled;
		#endregion

		#region Constructor

		public PagingViewPager(Context context) : base(context) {
            // Paging starts enabled.
            PagingEnabled = true;
        }

        #endregion

        #region Properties
        public bool PagingEnabled {
            get { return _pagingEnabled; }
            set { this._pagingEnabled = value; }
        }
        #endregion

        #region View Events

        public override bool OnInterceptTouchEvent(MotionEvent ev) {
            // The short-circuit skips the base pager entirely when paging is disabled.
            return this.PagingEnabled && base.OnInterceptTouchEvent(ev);
		}

		public override bool OnTouchEvent(MotionEvent e) {
			return this.PagingEnabled && base.OnTouchEvent(e);
		}
		#endregion
	}
}
