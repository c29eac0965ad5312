/*
 * Builds the entries of catalog group five, which carry seven make aliases. The first alias shares
 * its StringTable entry with group five's name. Names use this class's format with CatalogLabel
 * and the year.
 */
using System;
using System.Collections.Generic;
using App.Localization;

namespace AddOnDownloads
{
	/// <summary>
	/// Catalog information for a model year catalog.
	/// </summary>
	internal class ModelYearEntryE : ModelYearRange
	{
		static readonly string aliasOne = StringTable.DecodeText1762();
		static readonly string aliasTwo = StringTable.DecodeText1772();
		static readonly string aliasThree = StringTable.DecodeText1782();
		static readonly string aliasFour = StringTable.DecodeText1792();
		static readonly string aliasFive = StringTable.DecodeText1802();
		static readonly string aliasSix = StringTable.DecodeText1812();
		static readonly string aliasSeven = StringTable.DecodeText1822();
		/// <summary>
		/// Reads the same StringTable entry that ProductCatalog's label methods compare against the
		/// group part of a product identifier to select group five.
		/// </summary>
		internal static readonly string DefaultAlias = StringTable.DecodeText1832();
		static readonly string nameFormat = StringTable.DecodeText1842();

		internal ModelYearEntryE(int year)
			: base(FormatName(year), year, new[] { aliasOne, aliasTwo, aliasThree, aliasFour, aliasFive, aliasSix, aliasSeven })
		{
		}

		internal ModelYearEntryE()
			: base(FormatName(-1), ProductCatalog.GroupFiveStartYear, ProductCatalog.GroupFiveEndYear, new[] { aliasOne, aliasTwo, aliasThree, aliasFour, aliasFive, aliasSix, aliasSeven })
		{
		}

		static String FormatName(int year)
		{
			// -1 marks the range entry spanning GroupFiveStartYear to GroupFiveEndYear.
			if (year == -1)
				return String.Format(nameFormat, ProductCatalog.CatalogLabel, StringTable.DecodeText1852());
			return String.Format(nameFormat, ProductCatalog.CatalogLabel, year);
		}

		internal static List<ModelYearRange> CreateEntries(int start, int end, bool useOnline)
		{
			var editions = new List<ModelYearRange>();
			if (useOnline)
				editions.Add(new ModelYearEntryE());
			// The range entry comes first when useOnline is true, then single years from end down
			// to start; ProductCatalog builds this group as the only default one.
			for (var yr = end; yr >= start; yr--)
				editions.Add(new ModelYearEntryE(yr));
			return editions;
		}
	}

}
