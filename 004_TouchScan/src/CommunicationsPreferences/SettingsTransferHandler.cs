/*
 * Drives settings import and export for SettingsActivity through a chain of dialogs. Both
 * directions refuse to start while AppCore's connection is active. When the provider Tag is
 * enabled, they first ask whether to use the file system picker or the Tag's stored files, and the
 * answer is recorded in transferMode. Export collects a BackupScope mask in exportOption, then
 * either writes a backup to a Tag location on a background thread or launches a picker. Import
 * obtains a file into importSettings, collects a scope and extra options in importOptions, and
 * restores on a background thread. Dialog callbacks change these shared fields, so each step
 * relies on the one before it having set them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using AndroidX.AppCompat.App;
using App.Helpers;
using App.Localization;
using WelmeBex.Mobile.Applications.Settings;
using WelmeBex.Resources;
using Environment = System.Environment;
using File = System.IO.File;
using Path = System.IO.Path;
using Uri = Android.Net.Uri;
using General = WelmeBex.Resources.General;

namespace CommunicationsPreferences
{
	internal class SettingsTransferHandler
	{
		/// <summary>
		/// Where a transfer goes: SystemPicker uses the Android picker and a local copy of the
		/// chosen file, while LocalFile uses files listed or written through the provider Tag.
		/// </summary>
		internal enum TransferMode
		{
			SystemPicker = 0,
			LocalFile = 1
		}

		SettingsActivity settingsActivity;
		/// <summary>
		/// Defaults to SystemPicker when built with the one-argument constructor; the export flows
		/// overwrite it before use.
		/// </summary>
		TransferMode transferMode;
		BackupOptions importOptions;
		/// <summary>
		/// Source chosen for import; it stays null until ImportFromUri or the file-list dialog
		/// fills it, which DoImportAux checks.
		/// </summary>
		SettingsSource importSettings;

		/// <summary>
		/// Scope mask for the export under way; it is reset to All each time the selection dialog
		/// opens and narrowed by unchecking items.
		/// </summary>
		private BackupManager.BackupScope exportOption = BackupManager.BackupScope.All;
		/// <summary>
		/// Order here fixes the item index in both the export and import multi-choice dialogs, so
		/// evento.Which maps straight into this array.
		/// </summary>
		private BackupManager.BackupScope[] exportOptions = new []
		{
			BackupManager.BackupScope.Preferences, BackupManager.BackupScope.Dashboards, BackupManager.BackupScope.GraphSettings,
			BackupManager.BackupScope.LogSetup, BackupManager.BackupScope.UserPids, BackupManager.BackupScope.VehicleEditor, BackupManager.BackupScope.TripStats
		};

		internal SettingsTransferHandler (SettingsActivity activity)
		{
			settingsActivity = activity;
		}

		internal SettingsTransferHandler (SettingsActivity activity, TransferMode method)
			: this (activity)
		{
			transferMode = method;
		}

		internal void StartImport ()
		{
			// Import is refused while connected; the user sees an import-failed dialog and nothing
			// else happens.
			if (AppCore.Clock.GetConnection ().IsConnected ())
			{
				DialogHelper.ShowOkDialog (settingsActivity, General.Strings.CannotImportSettingsWhileConnectedText, General.Strings.ImportFailedText, null);
				return;
			}

			if (DropboxProvider.Tag.IsEnabled)
			{
				// Index 0 of this list selects the file picker and index 1 the Tag's stored files,
				// as OnImportMethodSelected expects.
				string[] items =
				{
					General.Strings.FileSystemCaption, StringTable.DecodeText144 ()
				};

				new AlertDialog.Builder (settingsActivity).SetTitle (General.Strings.SelectAnOptionText)
					.SetItems (items, this.OnImportMethodSelected).Show ();
			}
			else
				DoImport ();
		}

		/// <summary>
		/// The stream is copied to a temp file off the UI thread; only after that are
		/// importSettings and the choice dialog touched, on the UI thread, so they never race the
		/// copy.
		/// </summary>
		internal void ImportFromUri (Uri uri)
		{
			ThreadHelper.RunInBackground (new Action (() =>
				{
					string file = BuildTempFile (uri);

					ThreadHelper.PostToUiThreadGuarded (new Action (() =>
						{
							importSettings = new SettingsSource { FilePath = file, Mode = TransferMode.SystemPicker };
							ShowImportChoicesDialog ();
						}));
				}));
		}

		/// <summary>
		/// Writes the backup for the scope already held in exportOption directly into the stream
		/// opened for fileUri; the using block closes the stream even when CreateBackup throws.
		/// </summary>
		internal void ExportToUri (Uri fileUri)
		{
			ThreadHelper.RunGuardedOnActivity (settingsActivity, new Action (() =>
				{
					using (Stream output = settingsActivity.ContentResolver.OpenOutputStream (fileUri))
						BackupManager.CreateBackup (AppCore.DocumentsDirectory, output, exportOption);
				}));
		}

		/// <summary>
		/// Path.GetTempFileName creates an empty file, which OpenOrCreate reopens and fills with
		/// the full input. The caller owns the file, and DoImportAux deletes it after restoring.
		/// </summary>
		private string BuildTempFile (Uri fileUri)
		{
			using (Stream input = settingsActivity.ContentResolver.OpenInputStream (fileUri))
			{
				string file = Path.GetTempFileName ();

				using (FileStream output = new FileStream (file, FileMode.OpenOrCreate))
					input.CopyTo (output);

				return file;
			}
		}

		private void DoImport ()
		{
			LaunchFilePicker ();
		}

		internal void LaunchFilePicker ()
		{
			Intent intent = new Intent (StringTable.ReadTextBlock103 ());
			intent.AddCategory (StringTable.ReadTextBlock104 ());
			intent.SetType (StringTable.ReadTextBlock179 ());
			var startingDirectory = AppCore.DataRootPath;
			intent.PutExtra (StringTable.ReadTextBlock109 (), startingDirectory);

			// Request code 1 marks this as the import pick in the activity's result callback; the
			// export picker uses 2.
			settingsActivity.StartActivityForResult (intent, 1);
		}

		internal void StartExport ()
		{
			if (AppCore.Clock.GetConnection ().IsConnected ())
			{
				DialogHelper.ShowOkDialog (settingsActivity, General.Strings.CannotExportSettingsWhileConnectedText, General.Strings.ExportFailedText, null);
				return;
			}

			if (DropboxProvider.Tag.IsEnabled)
			{
				string[] items =
				{
					General.Strings.FileSystemCaption, StringTable.DecodeText144 ()
				};

				new AlertDialog.Builder (settingsActivity).SetTitle (General.Strings.SelectAnOptionText)
					.SetItems (items, this.OnExportMethodSelected).Show ();
				return;
			}

			// Without the Tag option there is no choice dialog, so export always goes through the
			// system picker.
			transferMode = TransferMode.SystemPicker;
			DoExport ();
		}

		private void DoExport ()
		{
			ShowExportSelectionDialog ();
		}

		internal void ShowExportSelectionDialog ()
		{
			// Every box starts checked, matching the All mask, so an untouched dialog exports
			// everything.
			exportOption = BackupManager.BackupScope.All;

			AlertDialog.Builder builder =
				new AlertDialog.Builder (settingsActivity).SetTitle (General.Strings.SelectSettingsToExportCaption);

			var exportOptionsArray = PrepareExportOptionsArray (exportOptions);
			bool[] itemsSelected = BuildBooleanArray (exportOptionsArray.Length);
			
			builder.SetMultiChoiceItems (exportOptionsArray, itemsSelected, this.OnExportOptionChecked)
				.SetNegativeButton (General.Strings.CancelText, delegate { })
				.SetPositiveButton (General.Strings.OKText, this.OnExportOptionsConfirmed)
				.Show ();
		}

		private void OnExportOptionChecked (object sendedor, DialogMultiChoiceClickEventArgs evento)
		{
			// Indexes outside exportOptions are ignored. Example: starting from All, unchecking
			// index 1 clears the Dashboards bit, and checking it again ORs the bit back in.
			if (evento.Which >= 0 && evento.Which < exportOptions.Length)
			{
				if (evento.IsChecked)
					exportOption |= exportOptions [evento.Which];
				else
					exportOption &= ~exportOptions [evento.Which];
			}
		}

		private void OnExportOptionsConfirmed (object sendedor, DialogClickEventArgs evento)
		{
			// If every box was unchecked, the mask is None and OK does nothing.
			if (exportOption != BackupManager.BackupScope.None)
			{
				if (transferMode == TransferMode.LocalFile)
				{
					var progressDialog = DialogHelper.ShowProgressDialog (settingsActivity, General.Strings.ExportingSettingsText, "", ProgressDialog.ProgressStyle.Spinner);

					ThreadHelper.RunGuardedOnActivity (settingsActivity, new Action (() =>
						{
							string exportFilePath = null;

							try
							{
								if (transferMode == TransferMode.LocalFile)
								{
									// With a null stream, the path returned by CreateBackup is
									// used. The file is then renamed with the current time and
									// handed to the Tag under the Quaternary kind, and the
									// returned value becomes the path shown.
									exportFilePath = BackupManager.CreateBackup (AppCore.DocumentsDirectory, null, exportOption);
									var newFileName = ItemModels.FileNameFormatter.BuildSettingsExportFileName (exportFilePath, DateTime.Now);
									exportFilePath = DropboxProvider.Tag.ResolveValue (exportFilePath, RefreshableItem.ResourceKind.Quaternary, null, newFileName);
									exportFilePath = StringTable.ReadTextBlock038 () + exportFilePath;
								}
							}
							finally
							{
								// The progress dialog is dismissed whether or not the backup
								// succeeded; the success dialog below runs only when no exception
								// escaped.
								ThreadHelper.RunOnUiThreadGuarded (settingsActivity, new Action (() =>
									{
										DialogHelper.DismissDialog (progressDialog);
										progressDialog = null;
									}));
							}

							ThreadHelper.RunOnActivityUiThread (settingsActivity, new Action (() =>
								{
									DialogHelper.ShowOkDialog (settingsActivity, General.Strings.ExportedSettingsAvailableAtLocationText + Environment.NewLine + Environment.NewLine + exportFilePath, General.Strings.ExportSucceededText, null);
								}));
						}));
				}
				else
				{
					// System picker branch: an intent built from StringTable values, with a type
					// ending in BackupPrefix and BackupFileName as an extra, is started under
					// request code 2.
					Intent intent = new Intent (StringTable.ReadTextBlock174 ());
					intent.AddCategory (StringTable.ReadTextBlock104 ());
					intent.SetType (StringTable.ReadTextBlock175 () + BackupManager.BackupPrefix);
					intent.PutExtra (StringTable.ReadTextBlock176 (), BackupManager.BackupFileName);
					var startingDirectory = AppCore.DataRootPath;
					intent.PutExtra (StringTable.ReadTextBlock109 (), startingDirectory);

					settingsActivity.StartActivityForResult (intent, 2);
				}
			}
		}

		private string[] PrepareExportOptionsArray (BackupManager.BackupScope[] options)
		{
			var array = new string[options.Length];

			for (int i = 0; i < array.Length; i++)
			{
				array [i] = ResourceUtilities.GetDescription (options [i]);
			}

			return array;
		}

		/// <summary>
		/// All entries are true, so every item starts checked.
		/// </summary>
		private bool[] BuildBooleanArray (int size)
		{
			bool[] array = new bool [size];

			for (int i = 0; i < size; i++)
				array [i] = true;

			return array;
		}

		private void OnImportMethodSelected (object sendedor, DialogClickEventArgs evento)
		{
			try
			{
				// Index 0 is the file system entry and index 1 the Tag entry; any other index is
				// ignored.
				if (evento.Which == 0)
					DoImport ();
				else if (evento.Which == 1)
					ShowSettingsImportFileSelectionDialog ();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}

		private void OnExportMethodSelected (object sendedor, DialogClickEventArgs evento)
		{
			try
			{
				if (evento.Which == 0)
				{
					transferMode = TransferMode.SystemPicker;
					DoExport ();
				}
				else if (evento.Which == 1)
				{
					transferMode = TransferMode.LocalFile;
					DoExport ();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}

		/// <summary>
		/// Passed to BackupManager.Restore as its dispatcher, so each action Restore hands over
		/// runs guarded on the activity's UI thread.
		/// </summary>
		private void HandleAndLogErrors (Action action)
		{
			ThreadHelper.RunOnUiThreadGuarded (settingsActivity, action);
		}

		private void ShowSettingsImportFileSelectionDialog ()
		{
			// progressDialog is captured by every lambda below and set to null once dismissed, so
			// later callbacks can tell it is already gone.
			ProgressDialog progressDialog = DialogHelper.ShowProgressDialog (settingsActivity, StringTable.ReadTextBlock178 (), "", ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.RunGuardedOnActivity (settingsActivity, new Action (() =>
			{
				try
				{
					var settingsFilesPattern = StringTable.DecodeText233 () + BackupManager.BackupPrefix;

					// Files matching the pattern are gathered from both the Tertiary and
					// Quaternary kinds into one list, Tertiary first.
					List<Record> availableSettingsFiles = DropboxProvider.Tag.LoadItems (RefreshableItem.ResourceKind.Tertiary, null, settingsFilesPattern);
					availableSettingsFiles.AddRange (DropboxProvider.Tag.LoadItems (RefreshableItem.ResourceKind.Quaternary, null, settingsFilesPattern));

					// With no matches, the user gets an import-failed dialog naming the product,
					// and the list dialog is never built.
					if (availableSettingsFiles.Count == 0)
					{
						ThreadHelper.RunOnUiThreadGuarded (settingsActivity, new Action (() =>
							{
								DialogHelper.DismissDialog (progressDialog);
								progressDialog = null;

								DialogHelper.ShowOkDialog (settingsActivity, string.Format (StringTable.ReadTextBlock041 (), AppCore.ProductName), General.Strings.ImportFailedText, null);
							}));

						return;
					}

					ThreadHelper.RunOnUiThreadGuarded (settingsActivity, new Action (() =>
					{
						if (progressDialog != null)
						{
							progressDialog.Dismiss ();
							progressDialog.Dispose ();
							progressDialog = null;
						}

						AlertDialog.Builder builder = new AlertDialog.Builder (settingsActivity).SetTitle (StringTable.ReadTextBlock040 ());

						string[] displayValues = availableSettingsFiles.Select (settingsFile => settingsFile.Description).ToArray ();
						// Item 0 is preselected, so importSettings starts on the first file and OK
						// works even if the user never taps a row.
						importSettings = new SettingsSource { FilePath = availableSettingsFiles[0].Description, Mode = TransferMode.LocalFile };

						builder.SetSingleChoiceItems (displayValues, 0, (sendedor, evento) =>
							{
								try
								{
									// Each tap replaces only FilePath; Mode stays LocalFile.
									importSettings.FilePath = availableSettingsFiles[evento.Which].Description;
								}
								catch (Exception ex)
								{
									AppCore.ErrorReporter.ShowDialogOnActivity (settingsActivity, ex);
								}
							})
							.SetNegativeButton (General.Strings.CancelText, delegate { })
							.SetPositiveButton (General.Strings.OKText, (sendedor, evento) => ShowImportChoicesDialog ()).Show ();
					}));
				}
				finally
				{
					// Backstop for an exception thrown before either posted action. The outer null
					// check runs on the background thread, and the inner check runs again on the
					// UI thread because a dismiss posted earlier may already have cleared the
					// dialog.
					if (progressDialog != null)
					{
						ThreadHelper.RunOnUiThreadGuarded (settingsActivity, new Action (() =>
							{
								if (progressDialog != null)
								{
									progressDialog.Dismiss ();
									progressDialog.Dispose ();
									progressDialog = null;
								}
							}));
					}
				}
			}));
		}

		/// <summary>
		/// Holds where import reads from: a local temp path in SystemPicker mode, or the
		/// Description of a listed record in LocalFile mode.
		/// </summary>
		class SettingsSource
		{
			string m_filePath;
			TransferMode m_mode;

			internal string FilePath
			{
				get{ return m_filePath; }
				set{ m_filePath = value; }
			}

			internal TransferMode Mode
			{
				get{ return m_mode; }
				set{ m_mode = value; }
			}
		}

		private void ShowImportChoicesDialog ()
		{
			// Each run restarts at All; the dialog reuses the export scope list and its labels.
			importOptions = new BackupOptions { Scope = BackupManager.BackupScope.All };

			var builder = new AlertDialog.Builder (settingsActivity).SetTitle (General.Strings.SelectSettingsToImportCaption);

			var importOptionsArray = PrepareExportOptionsArray (exportOptions);
			bool[] itemsSelected = BuildBooleanArray (importOptionsArray.Length);

			builder.SetMultiChoiceItems (importOptionsArray, itemsSelected, this.OnImportOptionChecked)
				.SetNegativeButton (General.Strings.CancelText, delegate { })
				.SetPositiveButton (General.Strings.OKText, this.OnInitialImportOptionSelected).Show ();
		}

		private void OnImportOptionChecked (object sendedor, DialogMultiChoiceClickEventArgs evento)
		{
			if (evento.Which >= 0 && evento.Which < exportOptions.Length)
			{
				if (evento.IsChecked)
					importOptions.Scope |= exportOptions [evento.Which];
				else
					importOptions.Scope &= ~exportOptions [evento.Which];
			}
		}

		private void OnInitialImportOptionSelected (object sendedor, DialogClickEventArgs evento)
		{
			// A None mask makes OK do nothing. If the mask includes Dashboards or UserPids, a
			// second dialog of clear and overwrite options follows; any other mask imports at
			// once.
			if (importOptions.Scope != BackupManager.BackupScope.None)
			{
				if (importOptions.Scope.HasFlag (BackupManager.BackupScope.Dashboards) ||
					importOptions.Scope.HasFlag (BackupManager.BackupScope.UserPids))
				{
					ShowOptionsDialog ();
				}
				else
				{
					DoImportAux ();
				}
			}
		}

		void ShowOptionsDialog ()
		{
			var builder = new AlertDialog.Builder (settingsActivity).SetTitle (General.Strings.SelectImportOptionsCaption);
			// Holds two or four entries: the dashboard pair first when present, then the PID pair.
			List<string> optionsList = new List<string> (4);

			if (importOptions.Scope.HasFlag (BackupManager.BackupScope.Dashboards))
			{
				optionsList.Add (General.Strings.ClearExistingDashboardsCaption);
				optionsList.Add (General.Strings.OverwriteExistingDashboardsCaption);
			}

			if (importOptions.Scope.HasFlag (BackupManager.BackupScope.UserPids))
			{
				optionsList.Add (General.Strings.ClearExistingUserDefinedPIDsCaption);
				optionsList.Add (General.Strings.OverwriteExistingUserDefinedPIDsCaption);
			}

			// Every option in this dialog starts unchecked.
			bool[] itemsSelected = new bool[optionsList.Count];

			builder.SetMultiChoiceItems (optionsList.ToArray (), itemsSelected, this.OnImportOptionsChecked)
				.SetNegativeButton (General.Strings.CancelText, delegate { })
				.SetPositiveButton (General.Strings.OKText, this.OnImportOptionsConfirmed).Show ();
		}

		private void OnImportOptionsChecked (object sendedor, DialogMultiChoiceClickEventArgs evento)
		{
			try
			{
				// Indexes depend on which pairs are listed. With Dashboards and UserPids, 0 sets
				// OverwriteExisting, 1 MergeDashboards, 2 ResetBeforeScan and 3 IncludeUnmatched.
				// With UserPids only, the list has two rows, so 0 sets ResetBeforeScan and 1
				// IncludeUnmatched.
				switch (evento.Which)
				{
				case 0:
					if (importOptions.Scope.HasFlag (BackupManager.BackupScope.Dashboards))
					{
						if (evento.IsChecked)
							DialogHelper.ShowOkDialog (settingsActivity, General.Strings.ClearExistingDashboardsOnImportWarningMessageText, General.Strings.WarningText, null);

						importOptions.OverwriteExisting = evento.IsChecked;
					}
					else
					{
						importOptions.ResetBeforeScan = evento.IsChecked;
					}
					break;

				case 1:
					if (importOptions.Scope.HasFlag (BackupManager.BackupScope.Dashboards))
					{
						importOptions.MergeDashboards = evento.IsChecked;
					}
					else
					{
						importOptions.IncludeUnmatched = evento.IsChecked;
					}
					break;

				case 2:
					importOptions.ResetBeforeScan = evento.IsChecked;
					break;

				case 3:
					importOptions.IncludeUnmatched = evento.IsChecked;
					break;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowDialogOnActivity (settingsActivity, ex);
			}
		}

		private void OnImportOptionsConfirmed (object sendedor, DialogClickEventArgs evento)
		{
			DoImportAux ();
		}

		private void DoImportAux ()
		{
			// Import stops with a failure dialog when no source was chosen, or when a
			// system-picker temp file no longer exists; LocalFile paths are not checked here.
			if (importSettings == null || (importSettings.Mode == TransferMode.SystemPicker && !File.Exists (importSettings.FilePath)))
			{
				DialogHelper.ShowOkDialog (settingsActivity, StringTable.ReadTextBlock177 (), General.Strings.ImportFailedText, null);
				return;
			}

			var progressDialog = DialogHelper.ShowProgressDialog (settingsActivity, General.Strings.ImportingSettingsText, "", ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.RunGuardedOnActivity (settingsActivity, new Action (() =>
			{
				ImportReport importLog = null;

				try
				{
					// LocalFile descriptions are turned into the path handed to Restore through
					// the Tag's Format call.
					var settingsFilePath = importSettings.Mode == TransferMode.SystemPicker
						? importSettings.FilePath
						: DropboxProvider.Tag.Format (importSettings.FilePath, null);

					Action<Action> dispatcher = new Action<Action> (HandleAndLogErrors);
					importLog = BackupManager.Restore (settingsFilePath, importOptions, dispatcher);

					// Runs only after Restore returns, so a restore that throws leaves the file in
					// place.
					File.Delete (settingsFilePath);
				}
				finally
				{
					// The progress dialog is dismissed on the UI thread whether the restore
					// succeeded or threw.
					ThreadHelper.RunOnUiThreadGuarded (settingsActivity, new Action (() =>
					{
						DialogHelper.DismissDialog (progressDialog);
					}));
				}

				// Reached only after a successful restore: shows the import report, then shows the
				// settings fragment again.
				ThreadHelper.RunOnActivityUiThread (settingsActivity, new Action (() =>
				{
					DialogHelper.ShowOkDialog (settingsActivity, StringTable.ReadTextBlock039 () + Environment.NewLine + Environment.NewLine + importLog.ToString (), General.Strings.ImportSucceededText, null);
					settingsActivity.ShowSettingsFragment ();
				}));
			}));
		}

	}
}
