using WelmeBex.Resources.General;

namespace TroubleCodeText
{
    /// <summary>
    /// The headers of the sections of the trouble code list, one a <see cref="ApplicationModel.TroubleCodeType"/>
    /// </summary>
    internal static class SectionHeaders
    {
        internal static string GetPermanentText()
        {
            return Strings.ConfirmedCodesText;
        }

        internal static string GetPendingText()
        {
            return Strings.PendingCodesText;
        }

        internal static string GetHistoricalText()
        {
            return Strings.HistoricalCodesText;
        }

        internal static string GetPendingSupplementalText()
        {
            return Strings.EnhancedPendingCodesText;
        }

        internal static string GetPermanentSupplementalText()
        {
            return Strings.EnhancedConfirmedCodesText;
        }
    }
}
