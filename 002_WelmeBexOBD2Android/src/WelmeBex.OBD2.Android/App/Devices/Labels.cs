/*
 * Exposes label texts as static strings. Each is read once from StringTable when the class is
 * first used, and later reads see the same values.
 */
using WelmeBex.Resources.General;
using Android.App;
using Android.Content;
using App.Strings;

namespace App.Devices
{
    public static class Labels
    {
        public static readonly string Name = StringTable.LabelNameText();
        internal static readonly string Prefix = StringTable.LabelPrefixText();
        public static readonly string Suffix = StringTable.LabelSuffixText();
        public static readonly string Separator = StringTable.LabelSeparatorText();
        public static readonly string Unit = StringTable.ReadTextAt55384Len6();
        public static readonly string Format = StringTable.ReadTextAt78980Len6();
    }
}
