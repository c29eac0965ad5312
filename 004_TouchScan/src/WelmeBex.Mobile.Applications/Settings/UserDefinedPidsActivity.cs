/*
 * Shows the user-defined PID list as a single Android list screen and lets the user add, edit,
 * delete, import or clear PIDs. The list is rebuilt from UserPidManager by RefreshList after every
 * change made here. PIDs come from four routes: the editor activity, a checklist of catalog
 * entries, a CSV file chosen through a picker, and the edit option on a list row. The two request
 * codes route picker and editor results back through OnActivityResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Adapters;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;
using WelmeBex.Resources.General;
using ProgressDialog = App.Helpers.ProgressDialog;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity( Label = "User Defined PIDs" )]
    public partial class UserDefinedPidsActivity : CommonListActivity
    {
        /// <summary>
        /// Kept only in this instance's memory, so the raw-command warning appears once per
        /// instance and again after the activity is recreated.
        /// </summary>
        private bool rawWarningShown = false;

        /// <summary>
        /// Both request codes must stay distinct, because OnActivityResult tells the editor result
        /// from the import result only by this value.
        /// </summary>
        private const int NewPidRequestCode = 0;
        private const int ImportPidsRequestCode = 1;

        protected override void OnCreate( Bundle bundle )
        {
            base.OnCreate( bundle );
            SetContentView( 2131427582 );

            try
            {
                // A failure while building the list is logged rather than shown, so the screen
                // still opens with an empty list.
                RefreshList();
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.LogException( ex );
            }
            SetTitle( 2131689775 );
        }

        protected override void OnStart()
        {
            try
            {
                base.OnStart();

                // The not-supported branch does not set rawWarningShown, so that dialog appears on
                // every start while the adapter lacks raw passthrough. The one-time warning is
                // shown only when this condition is false.
                if ( AppCore.Clock.GetScanTool().CanDirectlyAccess() &&
                     !AppCore.Clock.IsModeSupported( ObdMode.RawCommandPassthrough ) )
                {
                    DialogHelper.ShowOkDialog( this, Strings.FeatureNotSupportedByConnectedAdapterText, Strings.NotSupportedText, null );
                }
                else if ( !rawWarningShown )
                {
                    DialogHelper.ShowOkDialog( this, Strings.RawObdCommandWarning, Strings.WarningCaption, null );
                    rawWarningShown = true;
                }

                TroubleCodeReporter.StartSync( TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleMake );
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
        }

        private void RefreshList()
        {
            // Rows are flattened in the dictionary's enumeration order, with each key as a plain
            // string header followed by its PIDs. For example, {"A": [p1, p2]} becomes ["A",
            // wrap(p1), wrap(p2)]. OnListItemClick relies on this mix of strings and
            // UserPidWrapper rows.
            IDictionary<string, List<UserPid>> systemUserPids = UserPidManager.GetShippedUserPids();
            List<object> rows = new List<object>();

            foreach ( KeyValuePair<string, List<UserPid>> kvp in systemUserPids )
            {
                rows.Add( kvp.Key );
                foreach ( UserPid userPid in kvp.Value )
                {
                    rows.Add( new UserPidWrapper( userPid ) );
                }
            }

            ListAdapter = new NameStringAdapter( this, rows );
        }

        private void ShowAddPidsDialog()
        {
            List<object> rows = new List<object>();
            HashSet<string> manufacturers = new HashSet<string>();
            CheckboxAdapter adapter;

            // Catalog entries already held by UserPidManager under the same name and manufacturer
            // are skipped. A manufacturer header is added only the first time that manufacturer is
            // seen, so each entry falls under whichever header came before it in catalog order.
            foreach ( Mode entry in UserPid.GetCatalogEntries() )
            {
                if ( !UserPidManager.Contains( entry.Name, entry.ManufacturerName ) )
                {
                    if ( !manufacturers.Contains( entry.ManufacturerName ) )
                    {
                        manufacturers.Add( entry.ManufacturerName );
                        rows.Add( entry.ManufacturerName );
                    }
                    rows.Add( new PidItemWrapper( entry ) );
                }
            }

            AlertDialog.Builder builder = new AlertDialog.Builder( this );
            builder.SetTitle( Strings.SelectPidsText );
            adapter = new CheckboxAdapter( this, rows );
            builder.SetPositiveButton( Strings.OKText, delegate( object sender, DialogClickEventArgs e )
            {
                try
                {
                    // Checked state is read back from the same wrapper objects that were given to
                    // the adapter, and header strings are dropped by the type test.
                    foreach ( PidItemWrapper item in rows
                        .Select( row => new { row, importRow = row as PidItemWrapper } )
                        .Where( x => x.importRow != null && x.importRow.IsChecked )
                        .Select( x => x.importRow ) )
                    {
                        // The new PID takes the manager's default manufacturer rather than the
                        // catalog entry's manufacturer name. CanAdd can still reject it, and that
                        // PID is then skipped without notice.
                        UserPid pid = UserPid.FromCatalogEntry( item.Item, UserPidManager.GetDefaultManufacturer() );
                        if ( UserPidManager.CanAdd( pid ) )
                        {
                            UserPidManager.AddOrUpdate( pid, true );
                        }
                    }
                    RefreshList();
                }
                catch ( Exception ex )
                {
                    AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
                }
            } );
            builder.SetNegativeButton( Strings.CancelText, delegate( object sender, DialogClickEventArgs e ) { } );
            // No item click listener is attached here, so row taps are handled by the adapter and
            // never reach the builder.
            builder.SetAdapter( adapter, ( IDialogInterfaceOnClickListener )null );
            builder.Show();
        }

        private void ConfirmImportedPids( List<UserPid> pids )
        {
            // Imported PIDs whose name and manufacturer already exist are dropped before the
            // choice is offered. If every PID is a duplicate, the dialog is shown with no items.
            MultiChoiceDialog<UserPid> dialog = new MultiChoiceDialog<UserPid>(
                pids.Where( pid => !UserPidManager.Contains( pid.Name, pid.ManufacturerName ) ).ToList(),
                AddSelectedPids, Strings.SelectPidsText, null );

            dialog.Show5( this );
        }

        private void AddSelectedPids( List<UserPid> pids )
        {
            try
            {
                foreach ( UserPid pid in pids )
                {
                    UserPidManager.AddOrUpdate( pid, true );
                }
                RefreshList();
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
        }

        private void OpenPidEditor( UserPid pid )
        {
            Intent intent = new Intent( this, typeof( UserDefinedPidEditorActivity ) );
            // The PID travels to the editor as its serialized config. It is started without a
            // request code, so returning from an edit does not reach OnActivityResult.
            intent.PutExtra( UserDefinedPidEditorActivity.PidExtraKey, pid.ToConfig().Serialize() );
            StartActivity( intent );
        }

        private void ConfirmDeletePid( UserPid pid )
        {
            DialogHelper.ShowYesNoDialog( this, String.Format( Strings.ConfirmDeleteItemFormatString, pid.Name ), Strings.DeleteText, delegate( object sender, DialogClickEventArgs e )
             {
                 try
                 {
                     // Only the positive button deletes. Remove, Persist and RefreshList run in
                     // that order, and errors are only logged, not shown.
                     if ( e.Which == (int)DialogButtonType.Positive )
                     {
                         UserPidManager.Remove( pid );
                         UserPidManager.Persist();
                         RefreshList();
                     }
                 }
                 catch ( Exception ex )
                 {
                     AppCore.ErrorReporter.LogException( ex );
                 }
             } );
        }

        private void AddNewPid()
        {
            StartActivityForResult( new Intent( this, typeof( UserDefinedPidEditorActivity ) ), NewPidRequestCode );
        }

        protected override void OnActivityResult( int requestCode, Result resultCode, Intent data )
        {
            try
            {
                base.OnActivityResult( requestCode, resultCode, data );
                // A cancelled or failed result is ignored for both request codes.
                if ( resultCode == Result.Ok )
                {
                    if ( requestCode == NewPidRequestCode )
                    {
                        RefreshList();
                    }
                    else if ( requestCode == ImportPidsRequestCode )
                    {
                        Android.Net.Uri selectedUri = null;
                        // A missing intent or a missing Uri ends the import with no message.
                        if ( data != null )
                        {
                            selectedUri = data.Data;
                            if ( selectedUri != null )
                            {
                                // The content stream stays open and is passed along, so the CSV is
                                // parsed only after the user has entered a manufacturer.
                                System.IO.Stream stream = ContentResolver.OpenInputStream( selectedUri );
                                PromptManufacturerForImport( stream );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
        }

        private void PromptManufacturerForImport( System.IO.Stream stream )
        {
            string defaultManufacturer = StringTable.ReadTextBlock035();
            DialogHelper.ShowInputDialog(
                this,
                Strings.SpecifyManufacturerForImportedPidsText,
                string.Empty,
                delegate( string enteredText )
                {
                    try
                    {
                        // The progress dialog is created before the guarded work starts so that it
                        // is visible while the CSV is parsed.
                        ProgressDialog progressDialog = DialogHelper.ShowProgressDialog( this, Strings.LoadingFilesText, "", ProgressDialog.ProgressStyle.Spinner );
                        ThreadHelper.RunGuardedOnActivity( this, delegate() 
                        {
                            List<UserPid> pids = null;
                            try
                            {
                                // The manufacturer typed by the user is applied to the parsed
                                // PIDs, together with the current language code.
                                pids = UserPid.FromCsv( stream, ConfigDocument.GetLanguageCode(), enteredText );
                            }
                            finally
                            {
                                // The finally block dismisses the progress dialog on the UI thread
                                // even if parsing throws. In that case pids stays null and no
                                // confirmation dialog appears.
                                ThreadHelper.RunOnActivityUiThread( this, delegate ()
                                {
                                    DialogHelper.DismissDialog( progressDialog );
                                    if ( pids != null )
                                    {
                                        ConfirmImportedPids( pids );
                                    }
                                } );
                            }
                        } );
                    }
                    catch( Exception ex )
                    {
                        AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
                    }
                },
                defaultManufacturer );
        }

        protected override void OnListItemClick( Android.Widget.ListView l, Android.Views.View v, int position, long id )
        {
            try
            {
                // Header rows are strings, so the type pattern lets only PID rows open the options
                // menu.
                if ( ( ( NameStringAdapter )l.Adapter ).FindNameAt( position ) is UserPidWrapper userPid )
                {
                    Android.App.AlertDialog.Builder alertDialogBuilder = new Android.App.AlertDialog.Builder( this );
                    alertDialogBuilder.SetTitle( Strings.SelectAnOptionText );

                    string[] options = new string[]{ Strings.EditText, Strings.DeleteText };

                    alertDialogBuilder.SetItems( options, delegate( object bsender, DialogClickEventArgs be )
                    {
                        try
                        {
                            // The indexes 0 and 1 match the order of the options array, so the two
                            // must be reordered together.
                            if ( be.Which == 0 )
                            {
                                OpenPidEditor( userPid.UserPid );
                            }
                            else if ( be.Which == 1 )
                            {
                                ConfirmDeletePid( userPid.UserPid );
                            }
                        }
                        catch ( Exception ex )
                        {
                            AppCore.ErrorReporter.LogException( ex );
                        }
                    } );

                    alertDialogBuilder.Show();
                }
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
        }

        #region Option Menu
        public override bool OnCreateOptionsMenu( Android.Views.IMenu menu )
        {
            Android.Views.MenuInflater menuInflater = new Android.Views.MenuInflater( this );
            // Returning true makes Android show the inflated menu.
            menuInflater.Inflate( 2131492887, menu );
            return true;
        }

        public override bool OnOptionsItemSelected( Android.Views.IMenuItem item )
        {
            try
            {
                switch ( item.ItemId )
                {
                    // Each menu item id is mapped to one action. Ids not listed here go to the
                    // base handler, and an exception returns false after the error is shown.
                    case 2131231292:
                        AddNewPid();
                        return true;
                    case 2131231291:
                        ShowAddPidsDialog();
                        return true;
                    case 2131231290:
                        StartImport();
                        return true;
                    case 2131231293:
                        DialogHelper.ShowYesNoDialog( this, Strings.ConfirmRemoveAllText, Strings.RemoveAllText, new EventHandler<DialogClickEventArgs>( RemoveAllPids ) );
                        return true;
                    default:
                        return base.OnOptionsItemSelected( item );
                }
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
            return false;
        }

        private void StartImport()
        {
            LaunchFilePicker();
        }

        private void LaunchFilePicker()
        {
            Intent intent = new Intent( StringTable.ReadTextBlock103() );
            intent.AddCategory( StringTable.ReadTextBlock104() );
            // The picker intent is built entirely from string table values. The data root path is
            // passed as an extra, and the result returns to OnActivityResult under
            // ImportPidsRequestCode.
            intent.PutExtra( StringTable.ReadTextBlock105(), new string[] { StringTable.DecodeText146(), StringTable.ReadTextBlock106(), StringTable.ReadTextBlock107() } );
            intent.SetType( StringTable.ReadTextBlock108() );
            string dataRootPath = AppCore.DataRootPath;
            intent.PutExtra( StringTable.ReadTextBlock109(), dataRootPath );

            StartActivityForResult( intent, ImportPidsRequestCode );
        }

        private void RemoveAllPids( object sender, DialogClickEventArgs e )
        {
            try
            {
                if ( e.Which == (int)DialogButtonType.Positive )
                {
                    // Every PID returned by GetAll is removed one by one, but only when the
                    // positive button was pressed. The list is then rebuilt.
                    foreach ( UserPid userPid in UserPidManager.GetAll() )
                    {
                        UserPidManager.Remove( userPid );
                    }
                    RefreshList();
                }
            }
            catch ( Exception ex )
            {
                AppCore.ErrorReporter.ShowErrorOnActivity( this, ex );
            }
        }
        #endregion
    }
}
