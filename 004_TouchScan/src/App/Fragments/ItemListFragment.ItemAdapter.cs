/*
 * Fills each list row with the text of the report message at that position, and inflates a row
 * layout only when Android passes no recycled view. The adapter keeps its own reference to the
 * list it gave the ArrayAdapter base and indexes that list directly.
 */
using System.Collections.Generic;

using AndroidX.Fragment.App;

using Android.Content;
using Android.Views;
using Android.Widget;

using App.Localization;

namespace App.Fragments
{
    internal partial class ItemListFragment : ListFragment
    {
        private class ItemAdapter : ArrayAdapter<ConfigurationModel.ReportMessage>
        {
            private readonly IList<ConfigurationModel.ReportMessage> list;

            internal ItemAdapter(Context context, int resource, IList<ConfigurationModel.ReportMessage> items) : base(context, resource, items)
            {
                list = items;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View v = convertView;

                // Out-of-range positions skip inflating and filling, and return convertView
                // exactly as received, which can be null.
                if (position >= 0 && position < list.Count)
                {
                    // A recycled row is reused as it is, so only rows that have never been created
                    // pay for inflation.
                    if (v == null)
                    {
                        v = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013())).Inflate(2131427449, null);
                    }

                    ConfigurationModel.ReportMessage item = list[position];

                    // A null message leaves the row as inflated or recycled, so a recycled row
                    // keeps whatever text it showed before.
                    if (item != null)
                    {
                        TextView t = v.FindViewById<TextView>(2131230934);

                        if (t != null)
                        {
                            t.Text = item.GetText();
                        }
                    }
                }
                return v;
            }
        }
    }
}
