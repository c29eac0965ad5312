/*
 * Sets the reload menu item's visibility from a volatile flag that starts out true.
 */
namespace WelmeBex.Mobile.Applications
{
	partial class DashboardActiveVehicleListViewActivity
	{
		private volatile bool _menuItemReloadEnabled = true;

        private void ShowReloadMenuItem()
        {
            _menuItemReload.SetVisible(_menuItemReloadEnabled);
        }
	}
}
