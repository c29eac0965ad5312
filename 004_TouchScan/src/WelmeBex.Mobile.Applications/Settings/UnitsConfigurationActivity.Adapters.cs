/*
 * Backs the unit settings list, where each row shows one unit group's name and a spinner of its
 * conversions. UnitGroupAdapter builds the rows and keeps one UnitsAdapter per group, created when
 * the group is first displayed. That adapter's SelectedItemPosition holds the user's pending
 * choice, and the spinners report picks back through UnitGroupAdapter as their shared listener.
 * GetSelectedUnit reads those choices, falling back to the configuration document for groups never
 * shown, and UpdateUnitSystem resets them all from a new document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WelmeBex.Resources;
using ApplicationModel;
using Dashboards;
using App.Helpers;
using App.Devices;

namespace WelmeBex.Mobile.Applications.Settings
{
    public partial class UnitsConfigurationActivity : CommonListActivity
    {
        public class UnitGroupAdapter : ArrayAdapter<ItemIndex>, AdapterView.IOnItemSelectedListener
        {
            /// <summary>
            /// Cache of per-group spinner adapters; keeping them here lets a group's selection
            /// survive row recycling, since a reused row view gets that group's adapter reattached.
            /// </summary>
            private Dictionary<ItemIndex, UnitsAdapter> _unitAdapters;
            private IList<ItemIndex> _items;
            private ConfigDocument _UnitSystem;
            private bool _disableUnitSelection;

            public UnitGroupAdapter(Context context, int textViewResourceId, IList<ItemIndex> items, ConfigDocument unitSystem,
                bool disableUnitSelection) :
                base(context, textViewResourceId, items)
            {
                _unitAdapters = new Dictionary<ItemIndex, UnitsAdapter>();
                _items = items;
                _UnitSystem = unitSystem;
                _disableUnitSelection = disableUnitSelection;
            }

            /// <summary>
            /// Replaces the document and moves each cached group's selection to the unit the new
            /// document assigns, discarding unsaved picks; groups not yet displayed need nothing,
            /// as their adapters read the new document when created.
            /// </summary>
            internal void UpdateUnitSystem(ConfigDocument l)
            {
                _UnitSystem = l;
                foreach ( KeyValuePair<ItemIndex, UnitsAdapter> entry in _unitAdapters )
                {
                    ItemIndex ug = entry.Key;
                    entry.Value.SelectedItemPosition = ug.Conversions.ToList().IndexOf(_UnitSystem[ug]);
                }
                NotifyDataSetChanged();
            }
            /// <summary>
            /// Returns the unit to save for a group: the spinner's pending position if the group
            /// has been displayed, otherwise the unit from the current document.
            /// </summary>
            internal UnitConversion GetSelectedUnit(ItemIndex unitGroup)
            {
                UnitsAdapter ua = null;
                if(_unitAdapters.TryGetValue(unitGroup, out ua) )
                {
                    return unitGroup.Conversions.ElementAt(ua.SelectedItemPosition);
                }
                return _UnitSystem[unitGroup];
            }
            /// <summary>
            /// For a position outside the list it returns convertView untouched; any exception is
            /// logged and the possibly unfilled view is returned rather than thrown.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View retval = convertView;
                try
                {
                    if(position >= 0 && position < _items.Count)
                    {
                        if(retval == null)
                        {
                            retval = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.UnitConfigurationRow, null);
                        }
                        ItemIndex ug = GetItem(position);

                        TextView textView = retval.FindViewById<TextView>(Resource.Id.UnitConfigurationRow_UnitName);
                        textView.Text = ResourceUtilities.GetDescription(ug.Kind);
                        Spinner spinner = retval.FindViewById<Spinner>(Resource.Id.UnitConfigurationRow_UnitSelector);
                        spinner.Prompt = textView.Text;
                        spinner.Enabled = !_disableUnitSelection;
                        // One listener serves every spinner; OnItemSelected tells them apart
                        // through each spinner's adapter.
                        spinner.OnItemSelectedListener = this;
                        UnitsAdapter unitsAdapter = null;
                        if (!_unitAdapters.TryGetValue(ug, out unitsAdapter))
                        {
                            unitsAdapter = new UnitsAdapter(Context, Android.Resource.Layout.SimpleSpinnerItem, ug);
                            unitsAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                            // Starts at the document's unit, found by its index in the group's
                            // conversion order; e.g. if Conversions are [A, B, C] and the document
                            // holds B, the position is 1.
                            unitsAdapter.SelectedItemPosition = ug.Conversions.ToList().IndexOf(_UnitSystem[ug]);
                            _unitAdapters.Add(ug, unitsAdapter);
                        }
                        spinner.Adapter = unitsAdapter;
                        // Needed on every call because a recycled row's spinner may still show
                        // another group's selection.
                        spinner.SetSelection(unitsAdapter.SelectedItemPosition);
                    }
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
                return retval;
            }

            /// <summary>
            /// Stores the new position on the spinner's own UnitsAdapter, which is how a pick
            /// reaches GetSelectedUnit; spinners with another adapter type are ignored.
            /// </summary>
            public void OnItemSelected(AdapterView parent, View view, int position, long id)
            {
                if(parent is Spinner spinner)
                {
                    UnitsAdapter unitsAdapter = spinner.Adapter as UnitsAdapter;
                    if(unitsAdapter != null)
                    {
                        unitsAdapter.SelectedItemPosition = position;
                    }
                }
            }

            public void OnNothingSelected(AdapterView parent)
            {
            }
        }
        public class UnitsAdapter : ArrayAdapter<UnitConversion>
        {
            private IList<UnitConversion> _units;

            public UnitsAdapter(Context context, int textViewResourceId, ItemIndex unitGroup) :
                this(context, textViewResourceId, unitGroup.Conversions.ToList())
            {
            }

            /// <summary>
            /// The base adapter and _units hold the same list instance.
            /// </summary>
            private UnitsAdapter(Context context, int textViewResourceId, IList<UnitConversion> units) : base(context, textViewResourceId, units)
            {
                _units = units;
            }
            public int SelectedItemPosition { get; set; }

            /// <summary>
            /// Builds the closed-spinner view from the drop-down view, then restyles it with
            /// right-aligned text and tighter padding (6, 2) than the drop-down rows (8, 14).
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = GetDropDownView(position, convertView, parent);
                if(view is TextView label)
                {
                    label.TextSize = 18;
                    label.SetPadding(6, 2, 6, 2);
                    label.Gravity = GravityFlags.Right;
                }
                return view;
            }
            /// <summary>
            /// Shows each conversion by its Symbol; a new TextView is created only when no view is
            /// offered for reuse, and out-of-range positions return convertView unchanged.
            /// </summary>
            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                View retval = convertView;
                if (position >= 0 && position < Count)
                {
                    TextView textView = retval as TextView;
                    if (retval == null)
                    {
                        textView = new TextView(Context);
                        textView.TextSize = 18;
                        textView.SetPadding(8, 14, 8, 14);
                        retval = textView;
                    }
                    UnitConversion unit = GetItem(position);
                    textView.Text = unit.Symbol;
                }
                return retval;
            }
        }

    }
}
