using System;

using Android.App;
using Android.Content;
using WelmeBex.Resources.General;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Xamarin.Essentials;
using Platform = Xamarin.Essentials.Platform;
using App.Localization;

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    static class DialogHelper
    {
        const int MessageLayout = 2131427357;
        const int MessageTextView = 2131230729;
        const int CheckLayout = 2131427358;
        const int CheckTextView = 2131230727;
        const int CheckBoxView = 2131230728;


        static bool consentChecked;
        static bool consentGiven;

        #region alerts

        internal static void ShowConfirmDialog(Context context, string messageString, string titleString, string positiveButtonString, string negativeButtonString, Action onPositiveButtonClicked, Action onNegativeButtonClicked)
        {
            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(MessageLayout, null);


            layout.FindViewById<TextView>(MessageTextView).SetText(messageString, TextView.BufferType.Normal);


            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);

            dialogBuilder.SetPositiveButton(positiveButtonString, (DialogHandler));
            dialogBuilder.SetNegativeButton(negativeButtonString, (FailDialogHandler));

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);




            void DialogHandler(object sender, DialogClickEventArgs e)
            {
                try
                {

                    if (onPositiveButtonClicked != null)
                    {
                        onPositiveButtonClicked();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

            }

            void FailDialogHandler(object sender, DialogClickEventArgs e)
            {
                try
                {

                    if (onNegativeButtonClicked != null)
                    {
                        onNegativeButtonClicked();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

            }

        }


        internal static void ShowYesNoDialog(Context context, string messageString, string titleString, Action onYesClicked, Action onNoClicked)
        {
            EventHandler<DialogClickEventArgs> handler = delegate (object sender, DialogClickEventArgs e)
            {
                try
                {
                    if (e.Which == -1)//yes
                    {
                        onYesClicked?.Invoke();
                    }
                    else if (e.Which == -2)//no
                    {
                        onNoClicked?.Invoke();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }


            };
            ShowYesNoDialog(context, messageString, titleString, handler);
        }

        internal static void ShowYesNoDialog(Context context, string messageString, string titleString, EventHandler<DialogClickEventArgs> yesNoClickHandler)
        {
            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(MessageLayout, null);


            layout.FindViewById<TextView>(MessageTextView).SetText(messageString, TextView.BufferType.Normal);


            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);

            dialogBuilder.SetPositiveButton(Strings.YesText, (yesNoClickHandler));
            dialogBuilder.SetNegativeButton(Strings.NoText, (yesNoClickHandler));

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);


        }

        internal static void ShowYesNoCheckboxDialog(Context context, string messageString, string titleString, string checkBoxString, EventHandler<CheckedClickEventArgs> yesNoClickHandler)
        {
            CheckBox checkbox = null;

            EventHandler<DialogClickEventArgs> handler = delegate (object sender, DialogClickEventArgs e)
                {
                    if (yesNoClickHandler != null)
                    {
                        yesNoClickHandler(sender, new CheckedClickEventArgs(e.Which, checkbox.Checked));
                    }


                };

            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(CheckLayout, null);


            layout.FindViewById<TextView>(CheckTextView).SetText(messageString, TextView.BufferType.Normal);

            checkbox = layout.FindViewById<CheckBox>(CheckBoxView);

            checkbox.Text = (checkBoxString);

            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);

            dialogBuilder.SetPositiveButton(Strings.YesText, handler);
            dialogBuilder.SetNegativeButton(Strings.NoText, handler);

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);


        }

        internal static void ShowOkDialog(Context context, string messageString, string titleString, Action onOKClicked = null)
        {
            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(MessageLayout, null);


            layout.FindViewById<TextView>(MessageTextView).SetText(messageString, TextView.BufferType.Normal);


            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);

            dialogBuilder.SetPositiveButton(Strings.OKText, OKDialogHandler);

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);




            void OKDialogHandler(object sender, DialogClickEventArgs e)
            {
                try
                {
                    ((Android.App.AlertDialog)sender).Dispose();
                }
                catch { }
                if (onOKClicked != null)
                {
                    try
                    {

                        onOKClicked();
                    }
                    catch (System.Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }

                }
            }

        }


        internal static void ShowOkCheckboxDialog(Context context, string messageString, string titleString, string checkBoxString, EventHandler<CheckedClickEventArgs> clickHandler)
        {
            CheckBox checkbox = null;

            EventHandler<DialogClickEventArgs> handler = delegate (object sender, DialogClickEventArgs e)
            {
                if (clickHandler != null)
                {
                    clickHandler(sender, new CheckedClickEventArgs(e.Which, checkbox.Checked));
                }


            };

            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(CheckLayout, null);


            layout.FindViewById<TextView>(CheckTextView).SetText(messageString, TextView.BufferType.Normal);

            checkbox = layout.FindViewById<CheckBox>(CheckBoxView);

            checkbox.Text = (checkBoxString);

            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);


            dialogBuilder.SetPositiveButton(Strings.OKText, handler);


            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);


        }

        internal static void ShowInputDialog(Context context, string messageString, string titleString, Action<string> onOKClicked, string text = null)
        {

            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            dialogBuilder.SetTitle(titleString);
            dialogBuilder.SetMessage(messageString);

            EditText input = new EditText(context);
            input.Text = text;
            input.InputType = InputTypes.ClassText | InputTypes.TextFlagMultiLine;

            dialogBuilder.SetView(input);


            dialogBuilder.SetPositiveButton(Strings.OKText, OKDialogHandler);
            dialogBuilder.SetNegativeButton(Strings.CancelText, delegate (object sender, DialogClickEventArgs e)
            {
                try
                {
                    ((Android.App.AlertDialog)sender).Dispose();
                }
                catch { }
            });

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);


            void OKDialogHandler(object sender, DialogClickEventArgs e)
            {
                try
                {
                    ((Android.App.AlertDialog)sender).Dispose();
                }
                catch { }
                if (onOKClicked != null)
                {
                    try
                    {

                        onOKClicked(input.Text);
                    }
                    catch (System.Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }

                }
            }

        }


        internal static void ShowThreeButtonDialog(Context context, string messageString, string titleString, string p, string n, string l, Action topButtonAction, Action middleButtonAction, Action bottomButtonAction)
        {
            var dialogBuilder = new Android.App.AlertDialog.Builder(context);

            var layout = context.GetSystemService(StringTable.DecodeText013()).JavaCast<LayoutInflater>().Inflate(MessageLayout, null);


            layout.FindViewById<TextView>(MessageTextView).SetText(messageString, TextView.BufferType.Normal);


            dialogBuilder.SetView(layout);

            if (!string.IsNullOrEmpty(titleString))
                dialogBuilder.SetTitle(titleString);

            dialogBuilder.SetPositiveButton(p, TopButtonHandler);
            dialogBuilder.SetNegativeButton(n, MiddleButtonHandler);
            dialogBuilder.SetNeutralButton(l, BottomButtonHandler);

            var dialog = dialogBuilder.Show();
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);




            void TopButtonHandler(object sender, DialogClickEventArgs e)
            {
                try
                {

                    if (topButtonAction != null)
                    {
                        topButtonAction();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

            }

            void MiddleButtonHandler(object sender, DialogClickEventArgs e)
            {
                try
                {

                    if (middleButtonAction != null)
                    {
                        middleButtonAction();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

            }


            void BottomButtonHandler(object sender, DialogClickEventArgs e)
            {
                try
                {

                    if (bottomButtonAction != null)
                    {
                        bottomButtonAction();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

            }

        }


        internal static Android.App.Dialog CreateRateMeDialog(Activity context)
        {

            string titleString = string.Format(Strings.RateMeDialogTitleFormatString, AppCore.ProductName);

            return new Android.App.AlertDialog.Builder(context).SetTitle(titleString).SetMessage(Strings.RateMeDialogMessage).SetPositiveButton(Strings.YesText, delegate (object sender, DialogClickEventArgs e)
                {

                    try
                    {
                        OpenStoreListing(context);

                        AppCore.Preferences.ConnectionPreferences.DisableRateMe = true;


                    }
                    catch (System.Exception ex)
                    {
                        AppCore.ErrorReporter.ShowErrorOnActivity(context, ex);
                    }

                }).SetNeutralButton(Strings.NoThanksText, delegate (object sender, DialogClickEventArgs e)
                {

                    try
                    {

                        AppCore.Preferences.ConnectionPreferences.DisableRateMe = true;


                    }
                    catch (System.Exception ex)
                    {
                        AppCore.ErrorReporter.ShowErrorOnActivity(context, ex);
                    }

                }).SetNegativeButton(Strings.RemindMeLaterText, delegate (object sender, DialogClickEventArgs e)
                {

                    //do nothing

                }).Create();
        }

        internal static void OpenStoreListing(Activity context)
        {
            var uriString = string.Concat(StringTable.DecodeText155(), context.PackageName);
            var intent = new Intent(StringTable.DecodeText154(), Android.Net.Uri.Parse(uriString));
            context.StartActivity(intent);
        }

        internal static void CheckConsent(Activity context, IDialogPresenter checkComplete)
        {

            if (!consentChecked)
            {

                ConsentGiven = TermsHelper.ShowTermsIfNeeded(context, checkComplete);

                if (!ConsentGiven)
                {
                    UpdateAlerts.ShowUpdateDialog(context);

                    ShowUsageConsentPrompt(context);
                }
                consentChecked = true;
            }
        }


        internal static bool ConsentGiven
        {
            get { return consentGiven; }
            private set { consentGiven = value; }
        }



        internal static void ShowUsageConsentPrompt(Context context)
        {
            if (!AppCore.Preferences.ConnectionPreferences.IsAnonymousUsageMessageDisplayed)
            {

                ShowConfirmDialog(context, Strings.SendAnonymousUsageDetailsText, Strings.SendAnonymousUsageText, WelmeBex.Resources.General.Strings.AllowText, WelmeBex.Resources.General.Strings.DontAllowText, () =>
                {
                    AppCore.Preferences.ConnectionPreferences.IsEnabled = true;
                    AppCore.Preferences.ConnectionPreferences.IsAnonymousUsageMessageDisplayed = true;
                }, () =>
                {
                    AppCore.Preferences.ConnectionPreferences.IsEnabled = false;
                    AppCore.Preferences.ConnectionPreferences.IsAnonymousUsageMessageDisplayed = true;
                });
            }
        }

        #endregion

        #region progress

        internal static ProgressDialog ShowProgressDialog(Context context, string text, string titleString = "", ProgressDialog.ProgressStyle style = ProgressDialog.ProgressStyle.Spinner)
        {
            ProgressDialog dialog = new ProgressDialog(context, style);
            dialog.SetTitle(titleString);
            dialog.SetMessage(text);
            dialog.Show();

            return dialog;
        }



        internal static ProgressDialog ShowCancellableProgressDialog(Context context, string messageString, string titleString, Action cancelAction, ProgressDialog.ProgressStyle style = ProgressDialog.ProgressStyle.Spinner)
        {
            ProgressDialog ret = new ProgressDialog(context, style);



            ret.SetMessage(messageString);
            ret.SetProgress(0);

            if (!string.IsNullOrEmpty(titleString))
            {
                ret.SetTitle(titleString);
            }

            ret.SetButton(WelmeBex.Resources.General.Strings.CancelText, HandleIt);


            ret.Show();


            return ret;

            void HandleIt(object sender, DialogClickEventArgs e)
            {
                try
                {
                    if (cancelAction != null)
                    {
                        cancelAction();
                    }
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }


        }

        internal static void DismissDialog(Android.App.AlertDialog dialog)
        {
            if (dialog != null)
            {


                dialog.Dismiss();
                dialog.Dispose();
            }
        }





        #endregion



        internal class CheckedClickEventArgs : DialogClickEventArgs
        {
            internal CheckedClickEventArgs(int i, bool b) : base(i)
            {
                IsChecked = b;
            }

            internal bool IsChecked
            {
                get; private set;
            }
        }
    }
}
