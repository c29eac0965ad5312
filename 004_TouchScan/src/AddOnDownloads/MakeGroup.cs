/*
 * Holds one catalog group: its name, a display label, its model-year entries, an optional
 * description and a default flag. ProductCatalog builds its groups with the flag constructor and
 * copies these fields into FeatureManifest objects.
 */
using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
	/// <summary>
	/// Helper to represent catalog.
	/// </summary>
	internal class MakeGroup
	{
		String name;
		String label;
		List<ModelYearRange> models;
		String description;
		bool isDefault;

		internal MakeGroup()
		{
		}

		internal MakeGroup(String catalogName, String catalogEditionYear, List<ModelYearRange> catalogEditions, bool additional = false)
		{
			Name = catalogName;
			Label = catalogEditionYear;
			Models = catalogEditions;
			IsDefault = additional;
		}

		/// <summary>
		/// Chains to the flag constructor with false, so a group given a description is never the
		/// default.
		/// </summary>
		internal MakeGroup(String catalogName, String catalogEditionYear, List<ModelYearRange> catalogEditions, string searchFilter) :
			this(catalogName, catalogEditionYear, catalogEditions, false)
		{
			Description = searchFilter;
		}

		internal String Name { get => this.name; set => this.name = value; }

		internal String Label { get => label; set => label = value; }

		internal List<ModelYearRange> Models { get => models; set => models = value; }

		internal String Description { get => description; set => description = value; }

		internal bool IsDefault { get => isDefault; set => isDefault = value; }
	}
}
