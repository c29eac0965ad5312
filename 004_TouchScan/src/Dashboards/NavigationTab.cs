using System;
using AndroidX.Fragment.App;

namespace Dashboards
{
    /// <summary>
    /// One tab of a <see cref="TabbedActivity"/>: how its fragment is made, the fragment's tag and the name the tab is reported under when it is shown.
    /// </summary>
    public sealed class NavigationTab
    {
        internal NavigationTab(Func<Fragment> create, string tag, string label)
        {
            Create = create;
            Tag = tag;
            Label = label;
        }

        internal Func<Fragment> Create { get; }

        internal string Tag { get; }

        internal string Label { get; }
    }
}
