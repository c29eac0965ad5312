/*
 * Binds a list of name/value rows to views that each carry a delete button, and asks for
 * confirmation before a row is removed. GetView fills a recycled or newly inflated row and stores
 * the row's position on its button, with the adapter itself as the click listener. OnClick turns
 * that position back into an item and opens a yes/no dialog. OnDeleteConfirmed then removes the
 * item, raises RowDeleted and refreshes the list. Errors in the click and delete paths are logged,
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using App.Helpers;
using WelmeBex.Mobile.Applications.Components;
using WelmeBex.Resources.General;
using WelmeBex.Mobile.Applications;

namespace Adapters
{
	internal class DeletableNameValueAdapter : ArrayAdapter<NameValueRow>, View.IOnClickListener
	{
		/// <summary>
		/// This is the same list passed to the base adapter, and GetView and OnClick index it
		/// directly.
		/// </summary>
		readonly IList<NameValueRow> _Items;
		readonly Context _Context;

		internal DeletableNameValueAdapter(Context context, int textViewResourceId, IList<NameValueRow> items)
			: base(context, textViewResourceId, items)
		{
			_Context = context;
			_Items = items;
		}

		internal event EventHandler<RowDeletedEventArgs> RowDeleted;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View rowView = convertView;

			if (position >= 0 && position < _Items.Count)
			{
				if (rowView == null)
				{
					// Any non-null convertView is reused without checking, so it must come from
					// this same layout.
					rowView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NameValueDeleteRow, null);
				}

				NameValueRow nameValue = _Items[position];

				var nameTextView = rowView.FindViewById<TextView>(Resource.Id.NameValueDeleteRow_NameText);
				if (nameTextView != null)
				{
					nameTextView.Text = nameValue.Name2;
				}

				var valueTextView = rowView.FindViewById<TextView>(Resource.Id.NameValueDeleteRow_ValueText);
				if (valueTextView != null)
				{
					valueTextView.Text = nameValue.Value;
				}

				var subtitleTextView = rowView.FindViewById<TextView>(Resource.Id.NameValueDeleteRow_Value2Text);
				if (subtitleTextView != null)
				{
					var subtitledRow = nameValue as SubtitledNameValueRow;
					// Only a SubtitledNameValueRow with a non-empty subtitle shows the third line;
					// otherwise the line is cleared and hidden so a recycled view does not keep an
					// earlier row's subtitle.
					if (subtitledRow != null && !string.IsNullOrEmpty(subtitledRow.Subtitle))
					{
						subtitleTextView.Text = subtitledRow.Subtitle;
						subtitleTextView.Visibility = ViewStates.Visible;
					}
					else
					{
						subtitleTextView.Text = string.Empty;
						subtitleTextView.Visibility = ViewStates.Gone;
					}
				}

				var deleteButton = rowView.FindViewById<Button>(Resource.Id.NameValueDeleteRow_DeleteButton);
				// View.Tag needs a Java object, so the position is wrapped; it is rewritten on
				// every bind because recycled buttons move between positions.
				deleteButton.Tag = new JavaObjectWrapper<int>(position);
				deleteButton.SetOnClickListener(this);
			}

			return rowView;
		}

		public void OnClick(View v)
		{
			try
			{
				int position = ((JavaObjectWrapper<int>)((Button)v).Tag).Value;
				NameValueRow nameValue = _Items[position];
				string message = string.Format(Strings.ConfirmDeleteItemFormatString, nameValue.Name2);
				// The callback captures the row object rather than the position, so the row
				// resolved at click time is the one deleted.
				DialogHelper.ShowYesNoDialog(_Context, message, Strings.DeleteText, (sender, args) => OnDeleteConfirmed(nameValue, args));
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		void OnDeleteConfirmed(NameValueRow nameValue, DialogClickEventArgs args)
		{
			try
			{
				// Only the positive button deletes; any other choice leaves the list untouched.
				if (args.Which == (int)DialogButtonType.Positive)
				{
					Remove(nameValue);
					_Items.Remove(nameValue);
					OnRowDeleted(new RowDeletedEventArgs(nameValue));
					NotifyDataSetChanged();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		void OnRowDeleted(RowDeletedEventArgs args)
		{
			RowDeleted?.Invoke(this, args);
		}
	}

	internal class RowDeletedEventArgs : EventArgs
	{
		public RowDeletedEventArgs(NameValueRow nameValueRow)
		{
			NameValueRow = nameValueRow;
		}

		public NameValueRow NameValueRow { get; private set; }
	}
}
