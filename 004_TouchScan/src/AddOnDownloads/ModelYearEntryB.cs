/*
 * Builds the entries of catalog group two, which have a single make alias. That alias reads the
 * same StringTable entry as group two's name in ProductCatalog, and names come from this class's
 * own format.
 */
using App.Localization;
using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
	/// <summary>
	/// Catalog information for a model year catalog.
	/// </summary>
	internal class ModelYearEntryB : ModelYearRange
	{
		static readonly string alias = StringTable.DecodeText1932();
		static readonly string nameFormat = StringTable.DecodeText1942();

		internal ModelYearEntryB(Int32 year)
			: base(FormatName(year), year, new[] { alias })
		{
		}

		internal ModelYearEntryB()
			: base(FormatName(-1), ProductCatalog.GroupTwoStartYear, ProductCatalog.GroupTwoEndYear, new[] { alias })
		{
		}

		static String FormatName(int year)
		{
			// -1 is the range entry, which spans GroupTwoStartYear to GroupTwoEndYear and puts a
			// StringTable text in the year slot.
			if (year == -1) {
				return String.Format(nameFormat, ProductCatalog.CatalogLabel, StringTable.DecodeText1852());
			}
			return String.Format(nameFormat, ProductCatalog.CatalogLabel, year);
		}

		// Helper to generate edition lookup lists.
		internal static List<ModelYearRange> CreateEntries(int start, int end, bool useOnline)
		{
			var editions = new List<ModelYearRange>();
			if (useOnline)
				editions.Add(new ModelYearEntryB());
			// The list is newest year first, preceded by the range entry when useOnline is true.
			for (var yr = end; yr >= start; yr--)
				editions.Add(new ModelYearEntryB(yr));
			return editions;
		}
	}
}
