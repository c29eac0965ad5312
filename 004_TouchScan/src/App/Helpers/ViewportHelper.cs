namespace App.Helpers
{
	internal static class ViewportHelper
	{
		// Method to get the value range to show for a logged item
		internal static App.Devices.ValueRange ComputeViewport(ItemModels.LoggableItem item)
		{
			var keyedItem = item as ItemModels.KeyedItem;
			if (keyedItem != null)
			{
				var key = keyedItem.GetKey();
				var range = AppCore.Clock.GetRanges().Get(key).Get(AppCore.Clock.GetCurrent().GetUnitSystem());

				// These kinds of items use their full range
				if (key is ApplicationModel.StateKey || key is ApplicationModel.CountKey || key is LoggableItemModel.ItemValue)
				{
					return range;
				}

				return new App.Devices.ValueRange(0.5 * range.Minimum, 0.5 * range.Maximum);
			}

			return new App.Devices.ValueRange(0d, 100d);
		}
	}
}
