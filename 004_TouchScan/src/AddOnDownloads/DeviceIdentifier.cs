using System;
using System.Security.Cryptography;
using System.Text;

using Android.Provider;

using WelmeBex.Mobile.Applications;

namespace AddOnDownloads
{
    /// <summary>
    /// Identifies the phone to the content server without sending its Android id itself.
    /// </summary>
    static class DeviceIdentifier
    {
        internal static string ComputeDeviceHash()
        {
            string androidId = Settings.Secure.GetString(StaticApplication.CurrentApp.ContentResolver, Settings.Secure.AndroidId) ?? string.Empty;
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(string.Concat(StaticApplication.CurrentApp.PackageName, androidId)));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }
    }
}
