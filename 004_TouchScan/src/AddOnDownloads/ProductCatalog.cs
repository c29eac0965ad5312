/*
 * Holds the static add-on catalog and the lookups over it. Five groups are built during type
 * initialization, each list starting with a range entry. PopulateCatalog hands them to an
 * AddOnStore, and the Find methods search them in list order, returning the first match or null.
 * The two label methods turn a product identifier into display text using the same year bounds.
 * EnsureLoaded and ScheduleRefresh share one lock around AppCore.ConnectionService.
 */
using Android.Content;
using App.Helpers;
using App.Localization;
using B;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Essentials;

namespace AddOnDownloads
{
	class ProductCatalog
	{
		static readonly string groupOneName = StringTable.DecodeText1952();
		static readonly string groupOneLabel = StringTable.DecodeText1992();
		static readonly string groupTwoName = StringTable.DecodeText1932();
		static readonly string groupFourName = StringTable.DecodeText1892();
		static readonly string groupFourLabel = StringTable.DecodeText2002();
		static readonly string groupThreeName = StringTable.DecodeText1862();
		static readonly string groupThreeLabel = StringTable.DecodeText2012();
		static readonly string groupFiveName = StringTable.DecodeText1762();
		static readonly string groupFiveLabel = StringTable.DecodeText2022();
		internal static readonly string ResourceKeyOne = StringTable.DecodeText2032();
		internal static readonly string ResourceKeyTwo = StringTable.DecodeText2042();
		internal static readonly string ResourceKeyThree = StringTable.DecodeText2052();
		internal static readonly string ResourceKeyFour = StringTable.DecodeText2062();
		internal static readonly string ResourceKeyFive = StringTable.DecodeText2072();
		/// <summary>
		/// Inclusive year bounds per group; they feed both the entry lists and the label formats,
		/// so changing one changes both what is listed and what labels show.
		/// </summary>
		internal static readonly int GroupOneStartYear = 1996;
		internal static readonly int GroupOneEndYear = 2021;
		internal static readonly int GroupTwoStartYear = 1996;
		internal static readonly int GroupTwoEndYear = 2021;
		internal static readonly int GroupThreeStartYear = 2006;
		internal static readonly int GroupThreeEndYear = 2021;
		internal static readonly int GroupFourStartYear = 1996;
		internal static readonly int GroupFourEndYear = 2021;
		internal static readonly int GroupFiveStartYear = 2006;
		internal static readonly int GroupFiveEndYear = 2021;
		internal static readonly string CatalogLabel = StringTable.DecodeText1632();
		/// <summary>
		/// True here, so each group's list starts with an entry spanning its whole bound.
		/// </summary>
		static readonly bool includeOnlineEntry = true;
		static object lockObject = new object();
		/// <summary>
		/// Static initializers run in text order, so this list must stay below the names, labels,
		/// bounds and CatalogLabel it reads; the entry classes read those bounds and the label
		/// while it is built. Only group five gets the default flag.
		/// </summary>
		static List<MakeGroup> Catalogs = new List<MakeGroup> {
			new MakeGroup(groupOneName, groupOneLabel, ModelYearEntry.CreateEntries(GroupOneStartYear, GroupOneEndYear, includeOnlineEntry), false),
			new MakeGroup(groupTwoName, groupTwoName, ModelYearEntryB.CreateEntries(GroupTwoStartYear, GroupTwoEndYear, includeOnlineEntry), false),
			new MakeGroup(groupThreeName, groupThreeLabel, ModelYearEntryC.CreateEntries(GroupThreeStartYear, GroupThreeEndYear, includeOnlineEntry), false),
			new MakeGroup(groupFourName, groupFourLabel, ModelYearEntryD.CreateEntries(GroupFourStartYear, GroupFourEndYear, includeOnlineEntry), false),
			new MakeGroup(groupFiveName, groupFiveLabel, ModelYearEntryE.CreateEntries(GroupFiveStartYear, GroupFiveEndYear, includeOnlineEntry), true)
		};

