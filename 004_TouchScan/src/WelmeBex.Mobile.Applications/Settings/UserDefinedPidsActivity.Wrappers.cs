/*
 * Wrappers that pair list rows with settings objects: each passes a display label to its base row
 * type and keeps the wrapped object for later lookup.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Runtime;
using ApplicationModel;
using Dashboards;
using Adapters;

namespace WelmeBex.Mobile.Applications.Settings
{
    public partial class UserDefinedPidsActivity : CommonListActivity
    {
        private class PidItemWrapper : CheckableItem
        {
            public PidItemWrapper(Mode item) : base(item.Description)
            {
                Item = item;
            }
            public Mode Item { get; private set; }
        }

        private class UserPidWrapper : NameItem
        {
            /// <summary>
            /// The label comes from the pid's description, read through its ItemKey form.
            /// </summary>
            public UserPidWrapper(UserPid pid) : base(((ItemKey)pid).GetDescription())
            {
                UserPid = pid;
            }
            public UserPid UserPid { get; private set; }
        }
    }
}
