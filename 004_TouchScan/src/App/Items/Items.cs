/*
 * Item ids and states that a view receives when item data or status changes.
 */
namespace App.Items
{
    internal enum ItemState
    {
        Unknown = 0,
        Filled = 1,
        Empty2 = 2,
        Pending = 3,
        NotSupported = 4,
    }

    internal interface IItemView
    {
        /// <summary>
        /// Supplies data together with a state; SetItemState changes only the state.
        /// </summary>
        void SetItemData(ItemId item, ItemState state, object itemData);

        void SetItemState(ItemId item, ItemState itemState);
    }

    internal enum ItemId
    {
        Primary = 0,
        PrimaryAlt = 1,
        Secondary = 2,
        SecondaryAlt = 3,
        Tertiary = 4,
        TertiaryAlt = 5,
        Results = 6,
    }
}
