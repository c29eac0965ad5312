/*
 * Builds the entries of catalog group three, each with two make aliases. The first alias shares
 * its StringTable entry with group three's name. Names use this class's format with CatalogLabel
 * and the year.
 */
using App.Localization;
using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
	/// <summary>
	/// Catalog information for a model year catalog.
	/// </summary>
	internal class ModelYearEntryC : ModelYearRange
	{
		static readonly string aliasOne = StringTable.DecodeText1862();
		static readonly string aliasTwo = StringTable.DecodeText1872();
		static readonly string nameFormat = StringTable.DecodeText1882();

		internal ModelYearEntryC(Int32 year)
			: base(FormatName(year), year, new[] { aliasOne, aliasTwo })
		{
		}

		internal ModelYearEntryC()
			: base(FormatName(-1), ProductCatalog.GroupThreeStartYear, ProductCatalog.GroupThreeEndYear, new[] { aliasOne, aliasTwo })
		{
		}

		static String FormatName(int year)
		{
			// -1 names the range entry spanning GroupThreeStartYear to GroupThreeEndYear, so a
			// year of -1 never appears in a name.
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
				editions.Add(new ModelYearEntryC());
			// For 2006 to 2021 with useOnline, this yields 17 entries: the range entry, then 2021
			// down to 2006.
			for (var yr = end; yr >= start; yr--)
				editions.Add(new ModelYearEntryC(yr));
			return editions;
		}
	}
}
