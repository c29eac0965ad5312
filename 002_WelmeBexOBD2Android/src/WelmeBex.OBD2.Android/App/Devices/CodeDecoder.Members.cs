namespace App.Devices
{
    // SAE J1979 service $08, control of on-board system, test or component: the request names a test id and five
    // data bytes ($00 when the test takes none); a module that runs the test answers with the test id ($48 TID ...).
    // TID $00 asks which tests are supported (a bitmap, as PIDs $00, $20...). TID $01: seal the evaporative system for
    // a leak test; TID $02: start a diesel particulate filter regeneration.
    internal partial class CodeDecoder
    {
        /// <summary>The request that asks which tests the modules support.</summary>
        internal static ab.RequestInfo SupportedRequest => new ab.RequestInfo(0x08, 0x00, 0, 0, 0, 0, 0);
    }
}
