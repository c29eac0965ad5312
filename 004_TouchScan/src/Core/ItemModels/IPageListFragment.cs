using System;
using ApplicationModel;

namespace ItemModels
{
    /// <summary>
    /// A page that shows live values: the live-data context reads the items its registered pages require
    /// </summary>
    internal interface IPageListFragment
    {
        /// <summary>
        /// The items the page needs now; null for none
        /// </summary>
        ItemKey[] RequiredPids { get; }

        /// <summary>
        /// Raised when <see cref="RequiredPids"/> changed
        /// </summary>
        event EventHandler RequiredPIDsChanged;
    }
}
