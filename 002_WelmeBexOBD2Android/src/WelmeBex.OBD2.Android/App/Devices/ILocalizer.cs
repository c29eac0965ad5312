/*
 * Contract for turning a resource key string into displayable text.
 */
namespace App.Devices
{
    public interface ILocalizer
    {
        string Localize(string key);
    }
}