		/// <summary>
		/// Splits on '.' and uses the last two parts: the one before last picks the group, and the
		/// last is either the range marker text, compared without case, or a year. For x.y.2015 the
		/// group part is y and the year is 2015. A null, empty or one-part identifier, an unknown
		/// group or an unparsable last part gives null.
		/// </summary>
		internal static string FormatModelLabel(string productId)
		{
			var catalogEditionYear = (string)null;

			if (!String.IsNullOrEmpty(productId)) {
				var cols = productId.Split(new[] { '.' });
				if (cols.Length >= 2) {
					var file = cols[cols.Length - 2];
					var ext = cols[cols.Length - 1];

					if (String.Equals(StringTable.DecodeText1852(), ext, StringComparison.OrdinalIgnoreCase)) {
						// The third branch uses group four's bounds and the fourth uses group
						// three's; every group has its own start-and-end format.
						if (file == StringTable.DecodeText2082())
							catalogEditionYear = String.Format(StringTable.DecodeText2242(), GroupOneStartYear, GroupOneEndYear);
						else if (file == StringTable.DecodeText2092())
							catalogEditionYear = String.Format(StringTable.DecodeText2252(), GroupTwoStartYear, GroupTwoEndYear);
						else if (file == StringTable.DecodeText2102())
							catalogEditionYear = String.Format(StringTable.DecodeText2262(), GroupFourStartYear, GroupFourEndYear);
						else if (file == StringTable.DecodeText2112())
							catalogEditionYear = String.Format(StringTable.DecodeText2272(), GroupThreeStartYear, GroupThreeEndYear);
						else if (file == StringTable.DecodeText1832())
							catalogEditionYear = String.Format(StringTable.DecodeText2282(), GroupFiveStartYear, GroupFiveEndYear);
					} else {
						int resultYear = 0;
						// Parsed with the invariant culture, so the device locale does not change
						// the result; the year is not checked against the group's bounds.
						if (Int32.TryParse(ext, NumberStyles.Integer, CultureInfo.InvariantCulture, out resultYear)) {
							if (file == StringTable.DecodeText2082())
								catalogEditionYear = String.Format(StringTable.DecodeText2292(), resultYear);
							else if (file == StringTable.DecodeText2092())
								catalogEditionYear = String.Format(StringTable.DecodeText2302(), resultYear);
							else if (file == StringTable.DecodeText2102())
								catalogEditionYear = String.Format(StringTable.DecodeText2312(), resultYear);
							else if (file == StringTable.DecodeText2112())
								catalogEditionYear = String.Format(StringTable.DecodeText2322(), resultYear);
							else if (file == StringTable.DecodeText1832())
								catalogEditionYear = String.Format(StringTable.DecodeText2332(), resultYear);
						}
					}
				}
			}
			return catalogEditionYear;
		}

		/// <summary>
		/// Uses the same parsing and the same null cases as FormatModelLabel, but with a separate
		/// set of formats.
		/// </summary>
		internal static string FormatModelLabelByYear(string productId)
		{
			var catalogEditionYear = (string)null;

			if (!String.IsNullOrEmpty(productId)) {
				var cols = productId.Split(new[] { '.' });
				if (cols.Length >= 2) {
					var file = cols[cols.Length - 2];
					var ext = cols[cols.Length - 1];

					if (String.Equals(StringTable.DecodeText1852(), ext, StringComparison.OrdinalIgnoreCase)) {
						if (file == StringTable.DecodeText2082())
							catalogEditionYear = String.Format(StringTable.DecodeText2122(), GroupOneStartYear, GroupOneEndYear);
						else if (file == StringTable.DecodeText2092())
							catalogEditionYear = String.Format(StringTable.DecodeText2132(), GroupTwoStartYear, GroupTwoEndYear);
						else if (file == StringTable.DecodeText2102())
							catalogEditionYear = String.Format(StringTable.DecodeText2142(), GroupFourStartYear, GroupFourEndYear);
						else if (file == StringTable.DecodeText2112())
							catalogEditionYear = String.Format(StringTable.DecodeText2152(), GroupThreeStartYear, GroupThreeEndYear);
						else if (file == StringTable.DecodeText1832())
							catalogEditionYear = String.Format(StringTable.DecodeText2162(), GroupFiveStartYear, GroupFiveEndYear);
					} else {
						int resultYear = 0;
						if (Int32.TryParse(ext, NumberStyles.Integer, CultureInfo.InvariantCulture, out resultYear)) {
							// For this group, years up to and including 2011 take one format and
							// 2012 onward another. The third group below splits the same way at
							// 2016.
							if (file == StringTable.DecodeText2082())
								catalogEditionYear = (resultYear <= 2011)
									? String.Format(StringTable.DecodeText2172(), resultYear)
									: String.Format(StringTable.DecodeText2182(), resultYear);
							else if (file == StringTable.DecodeText2092())
								catalogEditionYear = String.Format(StringTable.DecodeText2192(), resultYear);
							else if (file == StringTable.DecodeText2102())
								catalogEditionYear = (resultYear <= 2016)
									? String.Format(StringTable.DecodeText2202(), resultYear)
									: String.Format(StringTable.DecodeText2212(), resultYear);
							else if (file == StringTable.DecodeText2112())
								catalogEditionYear = String.Format(StringTable.DecodeText2222(), resultYear);
							else if (file == StringTable.DecodeText1832())
								catalogEditionYear = String.Format(StringTable.DecodeText2232(), resultYear);
						}
					}
				}
			}
			return catalogEditionYear;
		}

