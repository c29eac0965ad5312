/*
 * Builds the model-year entries of catalog group one. Each entry is named from a StringTable
 * format filled with ProductCatalog.CatalogLabel and a year, and carries three make aliases. The
 * first alias reads the same StringTable entry as group one's name in ProductCatalog.
 */
using App.Localization;
using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
	/// <summary>
	/// Catalog information for a model year catalog.
	/// </summary>
	internal class ModelYearEntry : ModelYearRange
	{
		static readonly string aliasOne = StringTable.DecodeText1952();
		static readonly string aliasTwo = StringTable.DecodeText1962();
		static readonly string aliasThree = StringTable.DecodeText1972();
		static readonly string nameFormat = StringTable.DecodeText1982();

		internal ModelYearEntry(int year)
			: base(FormatName(year), year, new[] { aliasOne, aliasTwo, aliasThree })
		{
		}

		internal ModelYearEntry()
			: base(FormatName(-1), ProductCatalog.GroupOneStartYear, ProductCatalog.GroupOneEndYear, new[] { aliasOne, aliasTwo, aliasThree })
		{
		}

		static String FormatName(int year)
		{
			// -1 selects the range entry's name, which puts a StringTable text where the year
			// would go.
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
				editions.Add(new ModelYearEntry());
			// Years run from end down to start after the optional range entry. For example, 2019
			// to 2021 with useOnline gives range, 2021, 2020, 2019. If start is greater than end,
			// no year entries are added.
			for (var yr = end; yr >= start; yr--)
				editions.Add(new ModelYearEntry(yr));
			return editions;
		}
	}
}
