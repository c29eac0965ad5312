using System;
using App.Helpers;
using WelmeBex.Mobile.Applications;


namespace Dashboards
{
	/// <summary>
	/// Visual highlight of the dot that belongs to the current page.
	/// </summary>
	class PageIndicatorListener : AndroidX.ViewPager2.Widget.ViewPager2.OnPageChangeCallback
	{
		Android.Widget.Button[] dots;

		internal PageIndicatorListener(Android.Widget.Button[] dots)
		{
			this.dots = dots;
		}

		// set color of selected button.
		public override void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
			try
			{
				for (int i = 0; i < this.dots.Length; i++)
				{
					int drawableId = ((int)(position + positionOffset + 0.5f) == i) ?
						(Resource.Drawable.page_selected) : (Resource.Drawable.page_unselected);
					this.dots[i].SetBackgroundResource(drawableId);
				}
			}
			catch (System.Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}
	}
}
