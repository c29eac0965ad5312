/*
 * Shows CheckableItem entries as rows with a name label and a checkbox, and writes each checkbox
 * click back into the item's IsChecked. GetRowView reuses a recycled row only when its Tag already
 * holds this adapter's row holder; otherwise it inflates a fresh row, builds the holder and
 * registers the adapter as the checkbox's click listener. On every bind the checkbox's own Tag is
 * set to a wrapper around the current item, so OnClick updates whichever item that recycled
 * checkbox shows now.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using WelmeBex.Mobile.Applications.Components;

namespace Adapters;

[Android.Runtime.Register("nca")]
internal class CheckboxAdapter : SectionedListAdapter, View.IOnClickListener
{
	public CheckboxAdapter(Context context, IList<object> items)
		: base(context, 2131427483, items)
	{
	}

	protected override View GetRowView(View convertView, object item)
	{
		var view = convertView;
		// Items of any other type skip binding, and convertView is returned as given, which may be
		// null.
		if (item is CheckableItem)
		{
			NameCheckboxRowViewHolder nameCheckboxRowViewHolder;
			// A recycled view whose Tag holds some other holder type cannot be bound here, so a
			// new row is inflated.
			if (view == null || ((object)view.Tag is not NameCheckboxRowViewHolder))
			{
				view = ((LayoutInflater)(object)this.Context.GetSystemService(StringTable.DecodeText013()))
					.Inflate(2131427483, (ViewGroup)null);
				nameCheckboxRowViewHolder = new NameCheckboxRowViewHolder()
				{
					NameTextView = view.FindViewById<TextView>(2131230955),
					CheckboxView = view.FindViewById<CheckBox>(2131230954)
				};
				view.Tag = (Java.Lang.Object)nameCheckboxRowViewHolder;
				((View)nameCheckboxRowViewHolder.CheckboxView).SetOnClickListener(this);
			}
			else
			{
				nameCheckboxRowViewHolder =
					(object)view.Tag as NameCheckboxRowViewHolder;
			}
			var checkableItem = (CheckableItem)item;
			nameCheckboxRowViewHolder.NameTextView.Text = checkableItem.Name;
			var checkboxView = nameCheckboxRowViewHolder.CheckboxView;
			((CompoundButton)checkboxView).Checked = checkableItem.IsChecked;
			((View)checkboxView).Tag =
				(Java.Lang.Object)new JavaObjectWrapper<CheckableItem>(checkableItem);
		}
		return view;
	}

	public void OnClick(View view)
	{
		try
		{
			// OnClick reads the checkbox's Checked state, which has already been toggled by the
			// time the listener runs, and copies it into the wrapped item.
			if ((object)view is CheckBox { Tag: JavaObjectWrapper<CheckableItem> javaObjectWrapper })
			{
				javaObjectWrapper.Value.IsChecked = ((CompoundButton)view).Checked;
			}
		}
		catch (System.Exception ex)
		{
			// Failures are logged and not rethrown, so a bad click cannot crash the list.
			AppCore.ErrorReporter.LogException(ex);
		}
	}

	private class NameCheckboxRowViewHolder : Java.Lang.Object
	{
		private TextView nameTextView;

		private CheckBox checkboxView;

		public TextView NameTextView
		{
			get { return this.nameTextView; }
			set { this.nameTextView = value; }
		}

		public CheckBox CheckboxView
		{
			get { return checkboxView; }
			set { checkboxView = value; }
		}
	}
}
