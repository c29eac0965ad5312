using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using App.Helpers;

namespace WelmeBex.Mobile.Applications.Settings
{
    /// <summary>
    /// A text entry and a help button that explains it (the help shows under the entry's title).
    /// </summary>
    public class EditTextWithHelp : LinearLayout
    {
        protected EditTextWithHelp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public EditTextWithHelp(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EditTextWithHelp(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        internal EditText EditTextControl { get; private set; }

        internal string TitleText { get; set; }

        internal string HelpText { get; set; }

        private void Initialize()
        {
            ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.EditTextWithHelp, this);

            EditTextControl = FindViewById<EditText>(Resource.Id.EditTextWithHelp_Entry);
            FindViewById<ImageView>(Resource.Id.EditTextWithHelp_HelpImage).Click += new EventHandler(OnHelpClick);
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            try
            {
                DialogHelper.ShowOkDialog(Context, HelpText, TitleText);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
