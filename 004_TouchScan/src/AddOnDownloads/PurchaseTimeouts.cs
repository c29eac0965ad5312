namespace AddOnDownloads
{
    using System;

    /// <summary>
    /// How long a stored purchase keeps being sent back to the content server for verification.
    /// </summary>
    static class PurchaseTimeouts
    {
        #region Private Static Readonly Fields

        /// <summary> A valid purchase is verified again until it has been valid for this long (the store's refund window). </summary>
        private static readonly TimeSpan VerificationWindow = TimeSpan.FromDays( 3 );

        /// <summary> A purchase the server refused is verified again for this long after its first verification. </summary>
        private static readonly TimeSpan FailureWindow = TimeSpan.FromDays( 14 );

        /// <summary> A purchase the server refused is verified again at most this many times. </summary>
        private static readonly Int32 MaxFailedVerifications = 5;

        #endregion

        #region Internal Static Methods

        /// <summary>
        /// True while a valid purchase is still within its verification window and must be verified again.
        /// </summary>
        internal static Boolean IsVerifiedRecently( DateTime firstVerifiedDate, DateTime lastVerifiedDate )
        {
            return lastVerifiedDate - firstVerifiedDate < VerificationWindow;
        }

        /// <summary>
        /// True while a refused purchase may still be verified again.
        /// </summary>
        internal static Boolean IsWithinFailureAllowance( DateTime firstVerifiedDate, DateTime lastVerifiedDate, Int32 verifyFailedCounter )
        {
            return verifyFailedCounter < MaxFailedVerifications && lastVerifiedDate - firstVerifiedDate < FailureWindow;
        }

        #endregion
    }
}
