namespace App.Lookup
{
	using System;
	using System.Linq;

	using Calibration;

	using SQLite;

	/// <summary>
	/// The manufacturer parameter database: elements by id, vehicle lists and their entries, summaries and
	/// counters per element, and the tag, label and note texts.
	/// </summary>
	partial class KeyedLookup
	{
		/// <summary>The connection key the label parts spell (their data was scrubbed to placeholders).</summary>
		private static string Key => string.Concat(labelA, labelB, labelC, labelD, label);

		internal override SQLiteConnection OpenConnection(bool writable = true) => this.Open(writable, Key);

		/// <summary>The version the database's version table holds (its last row), or null.</summary>
		internal override Version GetVersion()
		{
			PageLink row = this.Select<PageLink>().OrderBy(link => link.Id).LastOrDefault();
			return row != null && Version.TryParse(row.Text, out Version version) ? version : null;
		}
	}
}
