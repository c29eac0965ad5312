using System;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;
using WelmeBex.Mobile.Applications.Performance;
using WelmeBex.Resources.General;

namespace Panels
{
    /// <summary>
    /// Base class for a LinearLayout which contains the Run/Reset button view, along with generic configuration for the buttons.
    /// </summary>
    [Android.Runtime.Register("pffv")]
    internal abstract class StatusPanelBase : LinearLayout
    {
        #region Members :

        /// Member variables -----------------------

        /// <summary>
        /// Background color for the _test buttons
        /// </summary>
        protected string StatusText;

        protected TextView ActionButton; // Run/Reset button
        protected TextView StatusLabel; // Centered text at the bottom of the layout.
        protected LinearLayout ContentLayout; // Subview layout

        #endregion
        #region Methods :

        protected abstract void RefreshStatus();

        #region Constructors

        public StatusPanelBase(Context context) : base(context) {
            InitializeViews();
        }

        /// <summary>
        /// Constructor matching super
        /// <para />
        /// See: http://developer.xamarin.com/guides/android/advanced_topics/binding_java_library/binding_basics/
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        public StatusPanelBase(Context context, IAttributeSet attrs) : base(context, attrs) {
            InitializeViews();
        }

        /// <summary>
        /// Constructor matching super
        /// <para />
        /// See: http://developer.xamarin.com/guides/android/advanced_topics/binding_java_library/binding_basics/
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        /// <param name="defStyle">Def style.</param>
        public StatusPanelBase(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
            InitializeViews();
        }

        /// <summary>
        /// Constructor matching super
        /// <para />
        /// See: http://developer.xamarin.com/guides/android/advanced_topics/binding_java_library/binding_basics/
        /// </summary>
        /// <param name="javaReference">Java reference.</param>
        /// <param name="transfer">Transfer.</param>
        protected StatusPanelBase(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer) {
            InitializeViews();
        }

        #endregion

        /// <summary>
        /// Loads the selection color and listens for theme changes.
        /// </summary>
        internal virtual void InitializeViews() {
            StatusText = AppCore.Clock.GetCurrent().GetColorTheme().GetColor(ApplicationModel.ThemeColorKind.Selection).ToHex();
            AppCore.Clock.GetCurrent().AddThemeChangedHandler(HandleStatusUpdated);
        }

        #region Methods : Android Overridden

        protected void SetButtonEnabled(TextView textView, bool enabled) {
            textView.Enabled = enabled;

            ApplyTextColor(textView,
                enabled ? Android.Graphics.Color.White : Android.Graphics.Color.DarkGray);
        }

        /// <summary>
        /// Sets the border and text color.
        /// </summary>
        /// <param name="textView"></param>
        /// <param name="color"></param>
        protected void ApplyTextColor(TextView textView, Android.Graphics.Color color) {
            GradientDrawable drawable = textView.Background as GradientDrawable;
            if (drawable != null) {
                drawable.SetStroke(DpToPixels(1.0f), color);
            }

            textView.SetTextColor(color);
        }

        /// <summary>
        /// Converts density-independent pixels to pixels.
        /// </summary>
        protected int DpToPixels(float pixels) {
            return (int)((pixels) * Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// Called to position the various views.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        internal void LayoutContent(int left, int top, int right, int bottom) {
            int width = right - left;
            int height = bottom - top;

            ContentLayout.LayoutParameters = new LayoutParams(width, height);

            Layout(left, top, right, bottom);
            ContentLayout.ForceLayout();
        }

        protected void UpdateStatusText(ItemModels.RunStatus data) {
            if (StatusLabel != null) {
                switch (data) {
                    case ItemModels.RunStatus.Idle:
                        StatusLabel.Text = String.Empty;
                        StatusLabel.Visibility = ViewStates.Invisible;
                        break;

                    case ItemModels.RunStatus.Ready:
                        StatusLabel.Text = Strings.AccelerateToBeginText;
                        StatusLabel.Visibility = ViewStates.Visible;
                        break;

                    case ItemModels.RunStatus.StopRequired:
                        StatusLabel.Text = Strings.StopVehicleText;
                        StatusLabel.Visibility = ViewStates.Visible;
                        break;

                    case ItemModels.RunStatus.Completed:
                        StatusLabel.Text = Strings.TapStartToResetForNextRunText;
                        StatusLabel.Visibility = ViewStates.Visible;
                        break;

                    case ItemModels.RunStatus.Running:
                        StatusLabel.Text = String.Empty;
                        StatusLabel.Visibility = ViewStates.Visible;
                        break;
                }
            }
        }
        #endregion
        #endregion
        #region Event handlers :

        /// Event handlers ---------------------

        /// <summary>
        /// Handler that fires when the state machine has changed state.
        /// </summary>
        protected void DispatchStatusChange(object sender, ItemModels.StatusChangedEventArgs e) {
            ThreadHelper.PostToUiThreadGuarded(() => UpdateStatusText(e.GetStatus()));
        }

        protected virtual void HandleButtonClick(object sender, EventArgs e) {
            try {
                SetButtonEnabled(ActionButton, false);

                RefreshStatus();
            }
            catch (Exception ex) {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected virtual void HandleStatusUpdated(object sender, ApplicationModel.ThemeChangedEventArgs e) {
            try {
                StatusText = AppCore.Clock.GetCurrent().GetColorTheme().GetColor(ApplicationModel.ThemeColorKind.Selection).ToHex();
            }
            catch (Exception ex) {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        #endregion
    }
}
