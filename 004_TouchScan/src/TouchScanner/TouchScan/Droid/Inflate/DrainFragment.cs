using AndroidX.Fragment.App;

namespace App.Items
{
    [Android.Runtime.Register("drf")]
    internal partial class DiagnosticReportFragment : ListFragment, IItemView
    {
        private class StoredItemEntry : global::Adapters.NameValueRow
        {
            private Sensors.__n25dfd29c09617dcc9852281c storedItem;

            public StoredItemEntry(string name, string value, Sensors.__n25dfd29c09617dcc9852281c storedItem) : base(name, value)
            {
                StoredItem = storedItem;
            }

            public Sensors.__n25dfd29c09617dcc9852281c StoredItem
            {
                get
                {
                    return this.storedItem;
                }
                private set
                {
                    this.storedItem = value;
                }
            }
        }
    }
}
