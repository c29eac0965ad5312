/*
 * A name/value row that also carries the stored report it was made for. The report is set once in
 * the constructor, and the setter is private, so outside code can read it but not replace it.
 */
using AndroidX.Fragment.App;

namespace App.Items
{
    internal partial class DiagnosticReportFragment : ListFragment, IItemView
    {
        private class StoredItemEntry : global::Adapters.NameValueRow
        {
            private Sensors.StoredReport storedItem;

            public StoredItemEntry(string name, string value, Sensors.StoredReport storedItem) : base(name, value)
            {
                StoredItem = storedItem;
            }

            public Sensors.StoredReport StoredItem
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
