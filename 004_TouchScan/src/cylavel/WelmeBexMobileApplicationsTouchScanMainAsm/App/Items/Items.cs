namespace App.Items
{
    internal enum ItemState
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    internal interface IItemView
    {
        void SetItemData(ItemId item, ItemState state, object itemData);

        void SetItemState(ItemId item, ItemState itemState);
    }

    internal enum ItemId
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
    }
}
