using System;
using System.Collections.Generic;

namespace AddOnDownloads
{
    internal class PurchasesUpdatedEventArgs : EventArgs
    {
        private Boolean changed;
        private List<ProductGroup> purchases;

        internal Boolean Changed
        {
            get
            {
                return changed;
            }
            set
            {
                changed = value;
            }
        }

        internal List<ProductGroup> Purchases
        {
            get
            {
                return purchases;
            }
            set
            {
                purchases = value;
            }
        }

        internal PurchasesUpdatedEventArgs( Boolean changed, List<ProductGroup> purchases )
        {
            Changed = changed;
            Purchases = purchases;
        }
    }

    internal class ProductIdentifiersEventArgs : EventArgs
    {
        private List<String> identifiers;

        internal List<String> Identifiers
        {
            get
            {
                return identifiers;
            }
            set
            {
                identifiers = value;
            }
        }

        internal ProductIdentifiersEventArgs( List<String> identifiers )
        {
            Identifiers = identifiers;
        }
    }

    internal class FlagEventArgs : EventArgs
    {
        private Boolean value;

        internal Boolean Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        internal FlagEventArgs()
        {
            Value = false;
        }

        internal FlagEventArgs( Boolean value )
        {
            Value = value;
        }
    }

    internal class PendingIdentifiersEventArgs : EventArgs
    {
        private List<String> identifiers;

        internal List<String> Identifiers
        {
            get
            {
                return identifiers;
            }
            private set
            {
                identifiers = value;
            }
        }

        internal PendingIdentifiersEventArgs( List<String> identifiers )
        {
            Identifiers = identifiers;
        }
    }
}
