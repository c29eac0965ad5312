/*
 * Feeds a sectioned selection list. BuildItems flattens each ItemSection into its title followed
 * by its items. GetItemView inflates a row or reuses one, keeping the row's child views in a
 * ListItemHolder stored in the view's Tag. Depending on UseSingleSelector, each row shows either a
 * marker image or a checkbox, and its state comes from the SelectionContext. Clicks on the row
 * layout or on the checkbox both go through HandleCheckStatus. That method updates the
 * SelectionContext and asks the selection manager to save on close. In single-select mode it also
 * rebinds the visible rows.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Mobile.Applications.Adapters;
using WelmeBex.Mobile.Applications.Components;

namespace Adapters
{
	[Android.Runtime.Register("liisa")]
	internal class liisa : LoggableItemSectionAdapter<ItemSection>
	{
		private const int MainLayoutId = 2131230879;
		private const int DisplayNameTextViewId = 2131230880;
		private const int SingleSelectedImageViewId = 2131230878;
		private const int SelectedCheckBoxId = 2131230877;

		/// <summary>
		/// Selection state read when binding rows and written on clicks; it is cleared to null on
		/// Dispose, so rows must not be bound after disposal.
		/// </summary>
		private ConfigurationModel.SelectionContext _configurationManager;

		public liisa(Context context, int resourceId, IList<ItemSection> items, ConfigurationModel.SelectionContext configurationManager, IConfigurationPanel selectionManager, bool useSingleSelector)
			: base(context, resourceId, items, selectionManager, useSingleSelector)
		{
			_configurationManager = configurationManager;
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// The flag keeps repeated Dispose calls from clearing state twice, and finally
				// still passes each call on to the base.
				if (!isDisposed)
				{
					if (disposing)
					{
						_configurationManager = null;
					}

					isDisposed = true;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.Dispose(disposing);
			}

		}

		public void UpdateList(IList<ItemSection> updatedList)
		{
			Items = BuildItems(updatedList);
		}
		/// <summary>
		/// For sections A holding [x, y] and B holding [z], the result is ["A", x, y, "B", z], with
		/// the title strings mixed in among the items.
		/// </summary>
		protected override List<object> BuildItems(IList<ItemSection> items)
		{
			List<object> updateList = new List<object>();

			// This will create seperations between sections
			foreach (var item in items)
			{
				updateList.Add(item.Title); // Adding a section header (without other data)
				updateList.AddRange(item.Items); // adding all items following the section header
			}
			return updateList;
		}

		protected override View GetItemView(int position, ref View convertView)
		{
			// Items mixes title strings with LoggableItems, so the as cast gives null for anything
			// that is not an item.
			ItemModels.LoggableItem pid = Items[position] as ItemModels.LoggableItem;

			// Find or get the PID item view
			ListItemHolder holder = null;

			if (convertView == null)
			{
				setupHolder(ref convertView, ref holder);
			}
			else
			{
				// A recycled view whose Tag is not a ListItemHolder is inflated again instead of
				// being reused.
				holder = convertView.Tag as ListItemHolder;

				// Always make certain that the view tag is actually a holder...
				if (holder == null)
				{
					setupHolder(ref convertView, ref holder);
				}
			}

			UpdateHolder(holder, pid);

			return convertView;
		}

		private void setupHolder(ref View convertView, ref ListItemHolder holder)
		{
			LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
			convertView = inflater.Inflate(ResourceId, null);
			holder = SetupHolder(convertView);
			// The holder is stored on the view so that later recycling can skip the FindViewById
			// lookups.
			convertView.Tag = holder;
		}

		private void UpdateHolder(ListItemHolder holder, 
			ItemModels.LoggableItem pid)
		{
			holder.DisplayNameTextView.Text = pid.GetDisplayName();
			holder.LoggableItem = pid;
			bool isSelected = _configurationManager.IsSelected(pid);

			if (UseSingleSelector)
			{
				holder.SingleSelectedImageView.Visibility = (isSelected) ? ViewStates.Visible : ViewStates.Invisible;
			}
			else
			{
				// View.Tag needs a Java object, so the item is wrapped; SelectedCheckBox_Click
				// unwraps it to find which item was toggled.
				JavaObjectWrapper<ItemModels.LoggableItem> wrapper = new JavaObjectWrapper<ItemModels.LoggableItem>(pid);
				holder.SelectedCheckBox.Tag = wrapper;
				holder.SelectedCheckBox.Checked = isSelected;
			}
		}

		private ListItemHolder SetupHolder(View view)
		{
			ListItemHolder holder = new ListItemHolder();

			holder.MainLayout = view.FindViewById<LinearLayout>(MainLayoutId);
			// Handlers are attached only when a holder is first built, so reusing a view does not
			// add extra subscriptions.
			holder.MainLayout.Click += MainLayout_Click;
			holder.DisplayNameTextView = view.FindViewById<TextView>(DisplayNameTextViewId);

			if (UseSingleSelector)
			{
				holder.SingleSelectedImageView = view.FindViewById<ImageView>(SingleSelectedImageViewId);
			}
			else
			{
				holder.SelectedCheckBox = view.FindViewById<CheckBox>(SelectedCheckBoxId);
				holder.SelectedCheckBox.Click += SelectedCheckBox_Click;
			}

			return holder;
		}

		private void MainLayout_Click(object sender, EventArgs e)
		{
			try
			{
				LinearLayout mainLayout = sender as LinearLayout;
				ItemModels.LoggableItem selectedPid = null;

				if (mainLayout != null)
				{
					ListItemHolder holder = mainLayout.Tag as ListItemHolder;

					if (holder != null)
					{
						selectedPid = holder.LoggableItem;

						if (UseSingleSelector)
						{
							ImageView singleSelectedImageView = mainLayout.FindViewById<ImageView>(SingleSelectedImageViewId);
							singleSelectedImageView.Visibility = ViewStates.Visible;
							// Passing true every time means tapping the current row again never
							// clears its selection.
							HandleCheckStatus(true, selectedPid); // if selected just always select it!
						}
						else
						{
							CheckBox selectedCheckBox = mainLayout.FindViewById<CheckBox>(SelectedCheckBoxId);

							if (selectedCheckBox != null)
							{
								// A tap on the layout does not reach the checkbox, so it is
								// toggled here and its new value is passed on.
								selectedCheckBox.Checked = !selectedCheckBox.Checked;
								HandleCheckStatus(selectedCheckBox.Checked, selectedPid);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void SelectedCheckBox_Click(object sender, EventArgs e)
		{
			try
			{
				CheckBox checkOk = sender as CheckBox;

				if (checkOk != null)
				{
					JavaObjectWrapper<ItemModels.LoggableItem> wrapper = checkOk.Tag as JavaObjectWrapper<ItemModels.LoggableItem>;
					ItemModels.LoggableItem selectedPid = null;

					if (wrapper != null)
					{
						selectedPid = wrapper.Value;
					}

					if (selectedPid != null)
					{
						// By the time Click fires, Android has already toggled Checked, so the
						// value here is the new state.
						HandleCheckStatus(checkOk.Checked, selectedPid);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void HandleCheckStatus(bool isChecked,
			ItemModels.LoggableItem pid)
		{
			if (isChecked)
			{
				_configurationManager.SetSelected(pid);
			}
			else
			{
				_configurationManager.OnItemRemoved(pid);
			}
			// Saving is requested after every single change rather than in a batch.
			SelectionManager.SaveConfigurationOnClose();

			if (UseSingleSelector)
			{
				// In multi-select mode the clicked checkbox already shows its state, so only
				// single-select mode rebinds rows here, letting each row's marker follow the
				// current selection.
				NotifyDataSetChanged();
			}
		}

		/// <summary>
		/// It derives from Java.Lang.Object so that it can be assigned to View.Tag.
		/// </summary>
		protected class ListItemHolder : Java.Lang.Object
		{
			public LinearLayout MainLayout { get; set; }
			public TextView DisplayNameTextView { get; set; }
			public CheckBox SelectedCheckBox { get; set; }
			public ImageView SingleSelectedImageView { get; set; }
			public ItemModels.LoggableItem LoggableItem { get; set; }
		}
	}
}
