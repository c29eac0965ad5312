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
		private bool cancelled;
		private bool refreshing;
		private ItemId lastItem;
		private ItemState lastState;
		internal static readonly string ItemKeyPrimary;
		internal static readonly string ItemKeySecondary;
		internal static int cachedVersion;

		public ItemStateController(IItemView view)
		{
			this.view = view;
		}

		internal void Cancel()
		{
			this.cancelled = true;
		}

		internal void ApplyAllItemData()
		{
			bool flag = Snapshot == null;
			if (!flag)
			{
				this.view.SetItemData(ItemId.Primary, GetItemState(Snapshot.__ndba83d606ed2e29e6d5a1a30()), Snapshot.__ndba83d606ed2e29e6d5a1a30());
				this.view.SetItemData(ItemId.PrimaryAlt, GetItemState(Snapshot.__n04a25bf5aa8dd2c91a95e462()), Snapshot.__n04a25bf5aa8dd2c91a95e462());
				this.view.SetItemData(ItemId.Secondary, GetItemState(Snapshot.__n0e4f6ee9d8e83f4a4be66101()), Snapshot.__n0e4f6ee9d8e83f4a4be66101());
				this.view.SetItemData(ItemId.SecondaryAlt, GetItemState(Snapshot.__nc0e34a52ea444cb7ea5e5a57()), Snapshot.__nc0e34a52ea444cb7ea5e5a57());
				this.view.SetItemData(ItemId.Tertiary, GetItemState(Snapshot.__nd47118dffdef13d28af4d724()), Snapshot.__nd47118dffdef13d28af4d724());
				this.view.SetItemData(ItemId.TertiaryAlt, GetItemState(Snapshot.__ne1a042f8b43d5e1b1f631c9b()), Snapshot.__ne1a042f8b43d5e1b1f631c9b());
				this.view.SetItemData(ItemId.Results, GetItemState(Snapshot.__ne370e6feaa82435cd4e2ffd9()), Snapshot.__ne370e6feaa82435cd4e2ffd9());
			}
		}

		private void SetItemState(ItemId l, ItemState m)
		{
			this.lastItem = l;
			this.lastState = m;
			this.view.SetItemState(l, m);
		}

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
					Snapshot = new __n452ba1ddef80246c48be7690.__n4bf5122f344554c53bde2ebb();
				}
				else
				{
					bool flag2 = cachedVersion != AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__n8f57a8df99532a222a0915d1();
					if (flag2)
					{
						Snapshot = new __n452ba1ddef80246c48be7690.__n4bf5122f344554c53bde2ebb();
					}
				}
				cachedVersion = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__n8f57a8df99532a222a0915d1();
				bool flag3 = AppCore.Clock.__ne2f4510b9d2f02ad7433d39d().__nb22d1738eebb1fe19abafac5().__nf8433273d51b9e10ec9f299e();
				if (flag3)
				{
					Snapshot.__n1de306c0fe4d0a9c5d781453(AppCore.Clock.__ne713b8fc77dc532271ec8900());
				}
				else
				{
					Snapshot.__n1de306c0fe4d0a9c5d781453(AppCore.ConnectionService.__nc940466943a84804ab05fc0e().__n9cc7bf988c6d0ae354457ef0());
				}
				bool flag4 = this.cancelled;
				if (!flag4)
				{
					bool flag5 = Snapshot.__ndba83d606ed2e29e6d5a1a30() == null;
					if (flag5)
					{
						this.SetItemState(ItemId.Primary, ItemState.Pending);
						RunWithRetry(UpdateCachedVersion);
					}
					bool flag6 = this.cancelled;
					if (!flag6)
					{
						this.view.SetItemData(ItemId.Primary, GetItemState(Snapshot.__ndba83d606ed2e29e6d5a1a30()), Snapshot.__ndba83d606ed2e29e6d5a1a30());
						bool flag7 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
						if (flag7)
						{
							bool flag8 = Snapshot.__n04a25bf5aa8dd2c91a95e462() == null;
							if (flag8)
							{
								this.SetItemState(ItemId.PrimaryAlt, ItemState.Pending);
								RunWithRetry(PublishSelection);
							}
							ItemState m = AppCore.Clock.__nf979cfa21caa65e94fbe1549(ApplicationModel.__n67df21b268fabeed13b2f2e4.TroubleCodes) ? GetItemState(Snapshot.__n04a25bf5aa8dd2c91a95e462()) : ItemState.NotSupported;
							bool flag9 = this.cancelled;
							if (!flag9)
							{
								this.view.SetItemData(ItemId.PrimaryAlt, m, Snapshot.__n04a25bf5aa8dd2c91a95e462());
								bool flag10 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
								if (flag10)
								{
									bool flag11 = Snapshot.__n0e4f6ee9d8e83f4a4be66101() == null;
									if (flag11)
									{
										this.SetItemState(ItemId.Secondary, ItemState.Pending);
										RunWithRetry(UpdateSecondaryEntry);
									}
									m = (AppCore.Clock.__nf979cfa21caa65e94fbe1549(ApplicationModel.__n67df21b268fabeed13b2f2e4.FreezeFrame) ? GetItemState(Snapshot.__n0e4f6ee9d8e83f4a4be66101()) : ItemState.NotSupported);
									bool flag12 = this.cancelled;
									if (!flag12)
									{
										this.view.SetItemData(ItemId.Secondary, m, Snapshot.__n0e4f6ee9d8e83f4a4be66101());
										bool flag13 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
										if (flag13)
										{
											bool flag14 = Snapshot.__nc0e34a52ea444cb7ea5e5a57() == null;
											if (flag14)
											{
												this.SetItemState(ItemId.SecondaryAlt, ItemState.Pending);
												RunWithRetry(UpdatePrimaryEntry);
											}
											m = (AppCore.Clock.__nf979cfa21caa65e94fbe1549(ApplicationModel.__n67df21b268fabeed13b2f2e4.MonitorTests) ? GetItemState(Snapshot.__nc0e34a52ea444cb7ea5e5a57()) : ItemState.NotSupported);
											bool flag15 = this.cancelled;
											if (!flag15)
											{
												this.view.SetItemData(ItemId.SecondaryAlt, m, Snapshot.__nc0e34a52ea444cb7ea5e5a57());
												bool flag16 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
												if (flag16)
												{
													bool flag17 = Snapshot.__nd47118dffdef13d28af4d724() == null;
													if (flag17)
													{
														this.SetItemState(ItemId.Tertiary, ItemState.Pending);
														RunWithRetry(UpdateTertiaryEntry);
													}
													m = (AppCore.Clock.__nf979cfa21caa65e94fbe1549(ApplicationModel.__n67df21b268fabeed13b2f2e4.OxygenSensorTests) ? GetItemState(Snapshot.__nd47118dffdef13d28af4d724()) : ItemState.NotSupported);
													bool flag18 = this.cancelled;
													if (!flag18)
													{
														this.view.SetItemData(ItemId.Tertiary, m, Snapshot.__nd47118dffdef13d28af4d724());
														bool flag19 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
														if (flag19)
														{
															bool flag20 = Snapshot.__ne1a042f8b43d5e1b1f631c9b() == null;
															if (flag20)
															{
																this.SetItemState(ItemId.TertiaryAlt, ItemState.Pending);
																RunWithRetry(UpdateQuaternaryEntry);
															}
															bool flag21 = this.cancelled;
															if (!flag21)
															{
																this.view.SetItemData(ItemId.TertiaryAlt, GetItemState(Snapshot.__ne1a042f8b43d5e1b1f631c9b()), Snapshot.__ne1a042f8b43d5e1b1f631c9b());
																bool flag22 = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
																if (flag22)
																{
																	bool flag23 = Snapshot.__ne370e6feaa82435cd4e2ffd9() == null;
																	if (flag23)
																	{
																		this.SetItemState(ItemId.Results, ItemState.Pending);
																		ApplicationModel.__n87cf0485a965650b3ff1c6f5 pidResults = new ApplicationModel.__n87cf0485a965650b3ff1c6f5();
																		List<int> list = new List<int>();
																		foreach (ApplicationModel.ItemKey l in AppCore.Clock.__na634778e83ea57304d29693f().__nb5c5d1c013ef2341cc14e941())
																		{
																			bool flag24 = this.cancelled;
																			if (flag24)
																			{
																				return;
																			}
																			bool flag25 = l is ApplicationModel.__n346b2692625b3d1f4cc5d17f;
																			if (flag25)
																			{
																				bool flag26 = list.Contains(l.__ndec1fa1068770f88438f66c7()) || ApplicationModel.AppInfo.__nafb0f6f36912b1a52189af49(l) || l == ApplicationModel.ItemKey.__n656679af9838f3e11d669ba7().__nf7b539980ffcbc74949e42f9 || l == ApplicationModel.ItemKey.__n656679af9838f3e11d669ba7().__n9011d0a95f31372a374d2349 || l == ApplicationModel.ItemKey.__n656679af9838f3e11d669ba7().__n87dbd2dcd1a41752d048251f;
																				if (flag26)
																				{
																					continue;
																				}
																				list.Add(l.__ndec1fa1068770f88438f66c7());
																			}
																			ApplicationModel.ItemKey pid = l;
																			RunWithRetry(() => pidResults.Add(AppCore.Clock.__na634778e83ea57304d29693f().__n706a2dbe8d3bbefca376a964(pid)));
																		}
																		Snapshot.__n9bf4d689ddc3865124d99f1b(pidResults);
																	}
																	bool flag27 = this.cancelled;
																	if (!flag27)
																	{
																		this.view.SetItemData(ItemId.Results, GetItemState(Snapshot.__ne370e6feaa82435cd4e2ffd9()), Snapshot.__ne370e6feaa82435cd4e2ffd9());
																		Snapshot.__nb96ee1721c1195dbddd20a9b(DateTime.Now);
																		Snapshot.__nb68d056770a820ffe71b5c11(true);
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
				this.SetItemState(this.lastItem, ItemState.Unknown);
			}
			finally
			{
				this.refreshing = false;
				bool flag28 = Snapshot.__n69442ba070030f4f4ecbb854();
				if (flag28)
				{
					this.OnStatusChanged(EventArgs.Empty);
				}
			}
		}

		private static void RunWithRetry(Action action)
		{
			try
			{
				VehicleConnector.ExecuteWithNoDataRetry(false, action);
			}
			catch (ApplicationModel.__n9ddee67f21f22b7d7795f6f6)
			{
				throw;
			}
			catch (ApplicationModel.__n7eddc22b5fb2e3edcb7fbd4f)
			{
				throw;
			}
			catch (Exception e)
			{
				bool flag = AppCore.Clock.__nd9ed4910d9606dc2eba9e140().__nb8d671a1868784be5c9469cb();
				if (flag)
				{
					AppCore.ErrorReporter.__n42dd5ec2e9d65c7d4827d498(e);
				}
				else
				{
					throw;
				}
			}
		}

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
				bool flag2 = obj is ApplicationModel.__nbe09b0ecdafb69ffca8464eb;
				if (flag2)
				{
					result = ItemState.Filled;
				}
				else
				{
					bool flag3 = obj is ApplicationModel.__n90f82c0b853b4696a0d9cb0f;
					if (flag3)
					{
						bool flag4 = ((ApplicationModel.__n90f82c0b853b4696a0d9cb0f)obj).__n277f8da4237461e0d291b484() == 0;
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
						bool flag5 = obj is ApplicationModel.__na7f9045547466ec8dd4ae6db;
						if (flag5)
						{
							ApplicationModel.__na7f9045547466ec8dd4ae6db _na7f9045547466ec8dd4ae6db = (ApplicationModel.__na7f9045547466ec8dd4ae6db)obj;
							bool flag6 = _na7f9045547466ec8dd4ae6db.__n95c0edc20df413fc0349ce0a() == null || _na7f9045547466ec8dd4ae6db.__n95c0edc20df413fc0349ce0a().Count == 0;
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
							bool flag7 = obj is ApplicationModel.__n204529e227bfa1a4d4f2a5ed;
							if (flag7)
							{
								ApplicationModel.__n204529e227bfa1a4d4f2a5ed _n204529e227bfa1a4d4f2a5ed = (ApplicationModel.__n204529e227bfa1a4d4f2a5ed)obj;
								bool flag8 = _n204529e227bfa1a4d4f2a5ed.__n3a2f807d2d61f09f176acd3b() == null || _n204529e227bfa1a4d4f2a5ed.__n3a2f807d2d61f09f176acd3b().Count == 0;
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
								bool flag9 = obj is ApplicationModel.__n6aa587ace10ce4ecceee3449;
								if (flag9)
								{
									bool flag10 = ((ApplicationModel.__n6aa587ace10ce4ecceee3449)obj).__n8be629be6ad8b3aa13bc2b0b() == 0;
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
										bool flag12 = string.IsNullOrEmpty(report.__n61d66e54158d6187b10d9fd0().__n0dda05a554e684b4678aeb99()) && report.__n61d66e54158d6187b10d9fd0().__n524a7f8ce5542c1282e7a153().Count == 0 && report.__n61d66e54158d6187b10d9fd0().__nc6183878498d06c6f9ec3681().Count == 0 && report.__nc67aef02914e307cd2f63de5().__n8be629be6ad8b3aa13bc2b0b() == 0;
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
										bool flag13 = obj is ApplicationModel.__n87cf0485a965650b3ff1c6f5;
										if (flag13)
										{
											bool flag14 = ((ApplicationModel.__n87cf0485a965650b3ff1c6f5)obj).Count == 0;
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

		private void OnStatusChanged(EventArgs e)
		{
			EventHandler eventHandler = this.StatusChanged;
			bool flag = eventHandler != null;
			if (flag)
			{
				eventHandler(this, e);
			}
		}

		static ItemStateController()
		{
			ItemKeyPrimary = StringTable.DecodeText040();
			ItemKeySecondary = StringTable.DecodeText63();
			Snapshot = null;
			cachedVersion = 0;
		}

		private static void UpdateCachedVersion()
		{
			Snapshot.__ndbe1a1818131dbccf712ad7d(AppCore.Clock.__n04a25bf5aa8dd2c91a95e462().__n17163a9ac94203b410878165());
		}

		private static void PublishSelection()
		{
			ApplicationModel.__n568cf9f25c2820f6296155c9 n568cf9f25c2820f6296155c = null;
			bool flag;
			List<ApplicationModel.__n004ba3febd5f66b10aac8c7f> list = AppCore.Vehicles.GetEnhancedNetworks(out flag);
			bool flag2 = list != null && list.Count > 0;
			if (flag2)
			{
				n568cf9f25c2820f6296155c = new ApplicationModel.__n568cf9f25c2820f6296155c9();
				n568cf9f25c2820f6296155c.__n210a9fe9d070085b444bf2bd(AppCore.Clock.__ne2f4510b9d2f02ad7433d39d().__nb22d1738eebb1fe19abafac5().__nf8433273d51b9e10ec9f299e());
				n568cf9f25c2820f6296155c.__n521b1b7853da156bfb47a2ba(flag);
				n568cf9f25c2820f6296155c.__n885f40dd3709aff2f3ca9504(new HashSet<ApplicationModel.__ncabe0920fd3bf2628d7c76e5>(from l in list
				select l.__n479a85dc609463de10350715()));
			}
			ApplicationModel.__n90f82c0b853b4696a0d9cb0f n90f82c0b853b4696a0d9cb = AppCore.Clock.__n04a25bf5aa8dd2c91a95e462().__n706a2dbe8d3bbefca376a964(n568cf9f25c2820f6296155c, null);
			Snapshot.__n6a99a042ba07a99c439b7949(n90f82c0b853b4696a0d9cb);
			TroubleCodeReporter.ReportTroubleCodes(n90f82c0b853b4696a0d9cb, AppCore.ConnectionService.__nc940466943a84804ab05fc0e());
		}

		private static void UpdateSecondaryEntry()
		{
			Snapshot.__n75cf881783bfdfbe7a11a8b2(AppCore.Clock.__n0e4f6ee9d8e83f4a4be66101().__n706a2dbe8d3bbefca376a964(0));
		}

		private static void UpdatePrimaryEntry()
		{
			Snapshot.__n2f453680205b7b88b921c089(AppCore.Clock.__n92fd75c2ba124401f48849c9().__n3cf10591e874bab905adfe97());
		}

		private static void UpdateTertiaryEntry()
		{
			Snapshot.__n3cfa6184d0647d28689d5c22(AppCore.Clock.__n89064eb2b0d8cc00da139fd0().__n3cf10591e874bab905adfe97());
		}

		private static void UpdateQuaternaryEntry()
		{
			Snapshot.__n183c83371f61bf74c9ddaec1(AppCore.Clock.__na58987becc696f876c7b9c68().__n3cf10591e874bab905adfe97());
		}
	}
}
