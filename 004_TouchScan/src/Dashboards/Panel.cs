using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Google.Android.Vending.Licensing;
using AlertDialog = Android.App.AlertDialog;
using Exception = System.Exception;
using String = System.String;

namespace Dashboards
{
    [Android.Runtime.Register("Panel")]
    public class Panel :
        CommonFragmentActivity,
        ILicenseCheckerCallback
    {
        #region Static

        #region Private Readonly Fields

        private static readonly byte[] Salt;
        private static readonly string KeyPart2;
        private static readonly LicenseTextDecoder KeyPart3;
        private static readonly string KeyPart4;
        private static readonly string KeyPart5;
        private static readonly string KeyPart1;

        #endregion

        #region Internal Properties

        internal static string KeyParts
        {
            get
            {
                return String.Concat( KeyPart1, KeyPart2, KeyPart3, KeyPart4, KeyPart5 );
            }
        }

        #endregion

        #endregion

        #region Private Fields

        private LicenseChecker licenseChecker;
        private ServerManagedPolicy policy;
        private PolicyResponse? policyResponse;
        private bool finished;
        private bool allowed;

        #endregion

        #region Protected And Private Methods

        protected override void OnCreate( Bundle bundle )
        {
            base.OnCreate( bundle );

            var deviceId = Settings.Secure.GetString( ContentResolver, Settings.Secure.AndroidId );

            policy = new ServerManagedPolicy( this, new AESObfuscator( Salt, PackageName, deviceId ) );
            licenseChecker = new LicenseChecker( this, policy, KeyParts );

            CheckLicense();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            licenseChecker.OnDestroy();
        }

        #endregion

        #region Internal Properties

        internal bool IsAllowed
        {
            get
            {
                return allowed;
            }
        }

        protected bool Finished
        {
            get
            {
                return finished;
            }
            private set
            {
                finished = value;
                if( value )
                {
                    OnFinished();
                }
            }
        }

        #endregion

        #region Private Methods

        #region Event Handling

        private void OnRetryClicked( object sender, DialogClickEventArgs e )
        {
            try
            {
                CheckLicense();
            }
            catch( Exception ex )
            {
                AppCore.ErrorReporter.LogException( ex );
            }
        }

        private void OnExitRetryClicked( object sender, DialogClickEventArgs e )
        {
            try
            {
                Finish();
            }
            catch( Exception ex )
            {
                AppCore.ErrorReporter.LogException( ex );
            }
        }

        private void OnBuyClicked(object sender, DialogClickEventArgs e)
        {
            try
            {
                var marketIntent = new Intent( Intent.ActionView, Android.Net.Uri.Parse( String.Concat( @"market://details?id=", PackageName ) ) );
                StartActivity( marketIntent );
            }
            catch( Exception ex )
            {
                AppCore.ErrorReporter.LogException( ex );
            }
        }

        private void OnExitPurchaseClicked(object sender, DialogClickEventArgs e)
        {
            try
            {
                Finish();
            }
            catch( Exception ex )
            {
                AppCore.ErrorReporter.LogException( ex );
            }
        }

        #endregion

        #endregion

        private void CheckLicense()
        {
            licenseChecker.CheckAccess( this );
        }

        internal void ShowDialogOnUiThread()
        {
            if (policyResponse.HasValue)
            {
                ThreadHelper.RunOnUiThreadGuarded( this, ShowLicenseDialog );
            }
        }

        private void ShowLicenseDialog()
        {
            if( policyResponse == PolicyResponse.Retry )
            {
                ShowRetryDialog();
                return;
            }

            ShowPurchaseDialog();
        }

        private void ShowRetryDialog()
        {
            new AlertDialog.Builder( this )
                .SetTitle( WelmeBex.Resources.General.Strings.ApplicationNotLicensedText )
                .SetMessage( WelmeBex.Resources.General.Strings.UnableToValidateLicenseCheckConnectionText )
                .SetPositiveButton( WelmeBex.Resources.General.Strings.RetryText, OnRetryClicked )
                .SetNegativeButton( WelmeBex.Resources.General.Strings.ExitText, OnExitRetryClicked )
                .Show();
        }

        private void ShowPurchaseDialog()
        {
            new AlertDialog.Builder(this)
                .SetTitle( WelmeBex.Resources.General.Strings.ApplicationNotLicensedText )
                .SetMessage( WelmeBex.Resources.General.Strings.ApplicationNotLicensedPleasePurchaseText )
                .SetPositiveButton( WelmeBex.Resources.General.Strings.BuyAppText, OnBuyClicked )
                .SetNegativeButton( WelmeBex.Resources.General.Strings.ExitText, OnExitPurchaseClicked )
                .Show();
        }

        protected virtual void OnFinished()
        {
        }

        public void Allow( PolicyResponse policyReason )
        {
            allowed = true;
            Finished = true;
        }

        public void ApplicationError( LicenseCheckerErrorCode errorCode )
        {
            Finished = true;
            if( IsFinishing )
            {
                return;
            }

            var result = String.Format( (String)StringTable.DecodeText1282(), errorCode );
            Toast.MakeText( this, result, ToastLength.Long).Show();
            AppCore.ErrorReporter.LogMessage( result );
        }

        public void DontAllow( PolicyResponse policyReason )
        {
            if( policyReason == PolicyResponse.Retry && policy.ValidityTimestamp > 0 )
            {
                Allow( policyReason );
                return;
            }

            if( policyReason == PolicyResponse.Licensed )
            {
                Allow( policyReason );
                return;
            }

            policyResponse = policyReason;
            allowed = false;
            Finished = true;
            if( IsFinishing )
            {
                return;
            }

            AppCore.ErrorReporter.LogMessage( (String)StringTable.DecodeText1272() );
            ShowDialogOnUiThread();
        }

        static Panel()
        {
            Salt = new byte[ 20 ];
            KeyPart2 = (String)StringTable.DecodeText1232();
            KeyPart3 = new LicenseTextDecoder();
            KeyPart4 = (String)StringTable.DecodeText1242();
            KeyPart5 = (String)StringTable.DecodeText1252();
            KeyPart1 = (String)StringTable.DecodeText1262();
        }

        #region Nested Types

        private class LicenseTextDecoder
        {
            public override String ToString()
            {
                return Encoding.UTF8.GetString( textBytes, Offset, Count );
            }

            private readonly Byte[] textBytes = new Byte[ 80 ];
            private static readonly Int32 Offset = 2;
            private static readonly Int32 Count = 78;
        }

        #endregion
    }
}
