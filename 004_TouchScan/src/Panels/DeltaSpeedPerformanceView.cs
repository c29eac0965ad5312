namespace Panels {
    
    
    
    [Android.Runtime.Register("dsmv")]
    internal class DeltaSpeedPerformanceView : global::Panels.StatusPanelBase {
        
        private global::Android.Widget.TextView restartButton;
        
        private global::Android.Widget.TextView settingsButton;
        
        private double fastestTime;
        
        private global::Android.Widget.TextView titleText;
        
        private global::WelmeBex.Mobile.Applications.Performance.PerformanceFeatureGridRow fastestRow;
        
        private global::WelmeBex.Mobile.Applications.Performance.PerformanceFeatureGridRow lastRow;
        
        private global::ItemModels.DeltaSpeedOperationView operationView;
        
        internal DeltaSpeedPerformanceView(global::Android.Content.Context l) : 
                base(l) {
        }

        internal DeltaSpeedPerformanceView(global::Android.Content.Context l, global::Android.Util.IAttributeSet m) : 
                base(l, m) {
        }

        internal DeltaSpeedPerformanceView(global::Android.Content.Context l, global::Android.Util.IAttributeSet m, int n) : 
                base(l, m, n) {
        }

        protected DeltaSpeedPerformanceView(global::System.IntPtr l, global::Android.Runtime.JniHandleOwnership m) : 
                base(l, m) {
        }

        /// <summary>
        /// Inflate the view and instantiate members
        /// </summary>
        internal override void InitializeViews() {
            base.InitializeViews();
            global::Android.Views.View l = ((global::Android.Views.LayoutInflater)(base.Context.GetSystemService(global::App.Localization.StringTable.DecodeText013()))).Inflate(2131427369, this, false);
            this.ContentLayout = new global::Android.Widget.LinearLayout(base.Context);
            this.ContentLayout.AddView(l);
            this.AddView(this.ContentLayout);
            this.FindViews();
            this.CreateOperationView();
            this.ResetResults();
            this.UpdateTitle();
        }
        
        internal void BeginRun() {
            this.operationView.StartRecording(true);
            this.SetButtonEnabled(this.ActionButton, false);
        }
        
        internal void EndRun() {
            this.operationView.StartRecording(false);
            this.SetButtonEnabled(this.ActionButton, true);
        }
        
        /// <summary>
        /// Create the operation view
        /// </summary>
        private void CreateOperationView() {
            if ((this.operationView == null)) {
                this.operationView = new global::ItemModels.DeltaSpeedOperationView(global::App.Helpers.AppCore.ApplicationContext, global::App.Helpers.AppCore.Clock, global::App.Helpers.AppCore.ErrorReporter);
                this.operationView.SetStartingSpeedMPH(((double)(global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed)));
                this.operationView.SetFinishingSpeedMPH(((double)(global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed)));
                this.operationView.Complete += new global::System.EventHandler<global::ItemModels.CompleteEventArgs>(this.HandleComplete);
                this.operationView.TimeUpdated += new global::System.EventHandler<global::ItemModels.TimeUpdatedEventArgs>(this.HandleTimeUpdated);
                this.operationView.RunFinished += new global::System.EventHandler<global::ItemModels.RunFinishedEventArgs>(this.HandleRunFinished);
                this.operationView.StatusChanged += new global::System.EventHandler<global::ItemModels.StatusChangedEventArgs>(this.DispatchStatusChange);
            }
            this.UpdateStatusText(this.operationView.GetStatus());
        }

        /// <summary>
        /// Initialize the view elements
        /// </summary>
        private void FindViews() {
            this.ActionButton = this.FindViewById<global::Android.Widget.TextView>(2131230767);
            this.settingsButton = this.FindViewById<global::Android.Widget.TextView>(2131230760);
            this.restartButton = this.FindViewById<global::Android.Widget.TextView>(2131230766);
            this.SetButtonEnabled(this.ActionButton, false);
            this.SetButtonEnabled(this.settingsButton, true);
            this.SetButtonEnabled(this.restartButton, true);
            this.ActionButton.Click += new global::System.EventHandler(this.HandleButtonClick);
            this.settingsButton.Click += new global::System.EventHandler(this.HandleSettingsClick);
            this.restartButton.Click += new global::System.EventHandler(this.HandleRestartClick);
            this.StatusLabel = this.FindViewById<global::Android.Widget.TextView>(2131230768);
            int l = this.DpToPixels(1f);
            this.titleText = this.FindViewById<global::Android.Widget.TextView>(2131230769);
            global::Android.Widget.TextView m = this.FindViewById<global::Android.Widget.TextView>(2131230763);
            global::Android.Widget.TextView n = this.FindViewById<global::Android.Widget.TextView>(2131230764);
            this.lastRow = new global::WelmeBex.Mobile.Applications.Performance.PerformanceFeatureGridRow(m, n, l);
            this.lastRow.ColumnTextViews[0].Text = global::WelmeBex.Resources.General.Strings.LastText;
            m = this.FindViewById<global::Android.Widget.TextView>(2131230761);
            n = this.FindViewById<global::Android.Widget.TextView>(2131230762);
            this.fastestRow = new global::WelmeBex.Mobile.Applications.Performance.PerformanceFeatureGridRow(m, n, l);
            this.fastestRow.ColumnTextViews[0].Text = global::WelmeBex.Resources.General.Strings.FastestText;
        }

        /// <summary>
        /// Handles the end of a run
        /// </summary>
        private void HandleRunFinished(object l, global::ItemModels.RunFinishedEventArgs m) {
            try {
                if (m.IsSuccessful()) {
                    global::App.Helpers.ThreadHelper.RunInBackground(() => {
                        global::Sensors.Vehicle vehicle = global::App.Helpers.AppCore.ConnectionService.GetActiveVehicle();
                        if ((vehicle != null)) {
                            global::ItemModels.DeltaSpeedPerformanceData.SaveResult(new global::ItemModels.DeltaSpeedResult((int)this.operationView.GetStartingSpeedMPH(), (int)this.operationView.GetFinishingSpeedMPH(), m.GetTimeSeconds(), vehicle.GetId(), this.StatusText));
                        }
                    });
                    global::App.Helpers.ThreadHelper.PostToUiThreadGuarded(() => {
                        this.RefreshStatus();
                        this.SetButtonEnabled(this.ActionButton, true);
                    });
                    return;
                }
                global::App.Helpers.ThreadHelper.PostToUiThreadGuarded(() => {
                    this.RefreshStatus();
                    this.SetButtonEnabled(this.ActionButton, true);
                });
                return;
            }
            catch (global::System.Exception o) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(o);
            }
        }
        
        private void ReleaseOperationView() {
            global::ItemModels.DeltaSpeedOperationView l = this.operationView;
            this.operationView = null;
            if ((l != null)) {
                l.Complete -= new global::System.EventHandler<global::ItemModels.CompleteEventArgs>(this.HandleComplete);
                l.TimeUpdated -= new global::System.EventHandler<global::ItemModels.TimeUpdatedEventArgs>(this.HandleTimeUpdated);
                l.RunFinished -= new global::System.EventHandler<global::ItemModels.RunFinishedEventArgs>(this.HandleRunFinished);
                l.StatusChanged -= new global::System.EventHandler<global::ItemModels.StatusChangedEventArgs>(this.DispatchStatusChange);
                l.Dispose();
            }
        }
        
        private void UpdateTitle() {
            this.titleText.Text = string.Format(global::WelmeBex.Resources.General.Strings.DeltaSpeedResultsTitleFormatString, global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed, global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed, this.StatusText);
        }

        /// <summary>
        /// Update the results
        /// </summary>
        private void ShowTime(double l) {
            string m = string.Format(global::WelmeBex.Resources.General.Strings.PerformanceTimeFormatString, l);
            this.lastRow.ColumnTextViews[1].Text = m;
            if ((l < this.fastestTime)) {
                this.fastestRow.ColumnTextViews[1].Text = m;
                this.fastestTime = l;
            }
        }
        
        protected override void RefreshStatus() {
            this.lastRow.Reset();
        }
        
        private void ResetResults() {
            this.fastestTime = global::System.Double.MaxValue;
            global::App.Helpers.ThreadHelper.RunInBackground(this.LoadStoredResults);
            this.fastestRow.Reset();
            this.lastRow.Reset();
        }

        protected override void Dispose(bool disposing) {
            try {
                base.Dispose(disposing);
                this.ReleaseOperationView();
                this.RemoveAllViews();
                return;
            }
            catch (global::System.Exception l) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(l);
            }
        }

        /// <summary>
        /// Prompts user to enter in the desired starting speed
        /// </summary>
        private void PromptForStartingSpeed() {
            global::Android.Widget.EditText l = null;
            global::Android.App.AlertDialog.Builder n = new global::Android.App.AlertDialog.Builder(base.Context);
            n.SetTitle(global::WelmeBex.Resources.General.Strings.StartingSpeedText);
            n.SetMessage(global::WelmeBex.Resources.General.Strings.PleaseEnterValueForStartingSpeedText);
            l = new global::Android.Widget.EditText(base.Context);
            l.InputType = global::Android.Text.InputTypes.ClassNumber;
            l.Text = this.operationView.GetStartingSpeedMPH().ToString();
            n.SetView(l);
            n.SetPositiveButton(global::WelmeBex.Resources.General.Strings.ApplyText, delegate(object en, global::Android.Content.DialogClickEventArgs eo) {
                try {
                    if ((l != null)) {
                        double ep;
                        if ((global::System.Double.TryParse(l.Text, out ep) && ((ep < ((double)(global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed))) && (ep >= 0.0)))) {
                            int eq = ((int)(ep + 0.5));
                            this.operationView.SetStartingSpeedMPH(((double)(eq)));
                            global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed = eq;
                            this.UpdateTitle();
                            this.ResetResults();
                        }
                        else {
                            global::Android.Widget.Toast.MakeText(this.Context, global::WelmeBex.Resources.General.Strings.InvalidStartingSpeedText, global::Android.Widget.ToastLength.Long).Show();
                        }
                    }
                    this.PromptForFinishingSpeed();
                    return;
                }
                catch (global::System.Exception er) {
                    global::App.Helpers.AppCore.ErrorReporter.LogException(er);
                }
            });
            n.SetNegativeButton(global::WelmeBex.Resources.General.Strings.CancelText, delegate(object en, global::Android.Content.DialogClickEventArgs eo) {
            });
            global::Android.App.AlertDialog l1 = n.Show();
            l1.SetCanceledOnTouchOutside(false);
            l1.Window.SetFlags(global::Android.Views.WindowManagerFlags.Fullscreen, global::Android.Views.WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Prompts user to enter in the desired finishing speed
        /// </summary>
        private void PromptForFinishingSpeed() {
            global::Android.Widget.EditText l = null;
            global::Android.App.AlertDialog.Builder n = new global::Android.App.AlertDialog.Builder(base.Context);
            n.SetTitle(global::WelmeBex.Resources.General.Strings.FinishingSpeedText);
            n.SetMessage(global::WelmeBex.Resources.General.Strings.PleaseEnterValueForFinishingSpeedText);
            l = new global::Android.Widget.EditText(base.Context);
            l.InputType = global::Android.Text.InputTypes.ClassNumber;
            l.Text = this.operationView.GetFinishingSpeedMPH().ToString();
            n.SetView(l);
            n.SetPositiveButton(global::WelmeBex.Resources.General.Strings.ApplyText, delegate(object en, global::Android.Content.DialogClickEventArgs eo) {
                try {
                    if ((l != null)) {
                        double ep;
                        if ((global::System.Double.TryParse(l.Text, out ep) && ((ep > ((double)(global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed))) && (ep >= 0.0)))) {
                            int eq = ((int)(ep + 0.5));
                            this.operationView.SetFinishingSpeedMPH(((double)(eq)));
                            global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed = eq;
                            this.UpdateTitle();
                            this.ResetResults();
                        }
                        else {
                            global::Android.Widget.Toast.MakeText(this.Context, global::WelmeBex.Resources.General.Strings.InvalidFinishingSpeedText, global::Android.Widget.ToastLength.Long).Show();
                        }
                    }
                    return;
                }
                catch (global::System.Exception er) {
                    global::App.Helpers.AppCore.ErrorReporter.LogException(er);
                }
            });
            n.SetNegativeButton(global::WelmeBex.Resources.General.Strings.CancelText, delegate(object en, global::Android.Content.DialogClickEventArgs eo) {
            });
            global::Android.App.AlertDialog l1 = n.Show();
            l1.SetCanceledOnTouchOutside(false);
            l1.Window.SetFlags(global::Android.Views.WindowManagerFlags.Fullscreen, global::Android.Views.WindowManagerFlags.Fullscreen);
        }
        
        private void HandleRestartClick(object l, global::System.EventArgs m) {
            try {
                this.OnRestartRequested(global::System.EventArgs.Empty);
                return;
            }
            catch (global::System.Exception n) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(n);
            }
        }
        
        /// <summary>
        /// Override start tapped
        /// </summary>
        protected override void HandleButtonClick(object l, global::System.EventArgs m) {
            try {
                base.HandleButtonClick(l, m);
                this.operationView.StartRecording(true);
                return;
            }
            catch (global::System.Exception n) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(n);
            }
        }
        
        private void HandleSettingsClick(object l, global::System.EventArgs m) {
            try {
                this.PromptForStartingSpeed();
                return;
            }
            catch (global::System.Exception n) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(n);
            }
        }

        /// <summary>
        /// Handles updates of the measured time
        /// </summary>
        private void HandleTimeUpdated(object l, global::ItemModels.TimeUpdatedEventArgs m) {
            global::App.Helpers.ThreadHelper.PostToUiThreadGuarded(() => this.ShowTime(m.GetTimeSeconds()));
        }
        
        private void HandleComplete(object l, global::ItemModels.CompleteEventArgs m) {
            try {
                string n = string.Format(global::WelmeBex.Resources.General.Strings.PerformanceTimeFormatString, m.GetTimeSeconds());
                global::App.Helpers.ThreadHelper.PostToUiThreadGuarded(() => {
                    this.lastRow.ColumnTextViews[1].Text = n;
                });
                return;
            }
            catch (global::System.Exception o) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(o);
            }
        }
        
        protected override void HandleStatusUpdated(object l, global::ApplicationModel.ThemeChangedEventArgs m) {
            try {
                base.HandleStatusUpdated(l, m);
                this.UpdateTitle();
                this.ResetResults();
                return;
            }
            catch (global::System.Exception n) {
                global::App.Helpers.AppCore.ErrorReporter.LogException(n);
            }
        }
        
        /// <summary>
        /// Raised when the user asks to restart.
        /// </summary>
        internal event global::System.EventHandler RestartRequested;
        
        protected void OnRestartRequested(global::System.EventArgs l) {
            global::System.EventHandler eventHandler = this.RestartRequested;
            if ((eventHandler != null)) {
                eventHandler(this, l);
            }
        }
        
        private void LoadStoredResults() {
            int l = global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed;
            int n = global::App.Helpers.AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed;
            string lastResultsString = global::WelmeBex.Resources.General.Strings.PerformanceTimePlaceholderText;
            string fastestResultsString = global::WelmeBex.Resources.General.Strings.PerformanceTimePlaceholderText;
            global::Sensors.Vehicle o = global::App.Helpers.AppCore.ConnectionService.GetActiveVehicle();
            if ((o != null)) {
                global::ItemModels.DeltaSpeedResult p = global::ItemModels.DeltaSpeedPerformanceData.GetLastMatchingResult(o.GetId(), l, n, this.StatusText);
                global::ItemModels.DeltaSpeedResult q = global::ItemModels.DeltaSpeedPerformanceData.GetFastestMatchingResult(o.GetId(), l, n, this.StatusText);
                if ((p != null)) {
                    lastResultsString = string.Format(global::WelmeBex.Resources.General.Strings.PerformanceTimeFormatString, p.GetTimeSeconds());
                }
                if ((q != null)) {
                    this.fastestTime = q.GetTimeSeconds();
                    fastestResultsString = string.Format(global::WelmeBex.Resources.General.Strings.PerformanceTimeFormatString, q.GetTimeSeconds());
                }
            }
            global::App.Helpers.ThreadHelper.PostToUiThreadGuarded(() => {
                this.fastestRow.ColumnTextViews[1].Text = fastestResultsString;
                this.lastRow.ColumnTextViews[1].Text = lastResultsString;
            });
        }
        
        protected enum ViewSlot : int {
            
            Unit = 0,
            
            StartButton = 1,
            
            ResultsLabel = 2,
        }
    }
}
