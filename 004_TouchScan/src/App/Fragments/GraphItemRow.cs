/*
 * Provides a single configurable row of the graph dashboard setup screen: it inflates its layout
 * and shows a position title, a visibility checkbox, a second checkbox, a colour picker and the
 * name of the chosen loggable item. BindItem loads a graph item into these controls, and the
 * caller reads the user's choices back through IsPrimaryChecked, IsSecondaryChecked and ItemColor.
 * Tapping the item selector opens LoggableItemSelectionActivity with this row stored in the
 * activity's static GraphConfigurationObject. The activity then reports the user's pick through
 * the SelectionContext methods, chiefly SetSelected and IsSelected. Every constructor calls
 * Initialize, so the view fields exist before any binding or callback uses them.
 */
using System;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Gauges.Designer;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using WelmeBex.Resources.General;
using AndroidX.Core.Content;
using Android.App;
using Android.OS;
using App.Helpers;
using Dashboards;
using ItemModels;

namespace App.Fragments
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// View for item in graph dashboard.
    /// </summary>
    [Android.Runtime.Register("giv")]
    class GraphItemRow : LinearLayout, ConfigurationModel.SelectionContext
    {
        /// <summary>
        /// Used to launch the selection activity and to resolve colour resources; the handle-based
        /// constructor does not set it.
        /// </summary>
        private Activity _activity;
        private LoggableItem _data;
        private CheckBox _checkBox;
        private CheckBox _logPIDCheckBox;
        private ColorPickerRow _colorRow;
        private LinearLayout _selectableRow;
        private TextView _pidName;
        private ImageView _pidIcon;

        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="handle">Peer object.</param>
        /// <param name="ownership">Transfer ownership flag.</param>
        protected GraphItemRow(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
            // Field lookups must happen here too, because this constructor is used when the
            // managed peer is created from an existing Java object.
            Initialize();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="attrs"></param>
        public GraphItemRow(Activity activity, IAttributeSet attrs) : base(activity, attrs)
        {
            _activity = activity;
            Initialize();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="attrs"></param>
        /// <param name="defStyle"></param>
        public GraphItemRow(Activity activity, IAttributeSet attrs, int defStyle) : base(activity, attrs, defStyle)
        {
            _activity = activity;
            Initialize();
        }

        internal LoggableItem SelectedItem
        {
            get { return _data; }
            private set
            {
                // A null value clears the stored item but leaves the shown name, icon and text
                // colour as they were.
                _data = value;
                if(_data != null)
                {
                    _pidName.Text = _data.GetName();
                    // The icon and text colour show whether the item currently has data, as
                    // reported by LoggableItemHelper.HasData.
                    SetTextColor(LoggableItemHelper.HasData(_data));
                }
            }
        }

        internal bool IsPrimaryChecked { get { return _checkBox.Checked; } }

        internal bool IsSecondaryChecked { get { return _logPIDCheckBox.Checked; } }

        internal System.Drawing.Color ItemColor { get { return _colorRow.Color; } }


        /// <summary>
        /// Inflates GraphItemView into this LinearLayout and caches its child views; it must run
        /// before BindItem or SelectedItem is used, since both touch these fields.
        /// </summary>
        private void Initialize()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.GraphItemView, this);
            
            _checkBox = FindViewById<CheckBox>(Resource.Id.GraphItemView_EnabledCheckbox);
            _logPIDCheckBox = FindViewById<CheckBox>(Resource.Id.checkBoxLogPID);
            _colorRow = FindViewById<ColorPickerRow>(Resource.Id.GraphItemView_ColorSelector);
            _selectableRow = FindViewById<LinearLayout>(Resource.Id.GraphItemView_ItemSelectorLayout);
            _selectableRow.Click += SelectableRowClickHandler;
            _pidName = FindViewById<TextView>(Resource.Id.GraphItemView_ItemSelectorTextView);
            _pidIcon = FindViewById<ImageView>(Resource.Id.GraphItemView_ItemSelectorImageView);
        }

        /// <summary>
        /// Fills the row from a graph item; a null item leaves both checkboxes unchecked, keeps the
        /// current colour and clears the selected item.
        /// </summary>
        internal void BindItem(ColorConverters.GraphItem data, bool showCheckBox, int position)
        {
            // The title is 1-based, so position 0 is formatted into GraphItemFormatString as 1.
            FindViewById<TextView>(Resource.Id.GraphItemView_Name).Text = string.Format(Strings.GraphItemFormatString, position + 1);

            if (showCheckBox)
            {
                _checkBox.Visibility = ViewStates.Visible;
                _checkBox.Checked = data != null && data.IsVisible;                
            }
            else
            {
                _checkBox.Visibility = ViewStates.Gone;
                // When the checkbox is hidden it is forced on, so IsPrimaryChecked still reads
                // true for callers that ignore visibility.
                _checkBox.Checked = true;                
            }

            _logPIDCheckBox.Checked = data != null && data.IsSmoothingEnabled;

            _colorRow.SetCaption(Strings.ColorText);
            if (data != null) { _colorRow.Color = data.LineColor; }

            SelectedItem = data != null ? data.Item : null;
        }

        private void SetTextColor(bool hasData)
        {
            if(hasData)
            {
                _pidIcon.SetImageResource(Resource.Drawable.ic_has_data);
                _pidName.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_activity, Resource.Color.LoggableItemTextColorSelected)));                
            }
            else
            {
                _pidIcon.SetImageResource(Resource.Drawable.ic_no_data);
                _pidName.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_activity, Resource.Color.LoggableItemTextColor)));
            }
        }

        /// <summary>
        /// Exceptions while building or starting the intent are logged rather than thrown out of
        /// the click event.
        /// </summary>
        private void SelectableRowClickHandler(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(_activity, typeof(LoggableItemSelectionActivity));
                Bundle extras = new Bundle();
                extras.PutInt(LoggableItemSelectionActivity.PARAM_REQUEST_TYPE, 2);
                extras.PutBoolean(LoggableItemSelectionActivity.PARAM_DASHBOARD_IS_BEING_CONFIGURED, true);
                intent.PutExtra(LoggableItemSelectionActivity.INTENT_PARAM, extras);
                // The activity reaches this row through this static field rather than through the
                // intent, so it must be set before StartActivity.
                LoggableItemSelectionActivity.GraphConfigurationObject = this;
                _activity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        #region SelectionContext Implementation

        /// <summary>
        /// Replaces the item only when it differs from the current one, judged by IsSameItem; a new
        /// pick also ticks the primary checkbox, while picking the same item again changes nothing.
        /// </summary>
        public void SetSelected(LoggableItem data)
        {
            if (SelectedItem == null || !SelectedItem.IsSameItem(data))
            {
                SelectedItem = data;
                _checkBox.Checked = true;
            }
        }

        public bool IsSelected(LoggableItem data)
        {
            // With no item chosen yet, nothing counts as selected.
            return SelectedItem != null && SelectedItem.IsSameItem(data);
        }

        public void OnItemRemoved(LoggableItem data)
        {
            //do nothing here.
        }

        public void OnReset()
        {
            //do nothing  here.
        }

        #endregion
    }
}
