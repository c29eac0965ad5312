/*
 * Scales a byte count and pairs it with a unit text for progress display.
 */
using App.Localization;

namespace AddOnDownloads
{
	/// <summary>
	/// Formats byte counts for display.
	/// </summary>
	static class SizeFormatter
	{
		internal static string FormatBytes(long bytes)
		{
			decimal totSizeKb = bytes;
			string itemm = null;

			// Counts above 1073741824 are divided by that number; all others are divided by
			// 1048576. Because the value is a decimal, 524288 bytes gives 0.5.
			if (totSizeKb > (1024 * 1024 * 1024)) {
				totSizeKb /= (1024 * 1024 * 1024);
				itemm = StringTable.DecodeText1732();
			} else {
				totSizeKb /= (1024 * 1024);
				itemm = StringTable.DecodeText1742();
			}
			return string.Format(StringTable.DecodeText1752(), totSizeKb, itemm);
		}
	}
}
