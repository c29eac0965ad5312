using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Localization;

namespace App.Helpers
{
    /// <summary>
    /// Helper class for showing progress dialogs
    /// </summary>
    internal class ProgressDialog : AlertDialog
    {
        /// <summary> Text view used for showing message </summary>
        TextView _textView;

        /// <summary> Progress bar </summary>
        ProgressBar _progressBar;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="progressStyle">Progress style</param>
        internal ProgressDialog(Context context, ProgressStyle progressStyle) : base(context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(StringTable.DecodeText013());
            int viewResource = progressStyle == ProgressStyle.Horizontal ? 2131427532 : 2131427533;
            View view = inflater.Inflate(viewResource, null);
            _progressBar = view.FindViewById<ProgressBar>(2131231020);
            SetView(view);
            SetCanceledOnTouchOutside(false);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            _textView = view.FindViewById<TextView>(2131231602);
        }

        /// <summary>
        /// Set message
        /// </summary>
        /// <param name="message">Message</param>
        public void SetMessage(string message)
        {
            _textView.Text = message;
        }

        /// <summary>
        /// Set dialog progress
        /// </summary>
        /// <param name="percentage">Progress</param>
        public void SetProgress(int percentage)
        {
            _progressBar.Progress = percentage;
        }

        /// <summary>
        /// Progress style
        /// </summary>
        internal enum ProgressStyle
        {
            /// <summary> Spinner style dialog </summary>
            Spinner,

            /// <summary> Horizontal style dialog </summary>
            Horizontal
        }
    }
}
