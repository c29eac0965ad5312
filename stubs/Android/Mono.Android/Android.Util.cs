// Stand-in for Mono.Android's Android.Util namespace: IAttributeSet (a view's attributes from
// its layout file), DisplayMetrics, Log (to the host's standard error) and the runtime exceptions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content.Res;

namespace Android.Util
{
    /// <summary>The attributes a layout file gives a view; the app's views only pass them on.</summary>
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }

    /// <summary>The attributes of one element of a layout or menu file, by local name ("id", "text", "layout_width" ...).</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal static readonly XmlAttributeSet Empty = new XmlAttributeSet(new Dictionary<string, string>());
        private readonly Dictionary<string, string> attributes;

        internal XmlAttributeSet(Dictionary<string, string> attributes) => this.attributes = attributes;

        internal static XmlAttributeSet Of(System.Xml.Linq.XElement element) =>
            new XmlAttributeSet(element.Attributes().Where(a => !a.IsNamespaceDeclaration).GroupBy(a => a.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value));

        internal string this[string name] => attributes.TryGetValue(name, out string value) ? value : null;

        internal bool Bool(string name, bool defaultValue) => bool.TryParse(AppResources.Resolve(this[name]), out bool value) ? value : defaultValue;

        internal int Int(string name, int defaultValue) => int.TryParse(AppResources.Resolve(this[name]), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;

        internal float Float(string name, float defaultValue) => float.TryParse(AppResources.Resolve(this[name]), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;

        /// <summary>A dimension attribute in pixels.</summary>
        internal int Size(string name, int defaultValue) => this[name] == null ? defaultValue : (int)Math.Round(AppResources.ParseDimension(this[name]));
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }

    /// <summary>The phone's log: lines go to the host's standard error when Android.Host.Phone.LogToConsole is set.</summary>
    public static class Log
    {
        private static int Write(string level, string tag, string msg)
        {
            if (Host.Phone.LogToConsole)
                Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return msg?.Length ?? 0;
        }

        public static int Info(string tag, string msg) => Write("I", tag, msg);
    }

    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message) { }
    }

    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
