namespace AddOnDownloads
{
    using SQLite;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using B;
    using App.Localization;
    using Exception = System.Exception;

    class PurchaseDatabase : IDisposable
    {
        #region Private Static Readonly Fields

        private static readonly String KeyPart3;
        private static readonly PurchaseTextDecoder KeyPart4;
        private static readonly String KeyPart1;
        private static readonly String KeyPart2;
        private static readonly String DatabaseFileName;
        private static readonly String DestroyedMessage;

        #endregion

        #region Private Properties

        private static String DatabaseKey
        {
            get
            {
                return ConcatParts( KeyPart1, KeyPart2, KeyPart3, KeyPart4 );
            }
        }

        #endregion

        #region Private Static Methods

        private static String ConcatParts( params Object[] parts )
        {
            var parameterValue = new StringBuilder( 50 );
            foreach( var part in parts )
            {
                parameterValue.Append( part.ToString() );
            }

            return parameterValue.ToString();
        }

        #endregion

        #region Private Fields

        private Object syncRoot = new Object();
        private String databaseFolder;
        private SQLiteConnection connection;

        #endregion

        #region Public Constructors

        public PurchaseDatabase( String databasePath )
        {
            databaseFolder = databasePath;
        }

        #endregion

        #region Internal Properties

        internal Boolean IsOpen
        {
            get
            {
                return connection != null;
            }
        }

        #endregion

        #region Internal Methods

        internal void EnsureOpen()
        {
            if( connection == null )
            {
                connection = OpenConnection();
                connection.CreateTable<PurchaseRecord>();
            }
        }

        internal void Close()
        {
            var databaseConnection = connection;
            connection = null;
            databaseConnection?.Dispose();
        }

        /// <summary>
        /// Throws an exception if the instance is null.
        /// </summary>
        private void ThrowIfClosed()
        {
            if( connection == null )
            {
                throw new InvalidOperationException( DestroyedMessage );
            }
        }

        internal List<PurchaseRecord> GetAllPurchases()
        {
            ThrowIfClosed();
            lock( syncRoot )
            {
                return connection.Table<PurchaseRecord>().ToList();
            }
        }

        internal List<PurchaseRecord> GetValidPurchases()
        {
            ThrowIfClosed();
            lock( syncRoot )
            {
                return connection.Table<PurchaseRecord>().Where( n => n.IsValid ).ToList();
            }
        }

        internal void RemovePurchase( PurchaseRecord purchase )
        {
            ThrowIfClosed();
            lock( syncRoot )
            {
                connection.Delete<PurchaseRecord>( purchase.Id );
            }
        }

        private SQLiteConnection OpenConnection()
        {
            var databaseConnection = new SQLiteConnection( System.IO.Path.Combine( databaseFolder, DatabaseFileName ), false );
            DatabaseExtensions.ExecuteScalarFormatted( databaseConnection, DatabaseKey );
            DatabaseExtensions.ExecuteSchemaUpgrade( databaseConnection );
            return databaseConnection;
        }

        public void Dispose()
        {
            Close();
        }

        internal void SavePurchases( List<PurchaseRecord> persistedPurchases )
        {
            ThrowIfClosed();
            lock( syncRoot )
            {
                connection.RunInTransaction( () =>
                {
                    foreach( var purchase in persistedPurchases )
                    {
                        var match = connection.Table<PurchaseRecord>().Where( n => n.PurchaseToken == purchase.PurchaseToken ).FirstOrDefault();
                        if( match == null )
                        {
                            var timestamp = DateTime.Now;
                            purchase.FirstVerifiedDate = timestamp;
                            purchase.LastVerifiedDate = timestamp;
                            purchase.VerifyFailedCounter = purchase.IsValid ? 0 : 1;
                            connection.Insert( purchase );
                        }
                        else
                        {
                            match.LastVerifiedDate = DateTime.Now;
                            match.IsValid = purchase.IsValid;
                            match.VerifyFailedCounter = purchase.IsValid ? 0 : ( match.VerifyFailedCounter + 1 );
                            connection.Update( match );
                        }
                    }
                } );
            }
        }

        #endregion

        #region Private Static Constructors

        static PurchaseDatabase()
        {
            KeyPart3 = (String)StringTable.DecodeText1392();
            KeyPart4 = new PurchaseTextDecoder();
            KeyPart1 = (String)StringTable.DecodeText1402();
            KeyPart2 = (String)StringTable.DecodeText1412();
            DatabaseFileName = "melasdinou_purchases.db3";
            DestroyedMessage = "Attempting to open a destroyed database";
        }

        #region Nested Types

        class PurchaseTextDecoder
        {
            public override String ToString()
            {
                return Encoding.UTF8.GetString( textBytes, Offset, Count ).TrimEnd( '\0' );
            }

            readonly Byte[] textBytes = new Byte[ 19 ];
            static readonly Int32 Offset = 2;
            static readonly Int32 Count = 14;
        }

        #endregion

        #endregion
    }
}
