/*
 * Two holder types with the same members, kept apart so that the Tag type of a recycled view
 * identifies its layout.
 */
using Android.Widget;

namespace Adapters
{
	internal class NameValueViewHolder : Java.Lang.Object
	{
		public TextView NameTextView { get; set; }
		public TextView ValueTextView { get; set; }
	}

	internal class StackedNameValueViewHolder : Java.Lang.Object
	{
		public TextView NameTextView { get; set; }
		public TextView ValueTextView { get; set; }
	}
}
