/*
 * Shows loggable item sections as a selectable list and lets the options menu check or uncheck
 * them all. Initialize must be called before OnCreate, because OnCreate picks the adapter from the
 * type of the first section: ItemSection entries go to liisa and ItemGroup entries to ligsa. With
 * no sections, no adapter is created. Each change made through the menu refreshes the adapter and
 * asks the configuration to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Adapters;
using App.Helpers;
using ConfigurationModel;
using Dashboards;

namespace WelmeBex.Mobile.Applications
{
	public class LoggableItemSelectionFragment : ListFragment
	{
		private ArrayAdapter _listAdapter;
		private SelectionContext _dbManager;
		private IConfigurationPanel _configuration;
		private bool _disposedValue;
		private bool _nodeLayout;
		private List<ItemGroup> _pidList;
		private List<LoggableItemSection> _loggableItems;
		private List<ItemSection> _nodeList;

		/// <summary>
		/// Shares the list passed to Initialize; UpdateSections rewrites its contents in place.
		/// </summary>
		internal List<LoggableItemSection> Sections { get => _loggableItems; private set => _loggableItems = value; }

		internal void Initialize(SelectionContext databaseManager, IConfigurationPanel configuration, List<LoggableItemSection> loggableItems, bool nodeLayout)
		{
			_dbManager = databaseManager;
			_configuration = configuration;
			Sections = loggableItems;
			_nodeLayout = nodeLayout;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			FragmentActivity activity = Activity;
			try
			{
				base.OnCreate(savedInstanceState);

				HasOptionsMenu = true;

				if (Sections != null && Sections.Count > 0)
				{
					if (Sections[0] is ItemSection)
					{
						// A separate copy of Sections cast to ItemSection; entries of any other
						// type become null.
						_nodeList = Sections?.Select(l => l as ItemSection).ToList();

						int listRowId;
						// Node layout uses the multi-select row; otherwise the single-selection
						// row is used.
						if (_nodeLayout)
						{
							listRowId = Resource.Layout.LoggableItemItemSelectionRow;
						}
						else
						{
							listRowId = Resource.Layout.LoggableItemItemSingleSelectionRow;
						}

						_listAdapter = new liisa(activity, listRowId, _nodeList, _dbManager, _configuration, _nodeLayout);
					}
					else if (Sections[0] is ItemGroup)
					{
						_pidList = Sections?.Select(l => l as ItemGroup).ToList();

						_listAdapter = new ligsa(activity, Resource.Layout.LoggableItemGroupSelectionRow, _pidList, _configuration, _nodeLayout);
					}
				}

				// Null when Sections is null, empty or begins with another type.
				ListAdapter = _listAdapter;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex);
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					// The SelectNone item runs OnCheckAllClicked, which unchecks, and the
					// SelectAll item runs OnItemClear, which checks all.
					case Resource.Id.LoggableItemSelectionMenu_SelectNoneText:
						OnCheckAllClicked();
						return true;

					case Resource.Id.LoggableItemSelectionMenu_SelectAllText:
						OnItemClear();
						return true;
				}

				return base.OnOptionsItemSelected(item);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}

			return false;
		}

		private void OnItemClear()
		{
			if (_pidList != null)
			{
				// OnCreate sets at most one of the two lists, so at most one branch runs; the
				// shared single-section layout state is passed along as well.
				LoggableData.CheckAll(_pidList, LoggableItemSelectionActivity.loggableItemsInSingleSectionLayout);
			}
			else if (_nodeList != null)
			{
				LoggableData.CheckAll(_nodeList, LoggableItemSelectionActivity.loggableItemsInSingleSectionLayout);
			}

			_listAdapter.NotifyDataSetChanged();
			_configuration.SaveConfigurationOnClose();
		}

		private void OnCheckAllClicked()
		{
            if (_pidList != null)
            {
                LoggableData.UnCheck(_pidList, LoggableItemSelectionActivity.loggableItemsInSingleSectionLayout);
            }
            else if (_nodeList != null)
            {
                LoggableData.UnCheck(_nodeList, LoggableItemSelectionActivity.loggableItemsInSingleSectionLayout);
            }
			
			// After unchecking, the shared single-section layout state is also told to leave its
			// clear-all entries unchecked.
			LoggableItemSelectionActivity.loggableItemsInSingleSectionLayout.EnsureClearAllUnchecked();
			_listAdapter.NotifyDataSetChanged();
			_configuration.SaveConfigurationOnClose();
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// The body runs once; later calls only reach base.Dispose.
				if (!_disposedValue)
				{
					if (disposing)
					{
						_dbManager = null;
						_configuration = null;
						Sections = null;
						_pidList = null;
						_nodeList = null;

						var listAdapter = _listAdapter;
						// The field is cleared before the adapter is disposed, so it never refers
						// to a disposed adapter.
						_listAdapter = null;

						if (listAdapter != null)
						{
							listAdapter.Dispose();
						}
					}

					_disposedValue = true;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				// Always runs, even if releasing the fields threw and was logged.
				base.Dispose(disposing);
			}
		}

		internal void UpdateSections(List<ItemSection> nodeList)
		{
			if (_loggableItems != null)
			{
				// Contents are replaced in place, so holders of the same list see the new entries.
				_loggableItems.Clear();
				_loggableItems.AddRange(nodeList);
			}

			// Also refilled because it is a separate copy made in OnCreate.
			if (_nodeList != null)
			{
				_nodeList.Clear();
				_nodeList.AddRange(nodeList);
			}

			// Only a liisa adapter takes the new list; a ligsa adapter is left as it is.
			if (_listAdapter is liisa adapter)
			{
				adapter.UpdateList(nodeList);
				adapter.NotifyDataSetChanged();
			}
		}
	}
}
