/*
 * Event data that carries the id of one item. The id cannot change once the constructor sets it.
 */
using System;

namespace AddOnDownloads
{
    class ItemIdEventArgs : EventArgs
    {
        private string _itemId;

        internal string ItemId
        {
            get { return _itemId; }
            private set { _itemId = value; }
        }

        internal ItemIdEventArgs(string itemId)
        {
            ItemId = itemId;
        }
    }
}
