/*
 * Wraps an Android shared-preferences store with typed properties for connection and device
 * options. Each property converts its stored text or number and, where it checks the value, falls
 * back to a default when the value is missing or unparsable. Key names are resolved once in the
 * static constructor from StringTable, so every property and binding uses the same key text.
 * CreateBindings exposes most settings as PreferenceItem entries whose getter and setter delegates
 * mostly go through the typed properties, so their checks and change events also apply to edits
 * made through the bindings. Two events report changes: ModeChanged for Mode and ValueChanged for
 * TypedMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.Content;
using ApplicationModel;
using App.Devices;
using App.Helpers;
using App.Localization;

namespace Dashboards
{
	internal class DeviceSettings : PreferenceStore
	{
		/// <summary>
		/// Key fields are readonly and assigned only in the static constructor, which the runtime
		/// runs before any member of the type is used, so code in this class always sees them set.
		/// </summary>
		internal static readonly string ModeKey;

		internal static readonly string OperatingModeKey;

		/// <summary>
		/// This key holds an integer rather than an enum name; see TransportMode.
		/// </summary>
		private static readonly string TransportModeKey;

		internal static readonly string AutoConnectKey;

		internal static readonly string EndpointAddressKey;

		internal static readonly string EndpointPortKey;

		internal static readonly string ChoiceKey;

		internal static readonly string ExtraFlagKey;

		internal static readonly string ReservedKeyZ;

		internal static readonly string FeatureOneKey;

		internal static readonly string RetryCountKey;

		internal static readonly string FeatureTwoKey;

		internal static readonly string FeatureThreeKey;

		internal static readonly string TypedModeKey;

		internal static readonly string FeatureFourKey;

		internal static readonly string LastSsidKey;

		private static readonly string FeatureSixKey;

		internal static readonly string ReservedKeyA;

		internal static readonly string ReservedKeyB;

		internal static readonly string ReservedKeyC;

		internal static readonly string ReservedKeyD;

		internal static readonly string ReservedKeyE;

		internal static readonly string ReservedKeyF;

		internal static readonly string ReservedKeyG;

		internal static readonly string HostProfileKey;

		internal static readonly string FeatureSevenKey;

		internal static readonly string NetworkNameKey;

		internal static readonly string RouteKey;

		internal static readonly string FeatureEightKey;

		internal static readonly string LastUsbProductIdKey;

		private static readonly string FeatureNineKey;

		private static readonly string ConnectSilentlyKey;

		private static readonly string AlwaysPromptForCommunicationTypeKey;

		private static readonly string DisplayPersistentDeviceSelectionKey;

		private static readonly string ServiceModeInitiationKey;

		private static readonly string AutoReconnectKey;

		private static readonly string TimeoutKey;

		/// <summary>
		/// Raised by the Mode setter only when the stored mode actually changes; the payload
		/// carries the new value.
		/// </summary>
		internal event EventHandler<PayloadEventArgs> ModeChanged;

		protected void OnModeChanged(PayloadEventArgs args)
		{
			// Copying the delegate to a local means an unsubscribe on another thread between the
			// null check and the call cannot leave a null delegate to invoke.
			EventHandler<PayloadEventArgs> handler = this.ModeChanged;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// Raised only by the TypedMode setter, with the new LayoutMode, when the assigned value
		/// differs from the stored one.
		/// </summary>
		internal event EventHandler<ValueChangedEventArgs> ValueChanged;

		protected void OnValueChanged(ValueChangedEventArgs args)
		{
			EventHandler<ValueChangedEventArgs> handler = this.ValueChanged;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// Checks the raw stored text with Enum.IsDefined, which matches member names
		/// case-sensitively, while Mode parses ignoring case. A name stored in different casing
		/// therefore makes this false even though Mode still resolves it. With nothing stored, the
		/// default name Disabled makes this true.
		/// </summary>
		internal bool IsModeValid
		{
			get
			{
				string stored = base.GetString(DeviceSettings.ModeKey, ConnectionMode.Disabled.ToString());
				return Enum.IsDefined(typeof(ConnectionMode), stored);
			}
		}

		internal ConnectionMode Mode
		{
			get
			{
				ConnectionMode result;
				// Parses ignoring case; text that names no member falls back to Disabled instead
				// of throwing.
				if (!Enum.TryParse<ConnectionMode>(base.GetString(DeviceSettings.ModeKey, ConnectionMode.Disabled.ToString()), true, out result))
				{
					result = ConnectionMode.Disabled;
				}
				return result;
			}
			set
			{
				// Undefined values, such as an int cast outside the enum, are dropped without
				// storing anything or raising the event.
				if (Enum.IsDefined(typeof(ConnectionMode), value))
				{
					// The old value is read before the write so the comparison sees the previous
					// setting; assigning the same mode writes it again but raises no event.
					ConnectionMode oldValue = this.Mode;
					base.PutString(DeviceSettings.ModeKey, value.ToString());
					if (oldValue != value)
					{
						this.OnModeChanged(new PayloadEventArgs(value));
					}
				}
			}
		}

		internal NetworkEndpoint Endpoint
		{
			get
			{
				// Defaults come from the endpoint of ObdConnection.DefaultAdapter and apply per
				// part, so a bad address and a bad port fall back independently of each other.
				NetworkEndpoint defaults = ObdConnection.GetEndPoint(ObdConnection.DefaultAdapter);
				IPAddress value;
				if (!IPAddress.TryParse(base.GetString(DeviceSettings.EndpointAddressKey, defaults.Address.ToString()), out value))
				{
					value = defaults.Address;
				}
				int port;
				if (!int.TryParse(base.GetString(DeviceSettings.EndpointPortKey, defaults.Port.ToString()), out port))
				{
					port = defaults.Port;
				}
				else
				{
					// Port must lie in 1..65535: stored "70000" or "0" yields the default port,
					// while "8080" is kept.
					if (port <= 0 || port > 65535)
					{
						port = defaults.Port;
					}
				}
				return new NetworkEndpoint(value, port);
			}
			// Writes address and port as two separate strings; validation happens in the getter on
			// read, not here.
			set
			{
				base.PutString(DeviceSettings.EndpointAddressKey, value.Address.ToString());
				base.PutString(DeviceSettings.EndpointPortKey, value.Port.ToString());
			}
		}

		internal AdapterType Choice
		{
			get
			{
				// Starts from the default adapter, which is also the text used when the key is
				// absent.
				AdapterType nearestScan = ObdConnection.DefaultAdapter;
				Enum.TryParse<AdapterType>(base.GetString(DeviceSettings.ChoiceKey, nearestScan.ToString()), out nearestScan);
				return nearestScan;
			}
			set
			{
				// Only adapter kinds listed by ObdConnection.GetAdapterKinds are stored; any other
				// value is ignored silently and the previous choice remains.
				if (ObdConnection.GetAdapterKinds().Contains(value))
				{
					base.PutString(DeviceSettings.ChoiceKey, value.ToString());
				}
			}
		}

		public string LastSSID
		{
			get
			{
				// Returns an empty string when no SSID has been saved.
				return base.GetString(DeviceSettings.LastSsidKey, string.Empty);
			}
			set
			{
				base.PutString(DeviceSettings.LastSsidKey, value);
			}
		}

		internal DeviceStatus OperatingMode
		{
			get
			{
				// Stored as the enum name with default Automatic; Enum.Parse here is
				// case-sensitive and throws if the stored text names no DeviceStatus member.
				string @string = base.GetString(DeviceSettings.OperatingModeKey, DeviceStatus.Automatic.ToString());
				return (DeviceStatus)System.Enum.Parse(typeof(DeviceStatus), @string);
			}
			set
			{
				base.PutString(DeviceSettings.OperatingModeKey, value.ToString());
			}
		}

		internal DeviceStatus TransportMode
		{
			get
			{
				// Unlike OperatingMode, this DeviceStatus is stored as its integer value with
				// default 0, so the two keys hold different formats and are not interchangeable.
				return (DeviceStatus)this.GetInt(DeviceSettings.TransportModeKey, 0);
			}
			set
			{
				this.PutInt(DeviceSettings.TransportModeKey, (int)value);
			}
		}

		internal bool AutoConnect
		{
			get
			{
				// Defaults to true, unlike every other flag in this class, which defaults to
				// false.
				return this.GetBool(DeviceSettings.AutoConnectKey, true);
			}
			set
			{
				this.PutBool(DeviceSettings.AutoConnectKey, value);
			}
		}

		internal bool ExtraFlag
		{
			get
			{
				return this.GetBool(DeviceSettings.ExtraFlagKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.ExtraFlagKey, value);
			}
		}

		internal int RetryCount
		{
			get
			{
				// The count is kept as text, and the default text comes from StringTable.
				string s = base.GetString(DeviceSettings.RetryCountKey, StringTable.DecodeText0692());
				int result = 0;
				// TryParse sets result to 0 on failure, so unparsable text such as "abc" reads as
				// 0 retries.
				int.TryParse(s, out result);
				return result;
			}
			set
			{
				base.PutString(DeviceSettings.RetryCountKey, value.ToString());
			}
		}

		internal LayoutMode TypedMode
		{
			get
			{
				// Default is Manual; the same Enum.Parse rule as OperatingMode applies, so unknown
				// stored text throws.
				string @string = base.GetString(DeviceSettings.TypedModeKey, LayoutMode.Manual.ToString());
				return (LayoutMode)System.Enum.Parse(typeof(LayoutMode), @string);
			}
			set
			{
				// The current value is read first, so an unchanged assignment neither writes nor
				// raises ValueChanged; a change writes the name and then notifies.
				if (this.TypedMode != value)
				{
					base.PutString(DeviceSettings.TypedModeKey, value.ToString());
					this.OnValueChanged(new ValueChangedEventArgs(value));
				}
			}
		}

		internal bool FeatureOne
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureOneKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureOneKey, value);
			}
		}

		internal bool FeatureTwo
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureTwoKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureTwoKey, value);
			}
		}

		internal bool FeatureThree
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureThreeKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureThreeKey, value);
			}
		}

		internal bool FeatureFour
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureFourKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureFourKey, value);
			}
		}

		internal bool FeatureSix
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureSixKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureSixKey, value);
			}
		}

		internal bool ConnectSilently
		{
			get
			{
				return this.GetBool(DeviceSettings.ConnectSilentlyKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.ConnectSilentlyKey, value);
			}
		}

		internal bool AlwaysPromptForCommunicationType
		{
			get
			{
				return this.GetBool(DeviceSettings.AlwaysPromptForCommunicationTypeKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.AlwaysPromptForCommunicationTypeKey, value);
			}
		}

		internal bool DisplayPersistentDeviceSelection
		{
			get
			{
				return this.GetBool(DeviceSettings.DisplayPersistentDeviceSelectionKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.DisplayPersistentDeviceSelectionKey, value);
			}
		}

		internal LayoutMode DirectServiceModeInitiationPreference
		{
			get
			{
				LayoutMode result;
				// Parses ignoring case and falls back to default(LayoutMode), the zero value of
				// the enum, which is also the text used when nothing is stored.
				if (!Enum.TryParse<LayoutMode>(base.GetString(DeviceSettings.ServiceModeInitiationKey, default(LayoutMode).ToString()), true, out result))
				{
					result = default(LayoutMode);
				}
				return result;
			}
			set
			{
				base.PutString(DeviceSettings.ServiceModeInitiationKey, value.ToString());
			}
		}

		internal bool AutoReconnect
		{
			get
			{
				return this.GetBool(DeviceSettings.AutoReconnectKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.AutoReconnectKey, value);
			}
		}

		internal int Timeout
		{
			get
			{
				// Defaults to 2000 when nothing is stored; the setter stores the int as given.
				return this.GetInt(DeviceSettings.TimeoutKey, 2000);
			}
			set
			{
				this.PutInt(DeviceSettings.TimeoutKey, value);
			}
		}

		internal IList<PreferenceItem> CreateBindings()
		{
			// Each entry pairs a key with getter and setter delegates. Most delegates go through
			// the typed properties, so a write through a binding gets the same checks and events;
			// for example, WriteMode ends in the Mode setter and may raise ModeChanged. The plain
			// PreferenceItem entries carry raw strings instead.
			List<PreferenceItem> list = new List<PreferenceItem>
			{
				new PreferenceItem
				{
					// The endpoint address and port entries below read and write raw text without
					// Endpoint's parsing or port range check, so text stored through them is only
					// replaced by defaults when Endpoint is read.
					Key = DeviceSettings.LastSsidKey, 
					Getter = new Func<string>(this.ReadLastSsid), 
					Setter = new Action<string>(this.WriteLastSsid)
				}, 
				new EnumPreference<ConnectionMode>(DeviceSettings.ModeKey, new Func<ConnectionMode>(this.ReadMode), new Action<ConnectionMode>(this.WriteMode)), 
				new PreferenceItem
				{
					Key = DeviceSettings.EndpointAddressKey, 
					Getter = new Func<string>(this.ReadEndpointAddress), 
					Setter = new Action<string>(this.WriteEndpointAddress)
				}, 
				new PreferenceItem
				{
					Key = DeviceSettings.EndpointPortKey, 
					Getter = new Func<string>(this.ReadEndpointPort), 
					Setter = new Action<string>(this.WriteEndpointPort)
				}, 
				new EnumPreference<AdapterType>(DeviceSettings.ChoiceKey, new Func<AdapterType>(this.ReadChoice), new Action<AdapterType>(this.WriteChoice)), 
				new EnumPreference<DeviceStatus>(DeviceSettings.OperatingModeKey, new Func<DeviceStatus>(this.ReadOperatingMode), new Action<DeviceStatus>(this.WriteOperatingMode)), 
				new EnumPreference<DeviceStatus>(DeviceSettings.TransportModeKey, new Func<DeviceStatus>(this.ReadTransportMode), new Action<DeviceStatus>(this.WriteTransportMode)), 
				new BoolPreference(DeviceSettings.AutoConnectKey, new Func<bool>(this.ReadAutoConnect), new Action<bool>(this.WriteAutoConnect)), 
				new BoolPreference(DeviceSettings.ExtraFlagKey, new Func<bool>(this.ReadExtraFlag), new Action<bool>(this.WriteExtraFlag)), 
				new IntPreference(DeviceSettings.RetryCountKey, new Func<int>(this.ReadRetryCount), new Action<int>(this.WriteRetryCount)), 
				new EnumPreference<LayoutMode>(DeviceSettings.TypedModeKey, new Func<LayoutMode>(this.ReadTypedMode), new Action<LayoutMode>(this.WriteTypedMode)), 
				new BoolPreference(DeviceSettings.FeatureOneKey, new Func<bool>(this.ReadFeatureOne), new Action<bool>(this.WriteFeatureOne)), 
				new BoolPreference(DeviceSettings.FeatureTwoKey, new Func<bool>(this.ReadFeatureTwo), new Action<bool>(this.WriteFeatureTwo)), 
				new BoolPreference(DeviceSettings.FeatureThreeKey, new Func<bool>(this.ReadFeatureThree), new Action<bool>(this.WriteFeatureThree)), 
				new BoolPreference(DeviceSettings.FeatureFourKey, new Func<bool>(this.ReadFeatureFour), new Action<bool>(this.WriteFeatureFour)), 
				new BoolPreference(DeviceSettings.ConnectSilentlyKey, new Func<bool>(this.ReadConnectSilently), new Action<bool>(this.WriteConnectSilently)), 
				new BoolPreference(DeviceSettings.AlwaysPromptForCommunicationTypeKey, new Func<bool>(this.ReadAlwaysPromptForCommunicationType), new Action<bool>(this.WriteAlwaysPromptForCommunicationType)), 
				new BoolPreference(DeviceSettings.DisplayPersistentDeviceSelectionKey, new Func<bool>(this.ReadDisplayPersistentDeviceSelection), new Action<bool>(this.WriteDisplayPersistentDeviceSelection)), 
				new EnumPreference<LayoutMode>(DeviceSettings.ServiceModeInitiationKey, new Func<LayoutMode>(this.ReadDirectServiceModeInitiationPreference), new Action<LayoutMode>(this.WriteDirectServiceModeInitiationPreference)), 
				new BoolPreference(DeviceSettings.AutoReconnectKey, new Func<bool>(this.ReadAutoReconnect), new Action<bool>(this.WriteAutoReconnect)), 
				new IntPreference(DeviceSettings.TimeoutKey, new Func<int>(this.ReadTimeout), new Action<int>(this.WriteTimeout))
			};
			// Host profile, route, network name and USB product id bindings are appended after the
			// device entries, so they come last in the returned list.
			list.AddRange(this.CreateHostBindings());
			return list;
		}

		/// <summary>
		/// All reads and writes go through the shared preferences handed to the base store.
		/// </summary>
		internal DeviceSettings(ISharedPreferences prefs) : base(prefs)
		{
		}

		internal HostProfile HostProfile
		{
			get
			{
				// A new HostProfile is built on each read from the stored address text, with the
				// default profile's address as fallback, and is then given the FeatureSeven and
				// FeatureEight flags. This property has no setter, so changes to the returned
				// object are not saved by it; SetHostProfileName and the flag properties write the
				// stored values.
				HostProfile profile = new HostProfile(base.GetString(DeviceSettings.HostProfileKey, HostProfile.GetDefault().GetAddress()));
				profile.SetFeatureSeven(this.FeatureSeven);
				profile.SetFeatureEight(this.FeatureEight);
				return profile;
			}
		}

		internal bool FeatureSeven
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureSevenKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureSevenKey, value);
			}
		}

		internal bool FeatureEight
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureEightKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureEightKey, value);
			}
		}

		internal RouteBinding Route
		{
			get
			{
				RouteEntry defaults = RouteEntry.GetDefault();
				// The stored route text is parsed with RouteEntry.TryParse, and the default entry
				// is used on failure. The result is paired with the stored network name, or
				// NetworkConstants.DefaultNetworkName when none is stored.
				string instanceString = base.GetString(DeviceSettings.RouteKey, defaults.ToString());
				RouteEntry instance = null;
				if (!RouteEntry.TryParse(instanceString, ref instance))
				{
					instance = defaults;
				}
				return new RouteBinding(instance, base.GetString(DeviceSettings.NetworkNameKey, NetworkConstants.DefaultNetworkName));
			}
		}

		public int LastUsbProductId
		{
			get
			{
				// Returns -1 when no product id has been saved.
				return this.GetInt(DeviceSettings.LastUsbProductIdKey, -1);
			}
			set
			{
				this.PutInt(DeviceSettings.LastUsbProductIdKey, value);
			}
		}

		internal bool FeatureNine
		{
			get
			{
				return this.GetBool(DeviceSettings.FeatureNineKey, false);
			}
			set
			{
				this.PutBool(DeviceSettings.FeatureNineKey, value);
			}
		}

		/// <summary>
		/// Writes under the same key the HostProfile getter reads, so the next HostProfile read
		/// reflects the new name.
		/// </summary>
		internal void SetHostProfileName(string value)
		{
			base.PutString(DeviceSettings.HostProfileKey, value);
		}

		/// <summary>
		/// CreateBindings appends this list to its own. The host profile, route and network name
		/// entries use raw strings, so RouteEntry parsing happens only when Route is read.
		/// </summary>
		private IList<PreferenceItem> CreateHostBindings()
		{
			return new List<PreferenceItem>
			{
				new PreferenceItem
				{
					Key = DeviceSettings.HostProfileKey, 
					Getter = new Func<string>(this.ReadHostProfileName), 
					Setter = new Action<string>(this.WriteHostProfileName)
				}, 
				new BoolPreference(DeviceSettings.FeatureSevenKey, new Func<bool>(this.ReadFeatureSeven), new Action<bool>(this.WriteFeatureSeven)), 
				new BoolPreference(DeviceSettings.FeatureEightKey, new Func<bool>(this.ReadFeatureEight), new Action<bool>(this.WriteFeatureEight)), 
				new PreferenceItem
				{
					Key = DeviceSettings.RouteKey, 
					Getter = new Func<string>(this.ReadRouteEntry), 
					Setter = new Action<string>(this.WriteRouteEntry)
				}, 
				new PreferenceItem
				{
					Key = DeviceSettings.NetworkNameKey, 
					Getter = new Func<string>(this.ReadNetworkName), 
					Setter = new Action<string>(this.WriteNetworkName)
				}, 
				new IntPreference(DeviceSettings.LastUsbProductIdKey, new Func<int>(this.ReadLastUsbProductId), new Action<int>(this.WriteLastUsbProductId))
			};
		}

		/// <summary>
		/// Runs once before the type is first used; each key text is obtained from StringTable
		/// here, so the fields are set before any property, binding or instance constructor runs.
		/// </summary>
		static DeviceSettings()
		{
			DeviceSettings.ModeKey = StringTable.DecodeText0382();
			DeviceSettings.OperatingModeKey = StringTable.DecodeText0392();
			DeviceSettings.TransportModeKey = StringTable.DecodeText0402();
			DeviceSettings.AutoConnectKey = StringTable.DecodeText0412();
			DeviceSettings.EndpointAddressKey = StringTable.DecodeText0422();
			DeviceSettings.EndpointPortKey = StringTable.DecodeText0432();
			DeviceSettings.ChoiceKey = StringTable.DecodeText0442();
			DeviceSettings.ExtraFlagKey = StringTable.DecodeText0452();
			DeviceSettings.ReservedKeyZ = StringTable.DecodeText0462();
			DeviceSettings.FeatureOneKey = StringTable.DecodeText0472();
			DeviceSettings.RetryCountKey = StringTable.DecodeText0482();
			DeviceSettings.FeatureTwoKey = StringTable.DecodeText0492();
			DeviceSettings.FeatureThreeKey = StringTable.DecodeText0502();
			DeviceSettings.TypedModeKey = StringTable.DecodeText0512();
			DeviceSettings.FeatureFourKey = StringTable.DecodeText0522();
			DeviceSettings.LastSsidKey = StringTable.DecodeText0532();
			DeviceSettings.FeatureSixKey = StringTable.DecodeText0542();
			DeviceSettings.ReservedKeyA = StringTable.DecodeText0552();
			DeviceSettings.ReservedKeyB = StringTable.DecodeText0562();
			DeviceSettings.ReservedKeyC = StringTable.DecodeText0572();
			DeviceSettings.ReservedKeyD = StringTable.DecodeText0582();
			DeviceSettings.ReservedKeyE = StringTable.DecodeText0592();
			DeviceSettings.ReservedKeyF = StringTable.DecodeText0602();
			DeviceSettings.ReservedKeyG = StringTable.DecodeText0612();
			DeviceSettings.HostProfileKey = StringTable.DecodeText0622();
			DeviceSettings.FeatureSevenKey = StringTable.DecodeText0632();
			DeviceSettings.NetworkNameKey = StringTable.DecodeText0642();
			DeviceSettings.RouteKey = StringTable.DecodeText0652();
			DeviceSettings.FeatureEightKey = StringTable.DecodeText0662();
			DeviceSettings.LastUsbProductIdKey = StringTable.DecodeText0672();
			DeviceSettings.FeatureNineKey = StringTable.DecodeText0682();
			DeviceSettings.ConnectSilentlyKey = StringTable.DecodeText2612();
			DeviceSettings.AlwaysPromptForCommunicationTypeKey = StringTable.DecodeText2622();
			DeviceSettings.DisplayPersistentDeviceSelectionKey = StringTable.DecodeText2632();
			DeviceSettings.ServiceModeInitiationKey = StringTable.DecodeText2642();
			DeviceSettings.AutoReconnectKey = StringTable.DecodeText2652();
			DeviceSettings.TimeoutKey = StringTable.DecodeText2662();
		}

		/// <summary>
		/// The Read and Write methods below give CreateBindings method-group delegates; most of
		/// them simply forward to the matching property.
		/// </summary>
		private string ReadLastSsid()
		{
			return this.LastSSID;
		}

		private void WriteLastSsid(string value)
		{
			this.LastSSID = value;
		}

		private ConnectionMode ReadMode()
		{
			return this.Mode;
		}

		/// <summary>
		/// Going through Mode means undefined values are dropped and ModeChanged fires only on a
		/// real change.
		/// </summary>
		private void WriteMode(ConnectionMode value)
		{
			this.Mode = value;
		}

		private string ReadEndpointAddress()
		{
			// Returns the stored text as is, with the default adapter's address as fallback, and
			// does not check that it is a valid IP address.
			return base.GetString(DeviceSettings.EndpointAddressKey, ObdConnection.GetEndPoint(ObdConnection.DefaultAdapter).Address.ToString());
		}

		private void WriteEndpointAddress(string value)
		{
			base.PutString(DeviceSettings.EndpointAddressKey, value);
		}

		private string ReadEndpointPort()
		{
			// Returns the stored port text as is, with the default adapter's port as fallback, and
			// applies no range check.
			return base.GetString(DeviceSettings.EndpointPortKey, ObdConnection.GetEndPoint(ObdConnection.DefaultAdapter).Port.ToString());
		}

		private void WriteEndpointPort(string value)
		{
			base.PutString(DeviceSettings.EndpointPortKey, value);
		}

		private AdapterType ReadChoice()
		{
			return this.Choice;
		}

		/// <summary>
		/// Going through Choice means adapter kinds not offered by GetAdapterKinds are ignored.
		/// </summary>
		private void WriteChoice(AdapterType value)
		{
			this.Choice = value;
		}

		private DeviceStatus ReadOperatingMode()
		{
			return this.OperatingMode;
		}

		private void WriteOperatingMode(DeviceStatus value)
		{
			this.OperatingMode = value;
		}

		private DeviceStatus ReadTransportMode()
		{
			return this.TransportMode;
		}

		private void WriteTransportMode(DeviceStatus value)
		{
			this.TransportMode = value;
		}

		private bool ReadAutoConnect()
		{
			return this.AutoConnect;
		}

		private void WriteAutoConnect(bool value)
		{
			this.AutoConnect = value;
		}

		private bool ReadExtraFlag()
		{
			return this.ExtraFlag;
		}

		private void WriteExtraFlag(bool value)
		{
			this.ExtraFlag = value;
		}

		private int ReadRetryCount()
		{
			return this.RetryCount;
		}

		private void WriteRetryCount(int value)
		{
			this.RetryCount = value;
		}

		private LayoutMode ReadTypedMode()
		{
			return this.TypedMode;
		}

		private void WriteTypedMode(LayoutMode value)
		{
			// Going through TypedMode means ValueChanged fires only when the value changes.
			this.TypedMode = value;
		}

		private bool ReadFeatureOne()
		{
			return this.FeatureOne;
		}

		private void WriteFeatureOne(bool value)
		{
			this.FeatureOne = value;
		}

		private bool ReadFeatureTwo()
		{
			return this.FeatureTwo;
		}

		private void WriteFeatureTwo(bool value)
		{
			this.FeatureTwo = value;
		}

		private bool ReadFeatureThree()
		{
			return this.FeatureThree;
		}

		private void WriteFeatureThree(bool value)
		{
			this.FeatureThree = value;
		}

		private bool ReadFeatureFour()
		{
			return this.FeatureFour;
		}

		private void WriteFeatureFour(bool value)
		{
			this.FeatureFour = value;
		}

		private string ReadHostProfileName()
		{
			// Returns the raw stored host profile address text, with the same default the
			// HostProfile getter uses.
			return base.GetString(DeviceSettings.HostProfileKey, HostProfile.GetDefault().GetAddress());
		}

		private void WriteHostProfileName(string value)
		{
			base.PutString(DeviceSettings.HostProfileKey, value);
		}

		private bool ReadFeatureSeven()
		{
			return this.FeatureSeven;
		}

		private void WriteFeatureSeven(bool value)
		{
			this.FeatureSeven = value;
		}

		private bool ReadFeatureEight()
		{
			return this.FeatureEight;
		}

		private void WriteFeatureEight(bool value)
		{
			this.FeatureEight = value;
		}

		private string ReadRouteEntry()
		{
			// Returns the raw stored route text; an unparsable value is kept here and is replaced
			// by the default only inside Route.
			return base.GetString(DeviceSettings.RouteKey, RouteEntry.GetDefault().ToString());
		}

		private void WriteRouteEntry(string value)
		{
			base.PutString(DeviceSettings.RouteKey, value);
		}

		private string ReadNetworkName()
		{
			return base.GetString(DeviceSettings.NetworkNameKey, NetworkConstants.DefaultNetworkName);
		}

		private void WriteNetworkName(string value)
		{
			base.PutString(DeviceSettings.NetworkNameKey, value);
		}

		private int ReadLastUsbProductId()
		{
			return this.LastUsbProductId;
		}

		private void WriteLastUsbProductId(int value)
		{
			this.LastUsbProductId = value;
		}

		private bool ReadConnectSilently()
		{
			return this.ConnectSilently;
		}

		private void WriteConnectSilently(bool value)
		{
			this.ConnectSilently = value;
		}

		private bool ReadAlwaysPromptForCommunicationType()
		{
			return this.AlwaysPromptForCommunicationType;
		}

		private void WriteAlwaysPromptForCommunicationType(bool value)
		{
			this.AlwaysPromptForCommunicationType = value;
		}

		private bool ReadDisplayPersistentDeviceSelection()
		{
			return this.DisplayPersistentDeviceSelection;
		}

		private void WriteDisplayPersistentDeviceSelection(bool value)
		{
			this.DisplayPersistentDeviceSelection = value;
		}

		private LayoutMode ReadDirectServiceModeInitiationPreference()
		{
			return this.DirectServiceModeInitiationPreference;
		}

		private void WriteDirectServiceModeInitiationPreference(LayoutMode value)
		{
			this.DirectServiceModeInitiationPreference = value;
		}

		private bool ReadAutoReconnect()
		{
			return this.AutoReconnect;
		}

		private void WriteAutoReconnect(bool value)
		{
			this.AutoReconnect = value;
		}

		private int ReadTimeout()
		{
			return this.Timeout;
		}

		private void WriteTimeout(int value)
		{
			this.Timeout = value;
		}
	}
}
