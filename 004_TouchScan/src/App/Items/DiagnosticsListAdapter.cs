/*
 * Fills rows of a sectioned Android list for three kinds of item: trouble codes, PID values and
 * plain name/value rows. For each row, GetRowView picks a layout by the item's type and reuses the
 * recycled view when its Tag already holds the matching holder. Otherwise it inflates the layout
 * and caches its child views in a new holder stored in the Tag. The holder's views are then filled
 * from the item. Any exception while binding is logged and the view reached so far is still
 * returned, so one bad item does not stop the list.
 */
using Adapters;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Devices;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using System;
using System.Collections.Generic;
using Object = Java.Lang.Object;

namespace App.Items
{
    class DiagnosticsListAdapter : SectionedListAdapter
    {
        public DiagnosticsListAdapter(Context context, int textViewResourceId, IList<object> items)
            : base(context, textViewResourceId, items)
        {
        }

        /// <summary>
        /// Items of any other type fall through every branch, and convertView is returned
        /// untouched, which may be null.
        /// </summary>
        protected override View GetRowView(View convertView, object item)
        {
            View view = convertView;

            try
            {
                if (item is TroubleCode troubleCode)
                {
                    TroubleCodeViewHolder holder;

                    // A recycled view built for another item type has a different holder in its
                    // Tag, so it is not reused and a new layout is inflated instead.
                    if (view == null || !(view.Tag is TroubleCodeViewHolder))
                    {
                        view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013()))
                            .Inflate(2131427391, null);

                        holder = new TroubleCodeViewHolder
                        {
                            CodeTextView = view.FindViewById<TextView>(2131230736),
                            DescriptionTextView = view.FindViewById<TextView>(2131230737),
                            StatusImageView = view.FindViewById<ImageView>(2131230738)
                        };

                        view.Tag = holder;
                    }
                    else
                    {
                        holder = view.Tag as TroubleCodeViewHolder;
                    }

                    if (troubleCode != null)
                    {
                        // Each text view is checked because FindViewById returns null when the
                        // layout lacks that id.
                        if (holder.CodeTextView != null)
                        {
                            holder.CodeTextView.Text = WindowHelper.AddDirectionMark(troubleCode.Code);
                        }

                        if (holder.DescriptionTextView != null)
                        {
                            holder.DescriptionTextView.Text = troubleCode.Description;
                        }

                        int resource;

                        // Current, Pending and Permanent each get their own image, and any other
                        // status falls to the default image.
                        switch (troubleCode.Status)
                        {
                            case TroubleCodeStatus.Current:
                                resource = 2131165405;
                                break;
                            case TroubleCodeStatus.Pending:
                                resource = 2131165409;
                                break;
                            case TroubleCodeStatus.Permanent:
                                resource = 2131165338;
                                break;
                            default:
                                resource = 2131165421;
                                break;
                        }

                        // Unlike the text views, the image view is not null-checked, so a layout
                        // missing it throws here and the exception is logged by the catch below.
                        holder.StatusImageView.SetImageResource(resource);
                    }
                }
                else if (item is PidValue result)
                {
                    GenericPIDResponseViewHolder holder;

                    if (view == null || !(view.Tag is GenericPIDResponseViewHolder))
                    {
                        view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013()))
                            .Inflate(2131427510, null);

                        holder = new GenericPIDResponseViewHolder
                        {
                            NameTextView = view.FindViewById<TextView>(2131230977),
                            ValueTextView = view.FindViewById<TextView>(2131230978)
                        };

                        view.Tag = holder;
                    }
                    else
                    {
                        holder = view.Tag as GenericPIDResponseViewHolder;
                    }

                    if (result != null)
                    {
                        if (holder.NameTextView != null)
                        {
                            // The name shown comes from the description of the value's key, not
                            // from the value itself.
                            ItemKey key = result.GetKey();
                            holder.NameTextView.Text = key.GetDescription();
                        }

                        if (holder.ValueTextView != null)
                        {
                            // The formatter is given the value and true, and its result is passed
                            // through AddDirectionMark like the trouble code text above.
                            holder.ValueTextView.Text = WindowHelper.AddDirectionMark(ValueFormatting.ValueFormatter.FormatValue(result, true));
                        }
                    }
                }
                else if (item is NameValueRow)
                {
                    NameValueRowViewHolder holder;

                    if (view == null || !(view.Tag is NameValueRowViewHolder))
                    {
                        view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013()))
                            .Inflate(2131427486, null);

                        holder = new NameValueRowViewHolder
                        {
                            NameTextView = view.FindViewById<TextView>(2131230963),
                            ValueTextView = view.FindViewById<TextView>(2131230964)
                        };

                        view.Tag = holder;
                    }
                    else
                    {
                        holder = view.Tag as NameValueRowViewHolder;
                    }

                    // The cast cannot fail, since this branch is reached only when item is a
                    // NameValueRow.
                    var nameValueRow = (NameValueRow)item;

                    if (holder.NameTextView != null)
                    {
                        holder.NameTextView.Text = nameValueRow.Name2;
                    }

                    if (holder.ValueTextView != null)
                    {
                        holder.ValueTextView.Text = WindowHelper.AddDirectionMark(nameValueRow.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the method still returns the view, which may be only partly
                // filled.
                AppCore.ErrorReporter.LogException(ex);
            }

            return view;
        }

        /// <summary>
        /// Holders derive from Java.Lang.Object because Android's View.Tag only stores Java
        /// objects. Each holder caches the children found once at inflate time, so reused rows skip
        /// FindViewById.
        /// </summary>
        private class TroubleCodeViewHolder : Object
        {
            public TextView CodeTextView { get; set; }

            public TextView DescriptionTextView { get; set; }

            public ImageView StatusImageView { get; set; }
        }

        private class GenericPIDResponseViewHolder : Object
        {
            public TextView NameTextView { get; set; }

            public TextView ValueTextView { get; set; }
        }

        private class NameValueRowViewHolder : Object
        {
            public TextView NameTextView { get; set; }

            public TextView ValueTextView { get; set; }
        }
    }
}
