namespace AddOnDownloads
{
    using System;

    using App.Localization;

    using WelmeBex;

    using SQLite;

    using PreserveAttribute = WelmeBex.PreserveAttribute;

    [PurchaseTable( PurchaseColumns.PurchaseColumn.Table )]
    class PurchaseRecord
    {
        #region Private Fields

        private Int32 id;
        private String productIdentifier;
        private String purchaseToken;
        private String packageName;
        private Boolean isValid;
        private DateTime firstVerifiedDate;
        private DateTime lastVerifiedDate;
        private Int32 verifyFailedCounter;

        #endregion

        #region Preserved Public Properties

        [Preserve( Conditional = true )]
        [PrimaryKey]
        [AutoIncrement]
        [PurchaseColumn( PurchaseColumns.PurchaseColumn.Id )]
        public Int32 Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        [Preserve( Conditional = true )]
        [PurchaseColumn( PurchaseColumns.PurchaseColumn.ProductIdentifier )]
        public String ProductIdentifier
        {
            get
            {
                return productIdentifier;
            }
            set
            {
                productIdentifier = value;
            }
        }

        [Preserve( Conditional = true )]
        [Unique]
        [PurchaseColumn( PurchaseColumns.PurchaseColumn.PurchaseToken )]
        public String PurchaseToken
        {
            get
            {
                return purchaseToken;
            }
            set
            {
                purchaseToken = value;
            }
        }

        [PurchaseColumn( PurchaseColumns.PurchaseColumn.PackageName )]
        [Preserve( Conditional = true )]
        public String PackageName
        {
            get
            {
                return packageName;
            }
            set
            {
                packageName = value;
            }
        }

        [Preserve( Conditional = true )]
        [PurchaseColumn( PurchaseColumns.PurchaseColumn.IsValid )]
        public Boolean IsValid
        {
            get
            {
                return isValid;
            }
            set
            {
                isValid = value;
            }
        }

        [PurchaseColumn( PurchaseColumns.PurchaseColumn.FirstVerifiedDate )]
        [Preserve( Conditional = true )]
        public DateTime FirstVerifiedDate
        {
            get
            {
                return firstVerifiedDate;
            }
            set
            {
                firstVerifiedDate = value;
            }
        }

        [Preserve( Conditional = true )]
        [PurchaseColumn( PurchaseColumns.PurchaseColumn.LastVerifiedDate )]
        public DateTime LastVerifiedDate
        {
            get
            {
                return lastVerifiedDate;
            }
            set
            {
                lastVerifiedDate = value;
            }
        }

        [PurchaseColumn( PurchaseColumns.PurchaseColumn.VerifyFailedCounter )]
        [Preserve( Conditional = true )]
        public Int32 VerifyFailedCounter
        {
            get
            {
                return verifyFailedCounter;
            }
            set
            {
                verifyFailedCounter = value;
            }
        }

        [Ignore]
        internal Boolean IsCurrent
        {
            get
            {
                if( IsValid )
                {
                    return PurchaseTimeouts.IsVerifiedRecently
                        ( FirstVerifiedDate, LastVerifiedDate );
                }

                return PurchaseTimeouts.IsWithinFailureAllowance
                    ( FirstVerifiedDate, LastVerifiedDate, VerifyFailedCounter );
            }
        }

        #endregion
    }
}
