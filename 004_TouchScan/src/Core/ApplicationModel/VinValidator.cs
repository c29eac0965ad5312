using System.Linq;

namespace ApplicationModel
{
    /// <summary>
    /// Checks a vehicle identification number (ISO 3779): 17 characters, digits and capital letters but I, O and Q
    /// </summary>
    internal static class VinValidator
    {
        private const int VinLength = 17;

        internal static bool IsValid(string vin)
        {
            if (string.IsNullOrEmpty(vin) || vin.Length != VinLength)
            {
                return false;
            }
            return vin.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z' && c != 'I' && c != 'O' && c != 'Q'));
        }
    }
}
