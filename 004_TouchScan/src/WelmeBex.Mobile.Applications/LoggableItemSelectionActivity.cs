using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using ConfigurationModel;
using Dashboards;
using ItemModels;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications
{
	/// <summary>
	/// The item picker: lists the items the application knows (OBD-II PIDs, calculated values,
	/// user-defined PIDs, the phone's sensors and position) for a gauge, a graph or a list of items
	/// to be chosen. The opener puts the object the choice is for in <see cref="GraphConfigurationObject"/>
	/// and, when the choice is to be saved as the picker closes, the saver in <see cref="LoggingConfigurationObject"/>.
	/// </summary>
	[Android.App.Activity(Label = "")]
	internal class LoggableItemSelectionActivity : CommonFragmentActivity, IConfigurationPanel
	{
		/// <summary>
		/// Extra: kind of request (2: items to be shown or logged)
		/// </summary>
		internal const string PARAM_REQUEST_TYPE = "RequestType";

		/// <summary>
		/// Extra: true when the item of one gauge or graph of a dashboard is chosen (one item);
		/// false when a list of items is chosen and saved as the picker closes
		/// </summary>
		internal const string PARAM_DASHBOARD_IS_BEING_CONFIGURED = "DashboardIsBeingConfigured";

		/// <summary>
		/// Extra: true to show the items in groups by category, each opened by a tap
		/// </summary>
		internal const string PassedSeparateByCategoryTag = "SeparateByCategory";

		/// <summary>
		/// Extra of the intent: the bundle of the extras above
		/// </summary>
		internal const string INTENT_PARAM = "ItemSelectionExtras";

		/// <summary>
		/// Object the choice is for
		/// </summary>
		internal static SelectionContext GraphConfigurationObject;

		/// <summary>
		/// Saves the choice as the picker closes; null when nothing is to be saved
		/// </summary>
		internal static IStoreLoggingConfiguration LoggingConfigurationObject;

		/// <summary>
		/// The choice of the open picker
		/// </summary>
		internal static PickerSelection loggableItemsInSingleSectionLayout;

		private SelectionContext target;
		private IStoreLoggingConfiguration saver;
		private PickerSelection selection;
		private bool singleSelection;
		private bool changed;
		private List<ItemSection> allSections;
		private EditText searchText;
		private LoggableItemSelectionFragment searchFragment;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			try
			{
				base.OnCreate(savedInstanceState);
				target = GraphConfigurationObject;
				saver = LoggingConfigurationObject;
				if (target == null)
				{
					Finish();
					return;
				}

				Bundle extras = Intent.GetBundleExtra(INTENT_PARAM);
				singleSelection = extras != null && extras.GetBoolean(PARAM_DASHBOARD_IS_BEING_CONFIGURED);
				bool separateByCategory = extras != null && extras.GetBoolean(PassedSeparateByCategoryTag);

				SetContentView(Resource.Layout.LoggableItemSelectionWithSearch);
				allSections = BuildSections();
				List<SelectionGroup> groups = allSections.Select(section => new SelectionGroup(section.Title, new LoggableItemSection[] { section })).ToList();
				selection = new PickerSelection(target, singleSelection, groups);
				loggableItemsInSingleSectionLayout = selection;

				searchText = FindViewById<EditText>(Resource.Id.LoggableItemSelectionWithSearch_EditText);
				searchText.TextChanged += OnSearchTextChanged;
				FindViewById<Button>(Resource.Id.LoggableItemSelectionWithSearch_CancelButton).Click += (sender, e) => searchText.Text = string.Empty;

				List<LoggableItemSection> sections = separateByCategory
					? new List<LoggableItemSection> { new ItemGroup(Strings.SelectPidsText, groups) }
					: allSections.Cast<LoggableItemSection>().ToList();
				ShowSections(sections, false);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			base.OnCreateOptionsMenu(menu);
			MenuInflater.Inflate(Resource.Menu.LoggableItemSelectionMenu, menu);
			menu.FindItem(Resource.Id.LoggableItemSelectionMenu_SelectAllText)?.SetVisible(!singleSelection);
			menu.FindItem(Resource.Id.LoggableItemSelectionMenu_SelectNoneText)?.SetVisible(!singleSelection);
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					case Resource.Id.LoggableItemSelectionMenu_DoneText:
						Close(true);
						return true;

					case Resource.Id.LoggableItemSelectionMenu_CancelText:
						Close(false);
						return true;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
			}

			return base.OnOptionsItemSelected(item);
		}

		public override void OnBackPressed()
		{
			try
			{
				if (searchFragment != null)
				{
					searchText.Text = string.Empty;
				}
				else if (!SupportFragmentManager.PopBackStackImmediate())
				{
					Close(true);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
			}
		}

		protected override void OnDestroy()
		{
			try
			{
				if (ReferenceEquals(loggableItemsInSingleSectionLayout, selection))
				{
					loggableItemsInSingleSectionLayout = null;
				}
				if (ReferenceEquals(GraphConfigurationObject, target))
				{
					GraphConfigurationObject = null;
				}
				if (ReferenceEquals(LoggingConfigurationObject, saver))
				{
					LoggingConfigurationObject = null;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnDestroy();
			}
		}

		public void SaveConfigurationOnClose()
		{
			changed = true;
		}

		public void SwitchToSubGroup(List<LoggableItemSection> loggableItemSections)
		{
			ShowSections(loggableItemSections, true);
		}

		private LoggableItemSelectionFragment ShowSections(List<LoggableItemSection> sections, bool addToBackStack)
		{
			LoggableItemSelectionFragment fragment = new LoggableItemSelectionFragment();
			fragment.Initialize(selection, this, sections, singleSelection);
			var transaction = SupportFragmentManager.BeginTransaction().Replace(Resource.Id.LoggableItemSelectionWithSearch_FragmentContainer, fragment);
			if (addToBackStack)
			{
				transaction.AddToBackStack(null);
			}
			transaction.Commit();
			SupportFragmentManager.ExecutePendingTransactions();
			return fragment;
		}

		private void OnSearchTextChanged(object sender, Android.Text.TextChangedEventArgs e)
		{
			try
			{
				string text = searchText.Text.Trim();
				if (text.Length == 0)
				{
					if (searchFragment != null)
					{
						searchFragment = null;
						SupportFragmentManager.PopBackStackImmediate();
					}
					return;
				}

				List<ItemSection> found = allSections
					.Select(section => new ItemSection(section.Title, section.Items.Where(item => item.GetDisplayName().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)))
					.Where(section => section.Items.Count > 0)
					.ToList();
				if (found.Count == 0)
				{
					found.Add(new ItemSection(string.Empty, new LoggableItem[0]));
				}

				if (searchFragment == null)
				{
					searchFragment = ShowSections(found.Cast<LoggableItemSection>().ToList(), true);
				}
				else
				{
					searchFragment.UpdateSections(found);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void Close(bool save)
		{
			if (!save)
			{
				Finish();
				return;
			}

			selection.Apply();
			if (!changed || saver == null)
			{
				Finish();
				return;
			}

			ProgressDialog progressDialog = DialogHelper.ShowProgressDialog(this, Strings.ApplyingChangesEllipsisText, "", ProgressDialog.ProgressStyle.Spinner);
			saver.SaveConfiguration(() => ThreadHelper.PostToUiThreadGuarded(() =>
			{
				DialogHelper.DismissDialog(progressDialog);
				Finish();
			}));
		}

		/// <summary>
		/// One section per category of item, each in the order of the items' names
		/// </summary>
		private static List<ItemSection> BuildSections()
		{
			ItemKey[] keys = ValueModel.ItemRegistry.GetAll();
			var sections = new List<ItemSection>
			{
				Section(Strings.GenericOBD2Text, keys.Where(key => key is ObdPidKey && !(key.GetParameter() is MeasuredItem))),
				Section(Strings.CalculatedValuesText, keys.Where(key => (key is ObdPidKey && key.GetParameter() is MeasuredItem) || key is DerivedKey)),
				Section(Strings.UserDefinedPIDsText, keys.Where(key => key is UserPid)),
				Section(Strings.DeviceSensorsText, keys.Where(key => key is LoggableItemModel.ItemValue)),
				Section(Strings.LocationText, keys.Where(key => key is LocationItem)),
			};
			return sections.Where(section => section.Items.Count > 0).ToList();
		}

		private static ItemSection Section(string title, IEnumerable<ItemKey> keys)
		{
			return new ItemSection(title, keys
				.OrderBy(key => key.GetLabel(), StringComparer.CurrentCultureIgnoreCase)
				.Select(key => (LoggableItem)new KeyedItem(key)));
		}
	}
}
