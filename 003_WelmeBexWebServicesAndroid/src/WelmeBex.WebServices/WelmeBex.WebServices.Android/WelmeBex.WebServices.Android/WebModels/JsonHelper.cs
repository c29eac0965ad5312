using System.IO;
using System.Text.Json;

namespace WebModels
{
    /// <summary>
    /// Writes the web-service models to a request stream and reads them from a response stream as JSON.
    /// </summary>
    public static class JsonHelper
    {
        public static void Serialize<T>(T value, Stream stream)
        {
            JsonSerializer.Serialize(stream, value);
        }

        public static T Deserialize<T>(Stream stream)
        {
            return JsonSerializer.Deserialize<T>(stream);
        }
    }
}
