/*
 * Exposes thirty-nine readonly strings as named fields, each taken from its own distinct
 * StringTable method when the class's static fields are initialized. Callers read the named fields
 * instead of calling StringTable directly, so each call runs only once.
 */
namespace App.Devices
{
	/// <summary>
	/// There is no static constructor, so the runtime may run these initializers at any point
	/// before the first field is read. Each initializer still runs exactly once, in the order
	/// written.
	/// </summary>
	internal static class DeviceTexts
	{
		/// <summary>
		/// The fields are readonly, so each value is fixed after initialization. If any StringTable
		/// call throws, the type fails to initialize and every later read of any field here throws
		/// TypeInitializationException.
		/// </summary>
		internal static readonly string Text01 = App.Strings.StringTable.ymz();
		internal static readonly string Text02 = App.Strings.StringTable.yna();
		internal static readonly string Text03 = App.Strings.StringTable.ynb();
		internal static readonly string Text04 = App.Strings.StringTable.ync();
		internal static readonly string Text05 = App.Strings.StringTable.ynd();
		internal static readonly string Text06 = App.Strings.StringTable.yne();
		internal static readonly string Text07 = App.Strings.StringTable.ynf();
		internal static readonly string Text08 = App.Strings.StringTable.yng();
		internal static readonly string Text09 = App.Strings.StringTable.ynh();
		internal static readonly string Text10 = App.Strings.StringTable.yni();
		internal static readonly string Text11 = App.Strings.StringTable.ynj();
		internal static readonly string Text12 = App.Strings.StringTable.ynk();
		internal static readonly string Text13 = App.Strings.StringTable.ynl();
		internal static readonly string Text14 = App.Strings.StringTable.ynm();
		internal static readonly string Text15 = App.Strings.StringTable.ynn();
		internal static readonly string Text16 = App.Strings.StringTable.yno();
		internal static readonly string Text17 = App.Strings.StringTable.ynp();
		internal static readonly string Text18 = App.Strings.StringTable.ynq();
		internal static readonly string Text19 = App.Strings.StringTable.ynr();
		internal static readonly string Text20 = App.Strings.StringTable.yns();
		internal static readonly string Text21 = App.Strings.StringTable.ynt();
		internal static readonly string Text22 = App.Strings.StringTable.ynu();
		internal static readonly string Text23 = App.Strings.StringTable.ynv();
		internal static readonly string Text24 = App.Strings.StringTable.ynw();
		internal static readonly string Text25 = App.Strings.StringTable.ynx();
		internal static readonly string Text26 = App.Strings.StringTable.yny();
		internal static readonly string Text27 = App.Strings.StringTable.ynz();
		internal static readonly string Text28 = App.Strings.StringTable.yoa();
		internal static readonly string Text29 = App.Strings.StringTable.yob();
		internal static readonly string Text30 = App.Strings.StringTable.yoc();
		internal static readonly string Text31 = App.Strings.StringTable.yod();
		internal static readonly string Text32 = App.Strings.StringTable.yoe();
		internal static readonly string Text33 = App.Strings.StringTable.yof();
		internal static readonly string Text34 = App.Strings.StringTable.yog();
		internal static readonly string Text35 = App.Strings.StringTable.yoh();
		internal static readonly string Text36 = App.Strings.StringTable.yoi();
		internal static readonly string Text37 = App.Strings.StringTable.yoj();
		internal static readonly string Text38 = App.Strings.StringTable.yok();
		/// <summary>
		/// Adding a field means adding one more initializer. Order matters only if an initializer
		/// reads another field of this class, and none here do.
		/// </summary>
		internal static readonly string Text39 = App.Strings.StringTable.yol();
	}
}
