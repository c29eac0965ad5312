using System;
using System.Linq;
using App.Localization;
using WelmeBex.Resources.General;
// ReSharper disable InconsistentNaming

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Helper class for showing enumeration selection dialogs
    /// </summary>
    /// <typeparam name="T">Type of enumeration</typeparam>
    class SingleChoiceDialog2<T> where T : Enum
    {
        /// <summary> Allowed enumeration values  </summary>
        T[] _values;

        /// <summary> Selected enumeration value </summary>
        T _selectedValue;

        /// <summary> Dialog header text </summary>
        string _dialogSubject;

        /// <summary> Delegate for receiving selected enumeration value </summary>
        Action<T> _onValueSelected;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selectedValue">Selected enumeration value</param>
        /// <param name="dialogSubject">Dialog header text</param>
        /// <param name="onValueSelected">Delegate for receiving selected enumeration value</param>
        internal SingleChoiceDialog2(T selectedValue, string dialogSubject, Action<T> onValueSelected)
        {
            if (onValueSelected == null)
            {
                throw new ArgumentNullException(StringTable.DecodeText152());
            }

            _values = ItemModels.EnumValues.GetValues<T>();
            _onValueSelected = onValueSelected;
            _dialogSubject = dialogSubject ?? Strings.SelectAnOptionText;
            _selectedValue = selectedValue;
        }

        /// <summary>
        /// Show selection dialog
        /// </summary>
        /// <param name="context">Android context</param>
        internal void Show6(Android.Content.Context context)
        {
            // Set selected item to the one given
            int selectedIndex = -1;
            for (int i = 0; i < _values.Length; i++)
            {
                if (_values[i].Equals(_selectedValue))
                {
                    selectedIndex = i;
                    break;
                }
            }

            new Android.App.AlertDialog.Builder(context)
                .SetTitle(_dialogSubject)
                .SetSingleChoiceItems(_values.Select(v => WelmeBex.Resources.ResourceUtilities.GetDescription(v)).ToArray(), selectedIndex, DialogItemSelected)
                .Show();
        }

        /// <summary>
        /// If user clicks on enumeration dialog item this function is called
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void DialogItemSelected(object sender, Android.Content.DialogClickEventArgs args)
        {
            try
            {
                var alertDialog = (Android.App.AlertDialog)sender;
                try
                {
                    var selectedItemIndex = args.Which;
                    if (selectedItemIndex >= 0 && selectedItemIndex < _values.Length)
                    {
                        _onValueSelected(_values[selectedItemIndex]);
                    }
                }
                finally
                {
                    alertDialog.Dismiss();
                    alertDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
