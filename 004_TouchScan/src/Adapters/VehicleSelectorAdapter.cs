/*
 * Shows vehicle options as rows with a label and a check icon, marking the one option held in
 * SelectedOption. Tapping a row's click area stores that row's option as the selection and calls
 * NotifyDataSetChanged, which rebinds every row so the check moves to the new choice. The row view
 * and its click area share one view holder, so the click handler, attached once per inflated row,
 * always reads the option the row is currently bound to.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;

using App.Helpers;
using App.Localization;

namespace Adapters
{
    /// <summary>
    ///     Adapter that lets the user pick one vehicle option from a list.
    /// </summary>
    [Android.Runtime.Register("pvsa")]
    class VehicleSelectorAdapter : SectionedListAdapter
    {
        #region Private define
        private const int BaseLayoutId = 2131427484;
        private const int RowLayoutId = 2131427513;
        private const int LabelId = 2131230992;
        private const int CheckIconId = 2131230990;
        private const int ClickAreaId = 2131230991;

        private class PossibleVehicleSelectorRowViewHolder : Java.Lang.Object
        {
            TextView _label;
            internal TextView Label
            {
                get
                {
                    return _label;
                }
                set
                {
                    _label = value;
                }
            }

            ImageView _checkIcon;
            internal ImageView CheckIcon
            {
                get
                {
                    return _checkIcon;
                }
                set
                {
                    _checkIcon = value;
                }
            }

            VehicleOption _option;
            internal VehicleOption Option
            {
                get
                {
                    return _option;
                }
                set
                {
                    _option = value;
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The first entry becomes the initial selection only if it is a VehicleOption; an empty
        /// list or a header first gives null, and no row shows a check until one is tapped.
        /// </summary>
        public VehicleSelectorAdapter(Context context, IList<object> items) : base(context, BaseLayoutId, items)
        {
            SelectedOption = items.FirstOrDefault() as VehicleOption;
        }
        #endregion

        #region Protected functions
        protected override View GetRowView(View view, object item)
        {
            return GetPossibleVehicleSelectorView(view, item);
        }
        #endregion

        #region Private functions
        private View GetPossibleVehicleSelectorView(View view, object item)
        {
            var v = view;
            var pvrItem = item as VehicleOption;
            if (pvrItem != null)
            {
                PossibleVehicleSelectorRowViewHolder vehicleViewHolder;
                // Rows whose Tag is not this holder, such as header views, are replaced by a newly
                // inflated row.
                if (v == null || !(v.Tag is PossibleVehicleSelectorRowViewHolder))
                {
                    //Use a layout inflater to initialize the row view from the resource
                    var vi = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
                    v = vi.Inflate(RowLayoutId, null);

                    //Create a view holder for the new list item
                    vehicleViewHolder = new PossibleVehicleSelectorRowViewHolder
                    {
                        Label = v.FindViewById<TextView>(LabelId),
                        CheckIcon = v.FindViewById<ImageView>(CheckIconId)
                    };
                    v.Tag = vehicleViewHolder;

                    // The click area gets the same holder on its Tag, which ApplySelection reads
                    // to find the tapped option.
                    var clicker = v.FindViewById<LinearLayout>(ClickAreaId);

                    clicker.Tag = vehicleViewHolder;
                    // The handler is attached only when a row is inflated, so a recycled row never
                    // gains a second subscription.
                    clicker.Click += ApplySelection;
                }
                else
                {
                    //Reuse the already defined view holder
                    vehicleViewHolder = v.Tag as PossibleVehicleSelectorRowViewHolder;
                }

                //Store the data for the clicker.
                vehicleViewHolder.Option = pvrItem;

                //Update text display.
                vehicleViewHolder.Label.Text = pvrItem.Vehicle.GetVehicle().GetDisplayName();

                //Update the check icon.
                vehicleViewHolder.CheckIcon.Visibility = (SelectedOption == pvrItem) ? ViewStates.Visible : ViewStates.Invisible;
                
            }
            // Entries that are not VehicleOption return the recycled view unchanged.
            return v;
        }
        /// <summary>
        /// Runs on a click-area tap; any exception is logged through AppCore.ErrorReporter instead
        /// of propagating into the click dispatch.
        /// </summary>
        private void ApplySelection(object sender, System.EventArgs e)
        {
            try
            {
                var ll = sender as LinearLayout;
                if (ll != null)
                {
                    var vh = ll.Tag as PossibleVehicleSelectorRowViewHolder;
                    if (vh != null)
                    {
                        SelectedOption = vh.Option;
                        // Rebinds all rows so the previous check is hidden and the new one shown.
                        NotifyDataSetChanged();
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        #endregion

        #region Internal variables
        /// <summary>
        /// Null when no option is selected.
        /// </summary>
        internal Sensors.Vehicle2 SelectedVehicle
        {
            get
            {
                return SelectedOption?.Vehicle;
            }
        }
        /// <summary>
        /// Set only by the constructor and by taps; each row compares it by reference with its own
        /// option to decide the check icon's visibility.
        /// </summary>
        internal VehicleOption SelectedOption { get; private set; }
        #endregion
    }
}
