/*
 * Ten readonly strings, each from its own StringTable method, set once by static field
 * initializers in the order written. If any call throws, the type fails to initialize and every
 * later field read throws TypeInitializationException.
 */
namespace App.Devices
{
	internal static class UiTexts
	{
		internal static readonly string Text01 = App.Strings.StringTable.ymp();
		internal static readonly string Text02 = App.Strings.StringTable.ymq();
		internal static readonly string Text03 = App.Strings.StringTable.ymr();
		internal static readonly string Text04 = App.Strings.StringTable.yms();
		internal static readonly string Text05 = App.Strings.StringTable.ymt();
		internal static readonly string Text06 = App.Strings.StringTable.ymu();
		internal static readonly string Text07 = App.Strings.StringTable.ymv();
		internal static readonly string Text08 = App.Strings.StringTable.ymw();
		internal static readonly string Text09 = App.Strings.StringTable.ymx();
		internal static readonly string Text10 = App.Strings.StringTable.ymy();
	}
}
