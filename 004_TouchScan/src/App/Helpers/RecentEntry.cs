/*
 * Settable record of a title, a path and when it was last opened.
 */
using System;
namespace App.Helpers
{
	internal class RecentEntry
	{
		internal string Title { get; set; }
		internal string Path { get; set; }
		internal DateTime LastOpened { get; set; }

		public RecentEntry()
		{
		}
	}
}
