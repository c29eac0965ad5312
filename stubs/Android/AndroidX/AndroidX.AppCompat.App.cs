// Stand-in for Xamarin.AndroidX.AppCompat (AndroidX.AppCompat.App): AppCompatActivity (a
// FragmentActivity) and AndroidX's AlertDialog with its Builder. The dialog is built like the
// framework's (Android.App.AlertController: title, message, item list, custom view, buttons
// android:id/button1..3); choosing a button runs its handler and closes the dialog, choosing an
// item of a plain list runs the item handler and closes it.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) => Alert = new AlertController(this, context);

        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) => Alert = new AlertController(this, Context);

        internal AlertController Alert { get; }

        internal override string ShownTitle => Alert.Title;

        protected override void OnCreate(Bundle savedInstanceState) => Alert.Install();

        public ListView ListView => Alert.List;

        public class Builder : Java.Lang.Object
        {
            private readonly AlertParams p;

            public Builder(Context context) => p = new AlertParams(context);

            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context => p.Context;

            private Builder Set(Action change)
            {
                change();
                return this;
            }

            private string Text(int resId) => p.Context.Resources.GetString(resId);

            public Builder SetTitle(string title) => Set(() => p.Title = title);
            public Builder SetMessage(string message) => Set(() => p.Message = message);
            public Builder SetView(View view) => Set(() => p.View = view);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, handler);
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, Text(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Neutral, text, handler);
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Plain, items, null, -1, handler);
            public Builder SetAdapter(IListAdapter adapter, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Plain, null, adapter, -1, handler);
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Single, items, null, checkedItem, handler);

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler) =>
                Items(AlertChoice.Multiple, items, null, -1, null).Set(() => (p.CheckedItems, p.MultiHandler) = (checkedItems ?? new bool[items.Length], handler));

            /// <summary>A null text takes the button away (as Android shows no button without text).</summary>
            private Builder Button(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler) => Set(() =>
            {
                if (text == null)
                    p.Buttons.Remove((int)which);
                else
                    p.Buttons[(int)which] = new AlertButton(text, handler, null);
            });

            private Builder Items(AlertChoice choice, string[] items, IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> handler) =>
                Set(() => (p.Choice, p.Items, p.Adapter, p.CheckedItem, p.ItemHandler) = (choice, items, adapter, checkedItem, handler));

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(p.Context);
                p.Apply(dialog, dialog.Alert);
                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
