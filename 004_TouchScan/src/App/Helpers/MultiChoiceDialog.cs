using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Resources.General;
// ReSharper disable InconsistentNaming

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Helper class for multi selection dialogs
    /// </summary>
    /// <typeparam name="T">Type of possible list items</typeparam>
    class MultiChoiceDialog<T>
    {
        /// <summary> Already selected items </summary>
        HashSet<T> _itemsSelected;

        /// <summary> Items to be selected </summary>
        List<T> _itemsToSelectFrom;

        /// <summary> Dialog header text </summary>
        string _header;

        /// <summary> Delegate for receiving selected items </summary>
        Action<List<T>> _onItemsSelected;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemsToSelectFrom">Items to be selected</param>
        /// <param name="onItemsSelected">Delegate for receiving selected items</param>
        /// <param name="header">Dialog header text</param>
        /// <param name="itemsSelected">Already selected items</param>
        internal MultiChoiceDialog(List<T> itemsToSelectFrom, Action<List<T>> onItemsSelected, string header = null, List<T> itemsSelected = null)
        {
            _itemsSelected = new HashSet<T>();
            _itemsToSelectFrom = itemsToSelectFrom;
            _onItemsSelected = onItemsSelected;
            _header = header;
            if (itemsSelected != null)
            {
                foreach (var item in itemsSelected)
                {
                    _itemsSelected.Add(item);
                }
            }
        }

        /// <summary>
        /// Show selection dialog
        /// </summary>
        /// <param name="activity">Current activity</param>
        internal void Show5(Android.App.Activity activity)
        {
            var alertDialog = new Android.App.AlertDialog.Builder(activity)
                .SetTitle(_header);

            string[] itemArray = _itemsToSelectFrom.Select(v => v.ToString()).ToArray();

            bool[] itemsStatuses = new bool[itemArray.Length];
            // Mark selected items as checked
            foreach (T item in _itemsSelected)
            {
                itemsStatuses[_itemsToSelectFrom.IndexOf(item)] = true;
            }

            alertDialog
                .SetMultiChoiceItems(itemArray, itemsStatuses, DialogItemStatusChanged)
                .SetNegativeButton(Strings.CancelText, (Android.Content.IDialogInterfaceOnClickListener)null)
                .SetPositiveButton(Strings.OKText, DialogPositiveButtonClicked)
                .Show()
                .SetCanceledOnTouchOutside(false);
        }
        
        /// <summary>
        /// Called after dialog item status changes
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog click event args</param>
        private void DialogItemStatusChanged(object sender, Android.Content.DialogMultiChoiceClickEventArgs args)
        {
            try
            {
                if (args.Which >= 0 && args.Which < _itemsToSelectFrom.Count)
                {
                    T item = _itemsToSelectFrom[args.Which];
                    if (args.IsChecked)
                    {
                        _itemsSelected.Add(item);
                    }
                    else
                    {
                        _itemsSelected.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        
        /// <summary>
        /// Called after user has clicked positive button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog click event args</param>
        void DialogPositiveButtonClicked(object sender, Android.Content.DialogClickEventArgs args)
        {
            try
            {
                _onItemsSelected(_itemsSelected.ToList());
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
