using System.Collections.Generic;
using System.Linq;
using ConfigurationModel;
using Dashboards;
using ItemModels;

namespace WelmeBex.Mobile.Applications
{
	/// <summary>
	/// The choice made in the item picker while it is open: kept apart from the object the picker
	/// was opened for until the choice is applied, so that cancelling leaves that object as it was.
	/// Keeps the chosen items of each group of the picker in step.
	/// </summary>
	internal class PickerSelection : SelectionContext
	{
		private readonly SelectionContext target;
		private readonly bool singleSelection;
		private readonly List<SelectionGroup> groups;
		private readonly Dictionary<string, KeyValuePair<LoggableItem, bool>> decisions = new Dictionary<string, KeyValuePair<LoggableItem, bool>>();
		private bool reset;

		/// <param name="target">Object the choice is for</param>
		/// <param name="singleSelection">True when one item only is chosen: choosing another replaces it</param>
		/// <param name="groups">Groups of the picker, whose chosen items are kept up to date</param>
		internal PickerSelection(SelectionContext target, bool singleSelection, IEnumerable<SelectionGroup> groups)
		{
			this.target = target;
			this.singleSelection = singleSelection;
			this.groups = new List<SelectionGroup>(groups);
			UpdateGroups();
		}

		public void SetSelected(LoggableItem item)
		{
			if (singleSelection)
			{
				reset = true;
				decisions.Clear();
			}
			decisions[item.GetName()] = new KeyValuePair<LoggableItem, bool>(item, true);
			UpdateGroups();
		}

		public bool IsSelected(LoggableItem item)
		{
			KeyValuePair<LoggableItem, bool> decision;
			if (decisions.TryGetValue(item.GetName(), out decision))
			{
				return decision.Value;
			}
			return !reset && target.IsSelected(item);
		}

		public void OnItemRemoved(LoggableItem item)
		{
			decisions[item.GetName()] = new KeyValuePair<LoggableItem, bool>(item, false);
			UpdateGroups();
		}

		public void OnReset()
		{
			EnsureClearAllUnchecked();
		}

		/// <summary>
		/// Makes sure no item stays chosen, those the list does not show included
		/// </summary>
		internal void EnsureClearAllUnchecked()
		{
			reset = true;
			decisions.Clear();
			UpdateGroups();
		}

		/// <summary>
		/// Gives the choice to the object it is for
		/// </summary>
		internal void Apply()
		{
			if (reset && !singleSelection)
			{
				target.OnReset();
			}
			foreach (KeyValuePair<LoggableItem, bool> decision in decisions.Values)
			{
				bool chosen = target.IsSelected(decision.Key);
				if (decision.Value && (!chosen || singleSelection))
				{
					target.SetSelected(decision.Key);
				}
				else if (!decision.Value && chosen)
				{
					target.OnItemRemoved(decision.Key);
				}
			}
			reset = false;
			decisions.Clear();
		}

		private void UpdateGroups()
		{
			foreach (SelectionGroup group in groups)
			{
				group.SelectedItems.Clear();
				group.SelectedItems.AddRange(LoggableData.GetItems(group.Sections).Where(IsSelected));
			}
		}
	}

	/// <summary>
	/// Choosing or leaving every item of sections of the item picker at once
	/// </summary>
	internal static class LoggableData
	{
		/// <summary>
		/// Chooses every item of the sections
		/// </summary>
		internal static void CheckAll(IEnumerable<LoggableItemSection> sections, SelectionContext selection)
		{
			foreach (LoggableItem item in GetItems(sections).ToList())
			{
				if (!selection.IsSelected(item))
				{
					selection.SetSelected(item);
				}
			}
		}

		/// <summary>
		/// Leaves every item of the sections
		/// </summary>
		internal static void UnCheck(IEnumerable<LoggableItemSection> sections, SelectionContext selection)
		{
			foreach (LoggableItem item in GetItems(sections).ToList())
			{
				if (selection.IsSelected(item))
				{
					selection.OnItemRemoved(item);
				}
			}
		}

		/// <summary>
		/// The items of sections, those of the groups they hold included
		/// </summary>
		internal static IEnumerable<LoggableItem> GetItems(IEnumerable<LoggableItemSection> sections)
		{
			foreach (LoggableItemSection section in sections)
			{
				if (section is ItemSection itemSection)
				{
					foreach (LoggableItem item in itemSection.Items)
					{
						yield return item;
					}
				}
				else if (section is ItemGroup itemGroup)
				{
					foreach (SelectionGroup group in itemGroup.Groups)
					{
						foreach (LoggableItem item in GetItems(group.Sections))
						{
							yield return item;
						}
					}
				}
			}
		}
	}
}
