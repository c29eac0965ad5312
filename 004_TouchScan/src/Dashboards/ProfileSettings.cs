/*
 * Keeps a configuration path and the currently loaded ConfigDocument on top of shared preferences.
 * Load reads the document from a file path. It falls back to a default document when the file is
 * missing or loading throws, and a stored preference picks that default's kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using ApplicationModel;
using App.Localization;

namespace Dashboards
{
	internal partial class ProfileSettings : PreferenceStore
	{
		private static readonly string DocumentKindKey;

		internal static readonly string ConfigFileKey;

		private ConfigDocument document;

		internal ConfigDocument Document
		{
			get
			{
				return this.document;
			}
			set
			{
				this.document = value;
			}
		}

		private ConfigDocument DefaultDocument
		{
			get
			{
				ConfigDocument result;
				// Secondary is chosen only when the stored kind equals the StringTable text,
				// compared ignoring case in the current culture; any other text, or any exception,
				// gives Primary. Prepare runs outside the try, so its exceptions propagate.
				try
				{
					string @string = base.GetString(ProfileSettings.DocumentKindKey, StringTable.DecodeText0362());
					result = (StringTable.DecodeText0372().Equals(@string, StringComparison.CurrentCultureIgnoreCase) ? 
						ConfigDocument.Secondary() : ConfigDocument.Primary());
				}
				catch
				{
					result = ConfigDocument.Primary();
				}
				return result.Prepare();
			}
		}

		internal string ConfigPath
		{
			get
			{
				return base.GetString(ProfileSettings.ConfigFileKey, StringTable.DecodeText0352());
			}
			set
			{
				base.PutString(ProfileSettings.ConfigFileKey, value);
			}
		}

		internal void Load(string name)
		{
			if (File.Exists(name))
			{
				try
				{
					this.Document = ConfigDocument.Load(name);
					return;
				}
				catch
				{
					// Any exception from ConfigDocument.Load is swallowed, and the default
					// document is used instead.
					this.Document = this.DefaultDocument;
					return;
				}
			}
			this.Document = this.DefaultDocument;
		}

		internal IList<PreferenceItem> CreateBindings()
		{
			return new List<PreferenceItem>
			{
				new PreferenceItem
				{
					Key = ProfileSettings.ConfigFileKey, 
					Getter = new Func<string>(this.ReadConfigPath), 
					Setter = new Action<string>(this.WriteConfigPath)
				}
			};
		}

		internal ProfileSettings(ISharedPreferences prefs) : base(prefs)
		{
		}

		static ProfileSettings()
		{
			ProfileSettings.DocumentKindKey = StringTable.DecodeText0332();
			ProfileSettings.ConfigFileKey = StringTable.DecodeText0342();
		}

		private string ReadConfigPath()
		{
			return this.ConfigPath;
		}

		private void WriteConfigPath(string value)
		{
			this.ConfigPath = value;
		}
	}
}
