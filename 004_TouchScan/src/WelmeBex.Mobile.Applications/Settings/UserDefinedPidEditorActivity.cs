/*
 * Lets the user create or edit a user-defined PID in a form and test it against the connected
 * adapter. OnCreate binds the views, decodes a PID passed as text in the intent extras, or makes a
 * default one when none decodes, and fills the form through UpdateDisplay. The UserPid property is
 * the only way back from the form: it validates the fields in a fixed order, throws on the first
 * bad one, and builds a new UserPid that carries the edited PID's Id. Back press saves that PID
 * and returns Ok. The test button runs a query off the UI thread and shows the first value it
 * returns.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;
using WelmeBex.Mobile.Applications.Adapters;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "User PID Editor")]
    public partial class UserDefinedPidEditorActivity : CommonActivity
    {
        /// <summary>
        /// Callers put the PID under this key in the intent extras as text, and OnCreate turns it
        /// back into a PID with UserPidManager.UserPidFromString.
        /// </summary>
        internal static readonly string PidExtraKey = StringTable.ReadTextBlock110();

        /// <summary>
        /// Set once in OnCreate. It is true when no PID came from the intent, and it controls both
        /// the reserved-name check in the UserPid getter and which branch SavePid takes.
        /// </summary>
        private bool mIsNewPid;

        /// <summary>
        /// Either the PID decoded from the intent or the default from UserPid.InitializeNewPid, so
        /// it is non-null after OnCreate. Its Id is passed into every PID the form builds.
        /// </summary>
        private UserPid mUserPid;

        EditText mShortNameText;
        EditText mNameText;
        EditText description;
        EditText moduleId;
        EditText numBytes;
        EditText offset;
        EditText slope;
        EditText intercept;
        EditText minText;
        EditText maxText;
        EditText units;
        EditText formatText;
        EditText groupText;
        TextView notesText;
        Spinner DisplayStrategySpinner;
        EditText mCommandText;
        Button mTestButton;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.UserDefinedPidEditor);

            mShortNameText = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_NameText);
            mNameText = FindViewById<EditText>(Resource.Id.Pid_ShortName);
            description = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_DescriptionText);
            moduleId = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_ModuleHeaderText);
            numBytes = FindViewById<EditText>(Resource.Id.Pid_NumBytesToCombine);
            offset = FindViewById<EditText>(Resource.Id.Pid_Offset);
            slope = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_MetricToEnglishScaleFactorText);
            intercept = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_MetricToEnglishOffsetText);
            minText = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_MinValueText);
            maxText = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_MaxValueText);
            units = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_MetricUnitsText);
            formatText = FindViewById<EditText>(Resource.Id.Pid_FormattingString);
            groupText = FindViewById<EditText>(Resource.Id.UserDefinedPidEditor_CategoryText);
            notesText = FindViewById<TextView>(Resource.Id.UserDefinedPidEditor_NoteText);
            DisplayStrategySpinner = FindViewById<Spinner>(Resource.Id.Pid_DisplayStrategy);
            // The UserPid getter and UpdateDisplay both cast the spinner's adapter back to this
            // enum adapter type to convert between positions and enum values, so the adapter must
            // stay of this type.
            EnumArrayAdapter<FormattedMultiValuedPidDisplayStrategy> enumAdapter = new EnumArrayAdapter<FormattedMultiValuedPidDisplayStrategy>(this, Android.Resource.Layout.SimpleSpinnerItem);
            enumAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            DisplayStrategySpinner.Adapter = enumAdapter;
            mCommandText = FindViewById<EditText>(Resource.Id.Pid_Command);
            mTestButton = FindViewById<Button>(Resource.Id.UserDefinedPidEditor_TestButton);

            mTestButton.Click += MTestButton_Click;

            SetTitle(Resource.String.UserDefinedPIDEditorCaption);

            // Try to extract the user PID from the calling intent
            Bundle extras = Intent.Extras;

            // When there are no extras, mUserPid stays null and the default-PID branch below runs.
            if (extras != null)
            {
                // See if we can extract the user pid
                string pidAsText = extras.GetString(PidExtraKey);

                // Because of the "as" cast, a decoded object that is not a UserPid also leaves
                // mUserPid null, so the editor treats it as a new PID.
                mUserPid = UserPidManager.UserPidFromString(pidAsText) as UserPid;
            }

            if (mUserPid == null)
            {
                // Initialize the new pid to some default value
                mUserPid = UserPid.InitializeNewPid();
                mIsNewPid = true;
            }
            else
            {
                // Editing existing pid
                mIsNewPid = false;

                // The notes view is made visible only here, for an existing PID that has notes.
                // New PIDs never show it.
                if (!string.IsNullOrEmpty(mUserPid.Notes))
                {
                    notesText.Text = mUserPid.Notes;
                    notesText.Visibility = ViewStates.Visible;
                }
            }

            // Fills every field from mUserPid. For a new PID that means the defaults from
            // InitializeNewPid.
            UpdateDisplay(mUserPid);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.UserDefinedPidEditorMenu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // Cancel closes with Canceled without reading the form, so nothing is validated or
                // saved.
                if (item.ItemId == Resource.Id.UserDefinedPidEditorMenu_Cancel)
                {
                    SetResult(Result.Canceled);
                    Finish();
                    return true;
                }

                return base.OnOptionsItemSelected(item);
            }
            catch (Exception error)
            {
                // Any exception is reported on this activity, and the method then falls through to
                // return false.
                AppCore.ErrorReporter.ShowErrorOnActivity(this, error);
            }

            return false;
        }

        public override void OnBackPressed()
        {
            try
            {
                // Reading the property validates every field. If a field fails, the exception
                // reaches the catch at the end of this method and its message is shown in a
                // dialog. base.OnBackPressed is then skipped, so the user stays on the form to
                // correct the field.
                UserPid pid = this.UserPid;

                // A PID that fails this check is saved only after the user confirms the
                // unsafe-mode warning. Any answer other than the positive button leaves the editor
                // open and unsaved.
                if (pid.IsValidToAssignToPidHolder())
                {
                    SavePid(pid);
                    SetResult(Result.Ok);
                    base.OnBackPressed();
                }
                else
                {
                    DialogHelper.ShowYesNoDialog(this, Strings.UnsafeOBDModeWarningPromptText, Strings.WarningCaption,
                        (_s, _e) =>
                        {
                            try
                            {
                                if (_e.Which == (int)Android.Content.DialogButtonType.Positive)
                                {
                                    SavePid(pid);
                                    SetResult(Result.Ok);
                                    base.OnBackPressed();
                                }
                            }
                            catch (System.Exception _error)
                            {
                                // By the time the user answers, the outer try has already
                                // finished, so errors raised in this callback are only logged, not
                                // shown.
                                AppCore.ErrorReporter.LogException(_error);
                            }
                        });
                }
            }
            catch (System.Exception error)
            {
                DialogHelper.ShowOkDialog(this, error.Message, Strings.ErrorCaption, null);
            }
        }

        private void SavePid(UserPid pid)
        {
            // A new PID is stored as built. For an existing PID, the form's values are copied into
            // mUserPid and that same object is stored again, then the active PID list is
            // invalidated.
            if (mIsNewPid)
            {
                UserPidManager.AddOrUpdate(pid, true);
            }
            else
            {
                mUserPid.CopyFrom(pid);
                UserPidManager.AddOrUpdate(mUserPid, true);
                UserPidManager.InvalidateActivePidList();
            }
        }

        internal UserPid UserPid
        {
            get
            {
                // The checks run in order: short name, module, reserved name, name, slope,
                // intercept, min, max, units, format, group, command. Only the first failure is
                // reported, each with its own message.
                string shortName = mShortNameText.Text;

                if (string.IsNullOrWhiteSpace(shortName))
                {
                    throw new Exception(StringTable.ReadTextBlock111());
                }

                string m = moduleId.Text;
                if (string.IsNullOrWhiteSpace(m))
                {
                    throw new Exception(StringTable.ReadTextBlock112());
                }

                // Only new PIDs are checked against reserved short names for the given module.
                // Editing an existing PID skips this check.
                if (mIsNewPid && UserPidManager.IsShortNameReserved(shortName, m))
                {
                    throw new Exception(StringTable.ReadTextBlock113());
                }

                string n = mNameText.Text;
                if (string.IsNullOrWhiteSpace(n))
                {
                    throw new Exception(StringTable.ReadTextBlock114());
                }

                // The description is the only text field taken without any validation, so it may
                // be empty.
                string d = description.Text;

                double s;
                // double.TryParse without a provider uses the current culture. This matches the
                // culture-dependent ToString calls in UpdateDisplay, so values the form displays
                // parse back unchanged.
                if (!double.TryParse(slope.Text, out s))
                {
                    throw new Exception(StringTable.ReadTextBlock115());
                }

                double i;
                if (!double.TryParse(intercept.Text, out i))
                {
                    throw new Exception(StringTable.ReadTextBlock116());
                }

                double minVal;
                if (!double.TryParse(minText.Text, out minVal))
                {
                    throw new Exception(StringTable.ReadTextBlock117());
                }

                double maxVal;
                if (!double.TryParse(maxText.Text, out maxVal))
                {
                    throw new Exception(StringTable.ReadTextBlock118());
                }

                string u = units.Text;
                if (!UserPid.IsValidUnitSpecification(u))
                {
                    throw new Exception(StringTable.ReadTextBlock119());
                }

                string f = formatText.Text;
                if (!UserPid.IsValidFormatSpecification(f))
                {
                    throw new Exception(StringTable.ReadTextBlock120());
                }

                string g = groupText.Text;
                if (string.IsNullOrWhiteSpace(g))
                {
                    throw new Exception(StringTable.ReadTextBlock121());
                }

                PidCommand command;
                if (!PidCommand.TryParse(mCommandText.Text, out command))
                {
                    throw new Exception(StringTable.ReadTextBlock122());
                }

                // The display strategy is taken from the spinner's current position, mapped
                // through the enum adapter.
                FormattedMultiValuedPidDisplayStrategy displayStrategy = ((EnumArrayAdapter<FormattedMultiValuedPidDisplayStrategy>)DisplayStrategySpinner.Adapter).GetItem(DisplayStrategySpinner.SelectedItemPosition);

                // numBytes and offset are passed as raw text with no check here. The notes come
                // from the notes view, and the Id comes from mUserPid, so an edit keeps the
                // original PID's identity.
                UserPid newPid =
                    new UserPid(shortName, n,
                                    d, m, UserPidManager.GetDefaultCategory(),
                                    new PidDecodeInformation(numBytes.Text, offset.Text),
                                    new PidScalingData(s, i),
                                    minVal, maxVal, u, f, g, command, notesText.Text, mUserPid.Id, displayStrategy);

                // Every read of this property calls UserPidManager.CopyPidData, including reads
                // from the test button. For an edit the target is the existing PID; for a new PID
                // it is null.
                UserPid pidToAssign = (mIsNewPid) ? null : mUserPid;

                UserPidManager.CopyPidData(newPid, pidToAssign);

                return newPid;
            }
        }
        void UpdateDisplay(UserPid pid)
        {
            mShortNameText.Text = pid.ShortText;
            mNameText.Text = pid.ReadableName;
            description.Text = pid.Name;
            moduleId.Text = pid.ModuleId;

            numBytes.Text = pid.GetRequestText(ConfigDocument.Primary());


            offset.Text = pid.GetRequestText(ConfigDocument.Secondary());
            // The form shows and edits only one slope and intercept pair, read from the Primary
            // configuration. The getter rebuilds PidScalingData from just that pair.
            PidScalingData scalingData = pid.Scaling.GetScalingData(ConfigDocument.Primary());

            slope.Text = scalingData.Slope.ToString();
            intercept.Text = scalingData.Intercept.ToString();

            minText.Text = pid.RangeMin.ToString();
            maxText.Text = pid.RangeMax.ToString();

            units.Text = pid.UnitSpecification;
            formatText.Text = pid.FormatSpecification;
            groupText.Text = pid.DisplayGroupName;
            // GetItemIndex turns the stored enum value into the spinner position the getter later
            // reads back.
            DisplayStrategySpinner.SetSelection(((EnumArrayAdapter<FormattedMultiValuedPidDisplayStrategy>)DisplayStrategySpinner.Adapter).GetItemIndex(pid.DisplayStrategy));

            mCommandText.Text = pid.Command.Text;
        }

        void MTestButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The PID is built before the connection is checked, so field errors are reported
                // even while disconnected.
                UserPid pid = this.UserPid;

                // The connection is checked at click time. Field errors and the not-connected
                // message each go to their own dialog.
                if (!AppCore.Clock.GetConnection().IsConnected())
                {
                    DialogHelper.ShowOkDialog(this, Strings.ConnectionRequiredToReadDataMessage, Strings.NotConnectedText, null);
                }
                else if (pid.IsValidToAssignToPidHolder())
                {
                    TestButtonClick(pid);
                }
                else
                {
                    DialogHelper.ShowYesNoDialog(this, Strings.UnsafeOBDModeWarningPromptText, Strings.WarningCaption,
                        (_s, _e) =>
                        {
                            try
                            {
                                if (_e.Which == (int)Android.Content.DialogButtonType.Positive)
                                {
                                    TestButtonClick(pid);
                                }
                            }
                            catch (System.Exception _error)
                            {
                                AppCore.ErrorReporter.LogException(_error);
                            }
                        });
                }
            }
            catch (System.Exception error)
            {
                DialogHelper.ShowOkDialog(this, error.Message, Strings.ErrorCaption, null);
            }
        }

        void TestButtonClick(UserPid pid)
        {
            // Disabling the button stops a second query from starting while one is running. The
            // finally block below re-enables it on the UI thread even if the query throws.
            mTestButton.Enabled = false;

            ThreadHelper.RunGuardedOnActivity(this, () =>
            {
                string testResult = null;

                try
                {
                    // If ExecutePidQuery throws, testResult stays null. The finally block still
                    // re-enables the button, but no result dialog appears.
                    PidGroup msg = AppCore.Clock.GetPidReader().ExecutePidQuery(pid);

                    if (msg.NumberOfParameters > 0)
                    {
                        // Only ParameterValue(0) is shown. A reply with three parameters still
                        // reports just the first, joined with the success text through a format
                        // string from StringTable.
                        testResult = string.Format(StringTable.ReadTextBlock036(), Strings.SucceededText, msg.ParameterValue(0).ToString());
                    }
                    else
                    {
                        // A reply with zero parameters counts as a failure and shows the fail text
                        // instead of a value.
                        testResult = Strings.FailText;
                    }
                }
                finally
                {
                    ThreadHelper.RunOnActivityUiThread(this, () =>
                    {
                        mTestButton.Enabled = true;

                        if (!string.IsNullOrEmpty(testResult))
                        {
                            DialogHelper.ShowOkDialog(this, testResult, string.Empty, null);
                        }
                    });
                }
            });
        }
    }
}
