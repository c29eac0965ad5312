/*
 * Describes one catalog entry: a name that ProductCatalog also uses as its product identifier, an
 * inclusive year span and the make aliases it matches. A single-year entry has equal minimum and
 * maximum.
 */
using System;
using System.Linq;

namespace AddOnDownloads
{

	/// <summary>
	/// Helper to create catalog edition information.
	/// </summary>
	internal class ModelYearRange
	{
		String name;
		Int32 minYear;
		Int32 maxYear;
		string[] aliases;
		#region Contructors

		internal ModelYearRange(string entryName, Int32 version, String[] makes)
		{
			Name = entryName;
			MinYear = version;
			MaxYear = version;
			Aliases = makes;
		}

		internal ModelYearRange(string entryName, Int32 from, Int32 to, String[] makes)
		{
			Name = entryName;
			MinYear = from;
			MaxYear = to;
			Aliases = makes;
		}

		#endregion

		#region Properties
		internal String Name { get => this.name; private set => this.name = value; }
		internal Int32 MinYear { get => minYear; private set => minYear = value; }
		internal Int32 MaxYear { get => maxYear; private set => maxYear = value; }
		internal String[] Aliases { get => aliases; private set => aliases = value; }
		#endregion

		/// <summary>
		/// Inclusive at both ends: a 1996 to 2021 span covers 1996 and 2021 but not 2022.
		/// </summary>
		internal bool CoversYear(Int32 version)
		{
			return ((version < MinYear) || (version > MaxYear)) ? false : true;
		}

		/// <summary>
		/// True only when the entry spans exactly this one year, so range entries never match.
		/// </summary>
		internal bool IsSingleYear(Int32 version) { return (version == MinYear && version == MaxYear); }
	}
}
