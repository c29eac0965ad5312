/*
 * Shows oxygen sensor test results as a list grouped by sensor, and reads them from the vehicle
 * connection when none are held. Results come from a snapshot named by the activity intent, from
 * state restored through ReadState, or from a fresh read started by OnResume, a connection change
 * or the refresh menu item. GetData checks adapter support, shows progress and hands
 * ReadService05Data to ThreadHelper.QueueOnPool. The result is posted back to the UI thread and
 * passed to DisplayData, which also stores it in service05Results.
 */
using Adapters;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using App.Helpers;
using App.Items;
using ApplicationModel;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;

namespace App.Diagnostics
{
	[Android.Runtime.Register("osf")]
	class OxygenSensorFragment : StatefulListFragment<OxygenSensorTestResults>
	{
		private ProgressBar progressBar;
		/// <summary>
		/// Holds the current results. DisplayData overwrites it, with null after a failed read, and
		/// a null here makes OnResume fetch again.
		/// </summary>
		private OxygenSensorTestResults service05Results;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				View view = inflater.Inflate(Resource.Layout.OxygenSensors, container, false);
				FragmentActivity activity = Activity;

				progressBar = view.FindViewById<ProgressBar>(Resource.Id.OxygenSensors_ProgressBar);
				TitleView = view.FindViewById<TextView>(Android.Resource.Id.Empty);

				bool restored = false;
				OxygenSensorTestResults restoredO2SensorTestResults = null;
				// The snapshot is used only when the intent bundle exists, a snapshot exists, the
				// secondary flag is set and the snapshot holds oxygen sensor results.
				Bundle savedData = activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
				if (savedData != null)
				{
					if (ItemStateController.Snapshot != null)
					{
						restoredO2SensorTestResults = ItemStateController.Snapshot.GetOxygenSensorTestResults();
						restored = savedData.GetBoolean(ItemStateController.ItemKeySecondary, false) && restoredO2SensorTestResults != null;
					}
					savedData.Dispose();
				}

				try
				{
					// The CAN flag only picks the empty-list message, and it counts as false while
					// disconnected.
					bool isCANProtocol = (AppCore.Clock.GetConnection().IsConnected() &&
						AppCore.Clock.GetConnection().IsCanProtocol());
					if (restored)
					{
						DisplayData(restoredO2SensorTestResults, isCANProtocol);
					}
					else if (service05Results != null)
					{
						DisplayData(service05Results, isCANProtocol);
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex);
				}
				return view;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			return null;
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();

				OxygenSensorTestResults results =
					this.service05Results;
				if ((AppCore.Clock.GetConnection().IsConnected() == true) && (results == null))
				{
					GetData();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}


		public override void OnStart()
		{
			AppCore.Clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
			base.OnStart();
		}


		public override void OnStop()
		{
			try
			{
				AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(OnConnectionChanged);
				progressBar.Visibility = ViewStates.Invisible;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnStop();
			}
		}


		protected override OxygenSensorTestResults GetState()
		{
			return service05Results;
		}

		protected override void WriteState(OxygenSensorTestResults data, XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
		{
			data.WriteXml(writer, cultureInfo);
		}

		protected override void ReadState(XmlNode serviceNode, System.Globalization.CultureInfo cultureInfo)
		{
			service05Results =
				OxygenSensorTestResults.ReadXml(serviceNode, cultureInfo);
		}

		/// <summary>
		/// Each sensor group becomes a header with the sensor's display text, followed by its test
		/// results. For example, two groups with 3 and 2 results yield 7 rows. Null results, a null
		/// group list or no groups clear the adapter and show the CAN or non-CAN not-available
		/// text.
		/// </summary>
		private void DisplayData(OxygenSensorTestResults v05Results, bool isCANProtocol)
		{
			service05Results = v05Results;
			if ((v05Results != null) && (v05Results.GetResults() != null) && v05Results.GetResults().Count > 0)
			{
				List<object> listItems = new List<object>();
				foreach (OxygenSensorResultGroup data in v05Results.GetResults())
				{
					listItems.Add(data.GetSensor().GetDisplayText());
					listItems.AddRange(data.GetTestResults().ToArray());
				}

				base.ListAdapter = new ResultListAdapter(
					Activity as Context, Resource.Layout.TestResultRow, listItems);
			}
			else
			{
				base.ListAdapter = null;
				var noData = isCANProtocol ? WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableCANProtocolText :
					WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableText;
				this.TitleView.Text = noData;
			}
		}

		/// <summary>
		/// Shows progress and queues the read. The progress bar is hidden again when the posted
		/// display step runs.
		/// </summary>
		private void GetData()
		{
			if (!AppCore.Clock.IsModeSupported(ObdMode.OxygenSensorTests))
			{
				TitleView.Text = WelmeBex.Resources.General.Strings.FeatureNotSupportedByConnectedAdapterText;
				return;
			}
			progressBar.Visibility = ViewStates.Visible;
			ThreadHelper.QueueOnPool(ReadService05Data);
		}

		/// <summary>
		/// Posts RefreshData to the UI thread because GetData changes the progress bar's
		/// visibility.
		/// </summary>
		private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
		{
			if (e.IsConnected() == true)
			{
				ThreadHelper.RunOnUiThread(Activity, RefreshData);
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);

			inflater.Inflate(Resource.Menu.OxygenSensorsMenu, menu);
		}

		/// <summary>
		/// The refresh item returns true whether it reads or shows the toast. An exception is
		/// logged and the method returns false.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				if (item.ItemId == Resource.Id.OxygenSensorsMenu_RefreshItem)
				{
					if (AppCore.Clock.GetConnection().IsConnected())
					{
						GetData();
					}
					else
					{
						Toast.MakeText(Activity as Context,
							WelmeBex.Resources.General.Strings.ConnectionRequiredToReadDataMessage,
							ToastLength.Long).Show();
					}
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
		/// <summary>
		/// On failure the local variable stays null, so DisplayData clears the list and shows the
		/// not-available text. The error is shown while attached and only logged once detached, and
		/// the display step is skipped if the fragment is detached by the time it runs.
		/// </summary>
		private void ReadService05Data()
		{
			OxygenSensorTestResults service05Results = null;
			try
			{
				service05Results = AppCore.Clock.GetService05Reader().Read();
			}
			catch (Exception ex)
			{
				if (IsDetached == false)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
				}
				else
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			}
			finally
			{
				ThreadHelper.RunOnUiThread(Activity, () =>
				{
					if (IsDetached == false)
					{
						try
						{
							// Here the CAN check runs without the connected test used in
							// OnCreateView.
							DisplayData(service05Results,
								AppCore.Clock.GetConnection().IsCanProtocol());
						}
						catch (Exception ex)
						{
							AppCore.ErrorReporter.LogException(ex);
						}
						finally
						{
							progressBar.Visibility = ViewStates.Invisible;
						}
					}
				});
			}
		}

		/// <summary>
		/// Wraps GetData for the posted callback so that its exceptions are logged.
		/// </summary>
		private void RefreshData()
		{
			try
			{
				GetData();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

	}
}
