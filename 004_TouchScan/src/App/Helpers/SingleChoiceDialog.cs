using System;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using WelmeBex.Resources.General;
using App.Localization;


namespace App.Helpers
{

    internal class SingleChoiceDialog
    {
        private readonly string[] items;
        private readonly string selectedItem;
        private readonly string title;
        private readonly Action<string> selectedItemChangedHandler;


        internal SingleChoiceDialog(string[] items, string selectedItem, string title, Action<string> selectedItemChangedHandler)
        {
            if (items == null) throw new ArgumentNullException(StringTable.DecodeText153());
            if (selectedItemChangedHandler == null) throw new ArgumentNullException(StringTable.DecodeText152());

            this.items = items;
            this.selectedItemChangedHandler = selectedItemChangedHandler;
            this.title = WelmeBex.Resources.General.Strings.SelectAnOptionText;
            this.selectedItem = selectedItem;



        }

        internal void Show4(Context context)
        {

            int selectedItemIndex = -1;

            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == selectedItem)
                {
                    selectedItemIndex = i;
                    break;
                }
            }


            new Android.App.AlertDialog.Builder(context).SetTitle(title).SetSingleChoiceItems(items, selectedItemIndex, OnItemSelected).Show();


        }

        void OnItemSelected(object sender, DialogClickEventArgs e)
        {
            try
            {

                AlertDialog dialog = (AlertDialog)sender;
                try
                {

                    int which = e.Which;
                    if (which >= 0 && which < items.Length)
                    {
                        selectedItemChangedHandler(items[which]);
                    }
                }
                finally
                {
                    dialog.Dismiss();
                    dialog.Dispose();

                }


            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
