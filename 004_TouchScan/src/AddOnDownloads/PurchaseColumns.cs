namespace AddOnDownloads
{
    using System;
    using App.Localization;
    using SQLite;

    internal class PurchaseColumns
    {
        #region Private Static Readonly Fields

        private static readonly String TableName;
        private static readonly String IdName;
        private static readonly String ProductIdentifierName;
        private static readonly String PurchaseTokenName;
        private static readonly String PackageNameName;
        private static readonly String IsValidName;
        private static readonly String FirstVerifiedDateName;
        private static readonly String LastVerifiedDateName;
        private static readonly String VerifyFailedCounterName;

        #endregion

        #region Internal Static Methods

        internal static String GetColumnName( PurchaseColumn column )
        {
            switch( column )
            {
                case PurchaseColumn.Table:
                    return TableName;
                case PurchaseColumn.Id:
                    return IdName;
                case PurchaseColumn.ProductIdentifier:
                    return ProductIdentifierName;
                case PurchaseColumn.PurchaseToken:
                    return PurchaseTokenName;
                case PurchaseColumn.PackageName:
                    return PackageNameName;
                case PurchaseColumn.IsValid:
                    return IsValidName;
                case PurchaseColumn.FirstVerifiedDate:
                    return FirstVerifiedDateName;
                case PurchaseColumn.LastVerifiedDate:
                    return LastVerifiedDateName;
                case PurchaseColumn.VerifyFailedCounter:
                    return VerifyFailedCounterName;
                default:
                    throw new Exception( (String)StringTable.DecodeText1382() );
            }
        }

        #endregion

        #region Private Static Constructors

        static PurchaseColumns()
        {
            TableName = (String)StringTable.DecodeText1292();
            IdName = (String)StringTable.DecodeText1302();
            ProductIdentifierName = (String)StringTable.DecodeText1312();
            PurchaseTokenName = (String)StringTable.DecodeText1322();
            PackageNameName = (String)StringTable.DecodeText1332();
            IsValidName = (String)StringTable.DecodeText1342();
            FirstVerifiedDateName = (String)StringTable.DecodeText1352();
            LastVerifiedDateName = (String)StringTable.DecodeText1362();
            VerifyFailedCounterName = (String)StringTable.DecodeText1372();
        }

        #endregion

        #region Nested Types

        internal enum PurchaseColumn
        {
            Table = 0,
            Id = 1,
            ProductIdentifier = 2,
            PurchaseToken = 3,
            PackageName = 4,
            IsValid = 5,
            FirstVerifiedDate = 6,
            LastVerifiedDate = 7,
            VerifyFailedCounter = 8,
        }

        #endregion
    }

    internal class PurchaseTableAttribute : TableAttribute
    {
        internal PurchaseTableAttribute( PurchaseColumns.PurchaseColumn column )
            : base( PurchaseColumns.GetColumnName( column ) )
        {
        }
    }

    internal class PurchaseColumnAttribute : ColumnAttribute
    {
        internal PurchaseColumnAttribute( PurchaseColumns.PurchaseColumn column )
            : base( PurchaseColumns.GetColumnName( column ) )
        {
        }
    }
}
