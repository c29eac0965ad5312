/*
 * Reads a vehicle's diagnostic data in a fixed sequence into one shared static report and shows
 * each piece in a view as it arrives. Refresh walks seven items in order: each missing piece is
 * marked Pending, fetched through RunWithRetry by one of the small static reader methods, then
 * passed to the view with a state from GetItemState. Each step after the first runs only while the
 * connection is still up, and the chain stops at any step once Cancel has set the cancelled flag.
 * The report survives between refreshes and between controller instances until the connection
 * count changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Localization;
using App.Helpers;

namespace App.Items
{
	internal partial class ItemStateController
	{
		private IItemView view;
		/// <summary>
		/// Set by Cancel and cleared at the start of Refresh; it is checked between steps and on
		/// each PID, so a cancel takes effect at the next check, not during a read.
		/// </summary>
		private bool cancelled;
		/// <summary>
		/// True only for the duration of Refresh, including its catch and finally; RestoreItemState
		/// depends on it.
		/// </summary>
		private bool refreshing;
		/// <summary>
		/// The item and state most recently sent through SetItemState; the catch in Refresh uses
		/// lastItem to mark whichever item was being read as Unknown.
		/// </summary>
		private ItemId lastItem;
		private ItemState lastState;
		internal static readonly string ItemKeyPrimary;
		internal static readonly string ItemKeySecondary;
		/// <summary>
		/// The connection count seen at the last Refresh; a different count makes Refresh discard
		/// the cached report.
		/// </summary>
		internal static int cachedVersion;
		/// <summary>
		/// Shared by every instance; a part that is already non-null here is not read again by
		/// Refresh.
		/// </summary>
		internal static Reports.DiagnosticReport Snapshot;

		public ItemStateController(IItemView view)
		{
			this.view = view;
		}

		internal void Cancel()
		{
			this.cancelled = true;
		}

		/// <summary>
		/// Re-sends all seven items from the cached report with states taken from the data alone,
		/// with no connection or mode checks; it does nothing before the first Refresh has created
		/// a report.
		/// </summary>
		internal void ApplyAllItemData()
		{
			bool flag = Snapshot == null;
			if (!flag)
			{
				this.view.SetItemData(ItemId.Primary, GetItemState(Snapshot.GetMonitorStatus()), Snapshot.GetMonitorStatus());
				this.view.SetItemData(ItemId.PrimaryAlt, GetItemState(Snapshot.GetPendingResult()), Snapshot.GetPendingResult());
				this.view.SetItemData(ItemId.Secondary, GetItemState(Snapshot.GetFreezeFrame()), Snapshot.GetFreezeFrame());
				this.view.SetItemData(ItemId.SecondaryAlt, GetItemState(Snapshot.GetOxygenSensorTestResults()), Snapshot.GetOxygenSensorTestResults());
				this.view.SetItemData(ItemId.Tertiary, GetItemState(Snapshot.GetOnBoardMonitorResults()), Snapshot.GetOnBoardMonitorResults());
				this.view.SetItemData(ItemId.TertiaryAlt, GetItemState(Snapshot.GetVehicleInfo()), Snapshot.GetVehicleInfo());
				this.view.SetItemData(ItemId.Results, GetItemState(Snapshot.GetCustomPidFactory()), Snapshot.GetCustomPidFactory());
			}
		}

		/// <summary>
		/// Records the state before forwarding it, so RestoreItemState and the error handler in
		/// Refresh can reuse it.
		/// </summary>
		private void SetItemState(ItemId l, ItemState m)
		{
			this.lastItem = l;
			this.lastState = m;
			this.view.SetItemState(l, m);
		}

		/// <summary>
		/// Re-sends the last recorded state, but only while a refresh is running; outside one the
		/// call has no effect.
		/// </summary>
		internal void RestoreItemState()
		{
			bool flag = this.refreshing;
			if (flag)
			{
				this.view.SetItemState(this.lastItem, this.lastState);
			}
		}

		internal void Refresh()
		{
			this.cancelled = false;
			this.refreshing = true;
			try
			{
				bool flag = Snapshot == null;
				if (flag)
				{
					Snapshot = new Reports.DiagnosticReport();
				}
				else
				{
					// Example: the cached count is 3 and the connection now reports 4, so a new
					// empty report replaces the old one and every item is read again.
					bool flag2 = cachedVersion != AppCore.Clock.GetConnection().GetConnectionCount();
					if (flag2)
					{
						Snapshot = new Reports.DiagnosticReport();
					}
				}
				cachedVersion = AppCore.Clock.GetConnection().GetConnectionCount();
				bool flag3 = AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.GenericObd2);
				if (flag3)
				{
					Snapshot.SetVehicleId(AppCore.ConnectionService.GetActiveVehicle().GetId());
				}
				else
				{
					Snapshot.SetVehicleId(AppCore.ConnectionService.GetActiveVehicle().GetId());
				}
				bool flag4 = this.cancelled;
				if (!flag4)
				{
					// Only the monitor status step runs without a connection check; every later
					// step is nested under IsConnected, so a dropped link ends the chain after the
					// current item.
					bool flag5 = Snapshot.GetMonitorStatus() == null;
					if (flag5)
					{
						this.SetItemState(ItemId.Primary, ItemState.Pending);
						RunWithRetry(UpdateCachedVersion);
					}
					bool flag6 = this.cancelled;
					if (!flag6)
					{
						this.view.SetItemData(ItemId.Primary, GetItemState(Snapshot.GetMonitorStatus()), Snapshot.GetMonitorStatus());
						bool flag7 = AppCore.Clock.GetConnection().IsConnected();
						if (flag7)
						{
							bool flag8 = Snapshot.GetPendingResult() == null;
							if (flag8)
							{
								this.SetItemState(ItemId.PrimaryAlt, ItemState.Pending);
								RunWithRetry(PublishSelection);
							}
							// When the mode is unsupported the item still receives whatever data
							// exists, but its state is forced to NotSupported instead of being
							// derived from that data.
							ItemState m = AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.TroubleCodes) ? GetItemState(Snapshot.GetPendingResult()) : ItemState.NotSupported;
							bool flag9 = this.cancelled;
							if (!flag9)
							{
								this.view.SetItemData(ItemId.PrimaryAlt, m, Snapshot.GetPendingResult());
								bool flag10 = AppCore.Clock.GetConnection().IsConnected();
								if (flag10)
								{
									bool flag11 = Snapshot.GetFreezeFrame() == null;
									if (flag11)
									{
										this.SetItemState(ItemId.Secondary, ItemState.Pending);
										RunWithRetry(UpdateSecondaryEntry);
									}
									m = (AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.FreezeFrame) ? GetItemState(Snapshot.GetFreezeFrame()) : ItemState.NotSupported);
									bool flag12 = this.cancelled;
									if (!flag12)
									{
										this.view.SetItemData(ItemId.Secondary, m, Snapshot.GetFreezeFrame());
										bool flag13 = AppCore.Clock.GetConnection().IsConnected();
										if (flag13)
										{
											bool flag14 = Snapshot.GetOxygenSensorTestResults() == null;
											if (flag14)
											{
												this.SetItemState(ItemId.SecondaryAlt, ItemState.Pending);
												RunWithRetry(UpdatePrimaryEntry);
											}
											m = (AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.OxygenSensorTests) ? GetItemState(Snapshot.GetOxygenSensorTestResults()) : ItemState.NotSupported);
											bool flag15 = this.cancelled;
											if (!flag15)
											{
												this.view.SetItemData(ItemId.SecondaryAlt, m, Snapshot.GetOxygenSensorTestResults());
												bool flag16 = AppCore.Clock.GetConnection().IsConnected();
												if (flag16)
												{
													bool flag17 = Snapshot.GetOnBoardMonitorResults() == null;
													if (flag17)
													{
														this.SetItemState(ItemId.Tertiary, ItemState.Pending);
														RunWithRetry(UpdateTertiaryEntry);
													}
													m = (AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.MonitorTests) ? GetItemState(Snapshot.GetOnBoardMonitorResults()) : ItemState.NotSupported);
													bool flag18 = this.cancelled;
													if (!flag18)
													{
														this.view.SetItemData(ItemId.Tertiary, m, Snapshot.GetOnBoardMonitorResults());
														bool flag19 = AppCore.Clock.GetConnection().IsConnected();
														if (flag19)
														{
															bool flag20 = Snapshot.GetVehicleInfo() == null;
															if (flag20)
															{
																this.SetItemState(ItemId.TertiaryAlt, ItemState.Pending);
																RunWithRetry(UpdateQuaternaryEntry);
															}
															bool flag21 = this.cancelled;
															if (!flag21)
															{
																this.view.SetItemData(ItemId.TertiaryAlt, GetItemState(Snapshot.GetVehicleInfo()), Snapshot.GetVehicleInfo());
																bool flag22 = AppCore.Clock.GetConnection().IsConnected();
																if (flag22)
																{
																	// The PID list is built locally and stored only
																	// after the loop finishes, so a cancel part way
																	// through leaves the report's PID results unset.
																	bool flag23 = Snapshot.GetCustomPidFactory() == null;
																	if (flag23)
																	{
																		this.SetItemState(ItemId.Results, ItemState.Pending);
																		ApplicationModel.PidSnapshotList pidResults = new ApplicationModel.PidSnapshotList();
																		List<int> list = new List<int>();
																		foreach (ApplicationModel.ItemKey l in AppCore.Clock.GetPidReader().GetSupportedPids())
																		{
																			bool flag24 = this.cancelled;
																			if (flag24)
																			{
																				// Returning here still runs the finally block, but
																				// this run skips SetTimestamp and SetAvailable.
																				return;
																			}
																			bool flag25 = l is ApplicationModel.ObdPidKey;
																			if (flag25)
																			{
																				// An ObdPidKey is skipped when its OBD identifier
																				// was already queried, when it is user defined, or
																				// when it is one of the three monitor and
																				// freeze-frame keys. For example, a second key with
																				// identifier 12 is skipped. Keys of other types are
																				// never de-duplicated.
																				bool flag26 = list.Contains(l.OBDIdentifier()) || ApplicationModel.AppInfo.IsUserDefined(l) || l == ApplicationModel.ItemKey.GetObdKeys().MonitorStatus || l == ApplicationModel.ItemKey.GetObdKeys().FreezeFrameTroubleCode || l == ApplicationModel.ItemKey.GetObdKeys().DriveCycleMonitorStatus;
																				if (flag26)
																				{
																					continue;
																				}
																				list.Add(l.OBDIdentifier());
																			}
																			ApplicationModel.ItemKey pid = l;
																			// Each PID is wrapped on its own, so one failing
																			// query is logged and skipped while the loop goes
																			// on, as long as the connection holds.
																			RunWithRetry(() => pidResults.Add(AppCore.Clock.GetPidReader().ExecutePidQuery(pid)));
																		}
																		Snapshot.SetCustomPidFactory(pidResults);
																	}
																	bool flag27 = this.cancelled;
																	if (!flag27)
																	{
																		this.view.SetItemData(ItemId.Results, GetItemState(Snapshot.GetCustomPidFactory()), Snapshot.GetCustomPidFactory());
																		// The timestamp and the available flag are set only
																		// when every step has run without a cancel.
																		Snapshot.SetTimestamp(DateTime.Now);
																		Snapshot.SetAvailable(true);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception that escapes a step, such as one rethrown by RunWithRetry, marks
				// the item last set to Pending as Unknown and ends the refresh.
				this.SetItemState(this.lastItem, ItemState.Unknown);
			}
			finally
			{
				this.refreshing = false;
				// The event fires whenever the report is marked available, including a flag left
				// from an earlier run on the same report.
				bool flag28 = Snapshot.IsAvailable();
				if (flag28)
				{
					this.OnStatusChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Cancel and connection-failure exceptions always propagate. Any other exception is logged
		/// and swallowed while the connection is up, so the part stays null and shows as Empty2.
		/// After a disconnect it is rethrown to Refresh's catch.
		/// </summary>
		private static void RunWithRetry(Action action)
		{
			try
			{
				VehicleConnector.ExecuteWithNoDataRetry(false, action);
			}
			catch (App.Devices.ConnectCanceledException)
			{
				throw;
			}
			catch (ApplicationModel.ConnectionFailedException)
			{
				throw;
			}
			catch (Exception e)
			{
				bool flag = AppCore.Clock.GetConnection().IsConnected();
				if (flag)
				{
					AppCore.ErrorReporter.LogException(e);
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Maps a report part to a display state. Null or a part with no entries gives Empty2, a
		/// MonitorStatus is always Filled, a part with entries is Filled, and any other type stays
		/// Unknown.
		/// </summary>
		private static ItemState GetItemState(object obj)
		{
			ItemState result = ItemState.Unknown;
			bool flag = obj == null;
			if (flag)
			{
				result = ItemState.Empty2;
			}
			else
			{
				bool flag2 = obj is ApplicationModel.MonitorStatus;
				if (flag2)
				{
					result = ItemState.Filled;
				}
				else
				{
					bool flag3 = obj is ApplicationModel.TroubleCodeResult;
					if (flag3)
					{
						bool flag4 = ((ApplicationModel.TroubleCodeResult)obj).GetCodeCount() == 0;
						if (flag4)
						{
							result = ItemState.Empty2;
						}
						else
						{
							result = ItemState.Filled;
						}
					}
					else
					{
						bool flag5 = obj is ApplicationModel.FreezeFrameData;
						if (flag5)
						{
							ApplicationModel.FreezeFrameData _na7f9045547466ec8dd4ae6db = (ApplicationModel.FreezeFrameData)obj;
							bool flag6 = _na7f9045547466ec8dd4ae6db.GetGroups() == null || _na7f9045547466ec8dd4ae6db.GetGroups().Count == 0;
							if (flag6)
							{
								result = ItemState.Empty2;
							}
							else
							{
								result = ItemState.Filled;
							}
						}
						else
						{
							bool flag7 = obj is ApplicationModel.OxygenSensorTestResults;
							if (flag7)
							{
								ApplicationModel.OxygenSensorTestResults _n204529e227bfa1a4d4f2a5ed = (ApplicationModel.OxygenSensorTestResults)obj;
								bool flag8 = _n204529e227bfa1a4d4f2a5ed.GetResults() == null || _n204529e227bfa1a4d4f2a5ed.GetResults().Count == 0;
								if (flag8)
								{
									result = ItemState.Empty2;
								}
								else
								{
									result = ItemState.Filled;
								}
							}
							else
							{
								bool flag9 = obj is ApplicationModel.OnBoardMonitorResults;
								if (flag9)
								{
									bool flag10 = ((ApplicationModel.OnBoardMonitorResults)obj).GetCount() == 0;
									if (flag10)
									{
										result = ItemState.Empty2;
									}
									else
									{
										result = ItemState.Filled;
									}
								}
								else
								{
									bool flag11 = obj is ApplicationModel.VehicleReport;
									if (flag11)
									{
										ApplicationModel.VehicleReport report = (ApplicationModel.VehicleReport)obj;
										// A vehicle report counts as empty only when the VIN, the
										// calibration IDs, the verification numbers and the
										// tracking counters are all empty; any one present makes
										// it Filled.
										bool flag12 = string.IsNullOrEmpty(report.GetVehicleIdentity().GetVin()) && report.GetVehicleIdentity().GetCalibrationIds().Count == 0 && report.GetVehicleIdentity().GetCalibrationVerificationNumbers().Count == 0 && report.GetTrackingCounters().GetCount() == 0;
										if (flag12)
										{
											result = ItemState.Empty2;
										}
										else
										{
											result = ItemState.Filled;
										}
									}
									else
									{
										bool flag13 = obj is ApplicationModel.PidSnapshotList;
										if (flag13)
										{
											bool flag14 = ((ApplicationModel.PidSnapshotList)obj).Count == 0;
											if (flag14)
											{
												result = ItemState.Empty2;
											}
											else
											{
												result = ItemState.Filled;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		internal event EventHandler StatusChanged;

		/// <summary>
		/// Copies the delegate to a local first, so a handler removed between the null check and
		/// the call does not cause a null invocation.
		/// </summary>
		private void OnStatusChanged(EventArgs e)
		{
			EventHandler eventHandler = this.StatusChanged;
			bool flag = eventHandler != null;
			if (flag)
			{
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// The report starts as null and the count as 0, so the first Refresh always builds a new
		/// report.
		/// </summary>
		static ItemStateController()
		{
			ItemKeyPrimary = StringTable.DecodeText040();
			ItemKeySecondary = StringTable.DecodeText63();
			Snapshot = null;
			cachedVersion = 0;
		}

		/// <summary>
		/// Despite its name, this only reads the monitor status into the shared report; callers
		/// must ensure Snapshot is non-null.
		/// </summary>
		private static void UpdateCachedVersion()
		{
			Snapshot.SetMonitorStatus(AppCore.Clock.GetDiagnostics().ReadMonitorStatus());
		}

		/// <summary>
		/// Reads trouble codes into the report and passes the result on to TroubleCodeReporter for
		/// the active vehicle.
		/// </summary>
		private static void PublishSelection()
		{
			ApplicationModel.ReadCodeOptions n568cf9f25c2820f6296155c = null;
			bool flag;
			List<ApplicationModel.VehicleModule> list = AppCore.Vehicles.GetEnhancedNetworks(out flag);
			// Options are built only when enhanced networks are found; otherwise null options are
			// passed. The HashSet collapses modules that share a category, so two modules with the
			// same category add one entry.
			bool flag2 = list != null && list.Count > 0;
			if (flag2)
			{
				n568cf9f25c2820f6296155c = new ApplicationModel.ReadCodeOptions();
				n568cf9f25c2820f6296155c.SetIncludeGenericObd2(AppCore.Clock.IsModeSupported(ApplicationModel.ObdMode.GenericObd2));
				n568cf9f25c2820f6296155c.SetIncludeHistorical(flag);
				n568cf9f25c2820f6296155c.SetModuleCategories(new HashSet<ApplicationModel.ModuleCategory>(from l in list
				select l.GetCategory()));
			}
			ApplicationModel.TroubleCodeResult n90f82c0b853b4696a0d9cb = AppCore.Clock.GetDiagnostics().ReadTroubleCodes(n568cf9f25c2820f6296155c, null);
			Snapshot.SetPendingResult(n90f82c0b853b4696a0d9cb);
			TroubleCodeReporter.ReportTroubleCodes(n90f82c0b853b4696a0d9cb, AppCore.ConnectionService.GetActiveVehicle());
		}

		private static void UpdateSecondaryEntry()
		{
			Snapshot.SetFreezeFrame(AppCore.Clock.GetFreezeFrameReader().ReadFreezeFrame(0));
		}

		/// <summary>
		/// Reads the oxygen sensor test results through the service 05 reader, whatever the
		/// method's name suggests.
		/// </summary>
		private static void UpdatePrimaryEntry()
		{
			Snapshot.SetOxygenSensorTestResults(AppCore.Clock.GetService05Reader().Read());
		}

		/// <summary>
		/// Reads on-board monitor results through the service 06 reader.
		/// </summary>
		private static void UpdateTertiaryEntry()
		{
			Snapshot.SetOnBoardMonitorResults(AppCore.Clock.GetService06Reader().Read());
		}

		/// <summary>
		/// Reads vehicle information through the web service rather than the diagnostics
		/// connection.
		/// </summary>
		private static void UpdateQuaternaryEntry()
		{
			Snapshot.SetVehicleInfo(AppCore.Clock.GetWebService().GetVehicleInfo());
		}
	}
}
