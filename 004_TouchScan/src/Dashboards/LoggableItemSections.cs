using System.Collections.Generic;
using ItemModels;

namespace Dashboards
{
    /// <summary>
    /// A section of the item picker: a titled part of its list
    /// </summary>
    internal abstract class LoggableItemSection
    {
        private readonly string title;

        protected LoggableItemSection(string title)
        {
            this.title = title;
        }

        /// <summary>
        /// Title shown above the section
        /// </summary>
        internal string Title
        {
            get { return title; }
        }
    }

    /// <summary>
    /// A section of items the user picks from
    /// </summary>
    internal class ItemSection : LoggableItemSection
    {
        private readonly List<LoggableItem> items;

        internal ItemSection(string title, IEnumerable<LoggableItem> items)
            : base(title)
        {
            this.items = new List<LoggableItem>(items);
        }

        /// <summary>
        /// Items of the section, in the order shown
        /// </summary>
        internal List<LoggableItem> Items
        {
            get { return items; }
        }
    }

    /// <summary>
    /// A section of groups of items: each group opens its own sections
    /// </summary>
    internal class ItemGroup : LoggableItemSection
    {
        private readonly List<SelectionGroup> groups;

        internal ItemGroup(string title, IEnumerable<SelectionGroup> groups)
            : base(title)
        {
            this.groups = new List<SelectionGroup>(groups);
        }

        /// <summary>
        /// Groups of the section, in the order shown
        /// </summary>
        internal List<SelectionGroup> Groups
        {
            get { return groups; }
        }
    }

    /// <summary>
    /// A group of items in the item picker (the PIDs of a category, the user-defined PIDs of a
    /// manufacturer...): its name, the items picked in it and the sections it opens
    /// </summary>
    internal class SelectionGroup
    {
        private readonly string name;
        private readonly List<LoggableItemSection> sections;
        private readonly List<LoggableItem> selectedItems = new List<LoggableItem>();

        internal SelectionGroup(string name, IEnumerable<LoggableItemSection> sections)
        {
            this.name = name;
            this.sections = new List<LoggableItemSection>(sections);
        }

        /// <summary>
        /// Name shown for the group
        /// </summary>
        internal string Name
        {
            get { return name; }
        }

        /// <summary>
        /// The sections shown when the group is opened
        /// </summary>
        internal List<LoggableItemSection> Sections
        {
            get { return sections; }
        }

        /// <summary>
        /// The items of the group that are picked
        /// </summary>
        internal List<LoggableItem> SelectedItems
        {
            get { return selectedItems; }
        }

        /// <summary>
        /// Number of items of the group that are picked
        /// </summary>
        internal int SelectedCount
        {
            get { return selectedItems.Count; }
        }
    }
}
