/*
 * Builds the entries of catalog group four, each with three make aliases; the first alias shares
 * its StringTable entry with group four's name. Names come from this class's format filled with
 * CatalogLabel and the year.
 */
using System;
using System.Collections.Generic;
using App.Localization;

namespace AddOnDownloads
{
	/// <summary>
	/// Catalog information for a model year catalog.
	/// </summary>
	internal class ModelYearEntryD : ModelYearRange
	{
		static readonly string aliasOne = StringTable.DecodeText1892();
		static readonly string aliasTwo = StringTable.DecodeText1902();
		static readonly string aliasThree = StringTable.DecodeText1912();
		static readonly string nameFormat = StringTable.DecodeText1922();

		internal ModelYearEntryD(int year)
			: base(FormatName(year), year, new[] { aliasOne, aliasTwo, aliasThree })
		{
		}

		internal ModelYearEntryD()
			: base(FormatName(-1), ProductCatalog.GroupFourStartYear, ProductCatalog.GroupFourEndYear, new[] { aliasOne, aliasTwo, aliasThree })
		{
		}

		static String FormatName(int year)
		{
			// -1 gives the range entry's name, and its span comes from GroupFourStartYear and
			// GroupFourEndYear.
			if (year == -1)
				return String.Format(nameFormat, ProductCatalog.CatalogLabel, StringTable.DecodeText1852());
			return String.Format(nameFormat, ProductCatalog.CatalogLabel, year);
		}

		internal static List<ModelYearRange> CreateEntries(int start, int end, bool useOnline)
		{
			var editions = new List<ModelYearRange>();
			if (useOnline)
				editions.Add(new ModelYearEntryD());
			// The loop counts down, so list order is newest first; when start is greater than end,
			// only the optional range entry is returned.
			for (var yr = end; yr >= start; yr--)
				editions.Add(new ModelYearEntryD(yr));
			return editions;
		}
	}

}