		/// <summary>
		/// Projects each group into a FeatureManifest whose product identifiers are the entry
		/// names, range entry first, and replaces store.ProductGroups. The groups are built without
		/// a description, so null is passed on.
		/// </summary>
		internal static void PopulateCatalog(AddOnStore store)
		{
			var downloadInfo = Catalogs.Select(cat => {
				var pids = cat.Models.Select(part => part.Name).ToList();
				return new FeatureManifest(cat.Name, cat.Label, pids, cat.Description, cat.IsDefault);
			}).ToList();
			store.ProductGroups = downloadInfo;
		}

		/// <summary>
		/// Product identifiers are entry names; groups are searched in order and the first matching
		/// entry wins.
		/// </summary>
		internal static ModelYearRange FindProductById(string productIdentifier)
		{
			foreach (var cat in Catalogs) {
				var part = cat.Models.Find(p => p.Name == productIdentifier);
				if (part != null)
					return part;
			}
			return null;
		}

		/// <summary>
		/// Matches single-year entries only, so a range entry is never returned; aliases and make
		/// are compared after ToLowerInvariant. Returns null when no group matches.
		/// </summary>
		internal static ModelYearRange FindModelByYearAndMake(Int32 version, string make)
		{
			foreach (var cat in Catalogs) {
				var part = cat.Models.Find(p => p.IsSingleYear(version) && p.Aliases.Select(x => x.ToLowerInvariant()).Contains(make.ToLowerInvariant()));
				if (part != null)
					return part;
			}
			return null;
		}

		/// <summary>
		/// CoversYear also matches the range entry. Returns every match from the first group that
		/// has any, range entry first; for example, 2010 with a group-one alias gives group one's
		/// range entry and its 2010 entry. Returns null, not an empty list, when nothing matches.
		/// </summary>
		internal static List<ModelYearRange> FindModelsByYearAndMake(Int32 version, string make)
		{
			foreach (var cat in Catalogs) {
				var parts = cat.Models.Where(p => p.CoversYear(version) && p.Aliases.Select(x => x.ToLowerInvariant()).Contains(make.ToLowerInvariant())).ToList();
				if ((parts != null) && (parts.Count > 0))
					return parts;
			}
			return null;
		}

		/// <summary>
		/// Returns the first group holding an entry with this name, or null.
		/// </summary>
		internal static MakeGroup FindMakeByProductId(string productIdentifier)
		{
			return Catalogs.Where(cat => cat.Models.Any(p => p.Name == productIdentifier)).FirstOrDefault();
		}

		/// <summary>
		/// Called on the DownloadTask extraction path; the lock keeps two callers of this method
		/// from both seeing the service stopped and both starting it.
		/// </summary>
		internal static void EnsureLoaded()
		{
			lock (lockObject) {
				if (!AppCore.ConnectionService.IsStarted())
					AppCore.ConnectionService.Start();
			}
		}

		/// <summary>
		/// Nothing is scheduled unless the service is already started. The check is repeated under
		/// the shared lock on the background thread, because the service's state can change between
		/// scheduling and running.
		/// </summary>
		internal static void ScheduleRefresh()
		{
			if (AppCore.ConnectionService.IsStarted()) {
				ThreadHelper.RunInBackground(() => {
					lock (lockObject) {
						if (AppCore.ConnectionService.IsStarted())
							AppCore.ConnectionService.RefreshActiveVehicle();
					}
				});
			}
		}
	}
}
