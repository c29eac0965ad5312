/*
 * Holds an Android Context set at construction; outside code can only read it.
 */
using Android.Content;

namespace App.Helpers
{
	internal class ContextHolder
	{
		internal ContextHolder(Context context)
		{
			Context = context;
		}

		internal Context Context { get; private set; }
	}
}
