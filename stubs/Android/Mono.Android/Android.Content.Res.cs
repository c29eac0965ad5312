// Stand-in for Mono.Android's Android.Content.Res namespace: Resources (the app's own resources,
// read from its resource folder: values/*.xml for strings, colours, dimensions and arrays;
// layout/, menu/, xml/, drawable/ files by name), Configuration, AssetManager.
//
// Resource ids and names: the host registers the app assembly (Android.Host.Phone.Start); the
// designer class WelmeBex.Mobile.Applications.Resource and its nested classes (Layout, Id, Menu,
// String, Xml, ...) give each id its name, and the file of that name (any case) in the folder of
// that type is the resource. Framework resources (@android:...) are Android.Resource's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public sealed class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public Android.Views.LayoutDirection LayoutDirection => Android.Views.LayoutDirection.Ltr;

        public void SetLocale(Java.Util.Locale locale) => Locale = locale;

        /// <summary>The stand-in lays out left to right whatever the locale.</summary>
        public void SetLayoutDirection(Java.Util.Locale locale) { }
    }

    /// <summary>Opens the app's assets: files under the Assets folder beside its Resources folder.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Phone = new AssetManager();

        private AssetManager() { }

        public Stream Open(string fileName) =>
            new FileStream(System.IO.Path.Combine(AppResources.PackageDirectory, "Assets", fileName), FileMode.Open, FileAccess.Read);
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Phone = new Resources();

        internal Resources() { }

        public DisplayMetrics DisplayMetrics => new DisplayMetrics
        {
            WidthPixels = Host.Phone.ScreenWidth,
            HeightPixels = Host.Phone.ScreenHeight,
            Density = Host.Phone.Density,
            ScaledDensity = Host.Phone.Density,
        };

        public Configuration Configuration { get; } = new Configuration();

        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics) => Configuration.Locale = config?.Locale ?? Configuration.Locale;

        public string GetString(int id) => AppResources.Value("string", id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

        public Color GetColor(int id) => GetColor(id, null);

        public Color GetColor(int id, Theme theme) => AppResources.ParseColor(AppResources.Value("color", id)) ?? throw new NotFoundException("Color resource ID #0x" + id.ToString("x"));

        /// <summary>A colour resource gives a ColorDrawable, a &lt;shape&gt; file a GradientDrawable, an &lt;animation-list&gt; an AnimationDrawable; a picture is a blank placeholder keeping its name.</summary>
        public Drawable GetDrawable(int id, Theme theme)
        {
            string name = AppResources.Describe(id);
            Color? color = AppResources.ParseColor(AppResources.Value("color", id));
            if (color.HasValue)
                return new ColorDrawable(color.Value) { ResourceName = name };
            string file = AppResources.FindFile("drawable", id);
            string root = file != null && file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? XDocument.Load(file).Root.Name.LocalName : null;
            return root == "shape" ? new GradientDrawable { ResourceName = name }
                : root == "animation-list" ? new AnimationDrawable { ResourceName = name }
                : new BitmapDrawable(this, Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888)) { ResourceName = name };
        }

        public sealed class Theme : Java.Lang.Object
        {
            private Theme() { }
        }

        public class NotFoundException : AndroidRuntimeException
        {
            public NotFoundException(string name) : base(name) { }
        }
    }

    /// <summary>The app's resource table: ids and names from its designer classes, values and files from its folder.</summary>
    internal static class AppResources
    {
        private const int FirstMadeUpId = 0x7e000000;
        private static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        private static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>();
        private static readonly Dictionary<string, string> files = new Dictionary<string, string>();
        private static int nextMadeUpId = FirstMadeUpId;

        private static readonly Dictionary<string, string> typeOfClass = new Dictionary<string, string>
        {
            ["Animation"] = "anim", ["Animator"] = "animator", ["Array"] = "array", ["Attribute"] = "attr", ["Boolean"] = "bool",
            ["Color"] = "color", ["Dimension"] = "dimen", ["Drawable"] = "drawable", ["Font"] = "font", ["Id"] = "id",
            ["Integer"] = "integer", ["Interpolator"] = "interpolator", ["Layout"] = "layout", ["Menu"] = "menu",
            ["Mipmap"] = "mipmap", ["Plurals"] = "plurals", ["Raw"] = "raw", ["String"] = "string", ["Style"] = "style", ["Xml"] = "xml",
        };

        internal static string Directory { get; private set; } = "Resources";

        /// <summary>The folder the Resources folder is in: the app's package, with its Assets and AndroidManifest.xml, as in an APK.</summary>
        internal static string PackageDirectory => System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Directory).TrimEnd('/', '\\'));

        /// <summary>Reads the app's designer ids (by reflection) and indexes its resource folder.</summary>
        internal static void Register(Assembly app, string resourceDirectory)
        {
            lock (ids)
            {
                ids.Clear();
                names.Clear();
                values.Clear();
                arrays.Clear();
                files.Clear();
                Type designer = app?.GetType("WelmeBex.Mobile.Applications.Resource");
                foreach (Type nested in designer?.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic) ?? Type.EmptyTypes)
                {
                    if (!typeOfClass.TryGetValue(nested.Name, out string type))
                        continue;
                    foreach (FieldInfo field in nested.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                        if (field.FieldType == typeof(int))
                            Add(type, field.Name, (int)field.GetValue(null));
                }
                if (resourceDirectory == null)
                    return;
                Directory = resourceDirectory;
                if (!System.IO.Directory.Exists(resourceDirectory))
                    return;
                foreach (string folder in System.IO.Directory.GetDirectories(resourceDirectory))
                {
                    string type = System.IO.Path.GetFileName(folder).Split('-')[0];
                    bool qualified = System.IO.Path.GetFileName(folder).Contains('-');
                    foreach (string file in System.IO.Directory.GetFiles(folder))
                    {
                        if (type == "values")
                        {
                            if (!qualified && file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                                LoadValues(file);
                            continue;
                        }
                        string key = type + "/" + System.IO.Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
                        if (!qualified || !files.ContainsKey(key))
                            files[key] = file;
                    }
                }
            }
        }

        private static void Add(string type, string name, int id)
        {
            if (!ids.TryGetValue(type, out var byName))
                ids[type] = byName = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            if (!names.TryGetValue(type, out var byId))
                names[type] = byId = new Dictionary<int, string>();
            byName.TryAdd(name, id);
            byId.TryAdd(id, name);
        }

        private static void LoadValues(string file)
        {
            foreach (XElement element in XDocument.Load(file).Root.Elements())
            {
                string name = (string)element.Attribute("name");
                if (name == null)
                    continue;
                string type = element.Name.LocalName;
                if (type == "item")
                    type = (string)element.Attribute("type") ?? "item";
                switch (type)
                {
                    case "string-array":
                    case "integer-array":
                    case "array":
                        arrays[name.ToLowerInvariant()] = element.Elements("item").Select(e => Unescape(e.Value)).ToArray();
                        break;
                    case "string":
                        values["string/" + name.ToLowerInvariant()] = Unescape(string.Concat(element.Nodes().Select(n => n is XText t ? t.Value : ((XElement)n).Value)));
                        break;
                    default:
                        values[type + "/" + name.ToLowerInvariant()] = element.Value.Trim();
                        break;
                }
            }
        }

        private static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            return text.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@");
        }

        /// <summary>The name of a resource id of that type (the designer's field name), or null.</summary>
        internal static string Name(string type, int id)
        {
            lock (ids)
                return names.TryGetValue(type, out var byId) && byId.TryGetValue(id, out string name) ? name : null;
        }

        /// <summary>"type/name" for any id, for messages and the host's screen.</summary>
        internal static string Describe(int id)
        {
            lock (ids)
            {
                foreach (var pair in names)
                    if (pair.Value.TryGetValue(id, out string name))
                        return pair.Key + "/" + name;
            }
            string framework = FrameworkName(id);
            return framework ?? "0x" + id.ToString("x8");
        }

        /// <summary>The id of a named resource; with <paramref name="create"/> an unknown id name gets a new id (an "@+id/" in a layout).</summary>
        internal static int Id(string type, string name, bool create)
        {
            lock (ids)
            {
                if (ids.TryGetValue(type, out var byName) && byName.TryGetValue(name, out int id))
                    return id;
                if (!create)
                    return 0;
                id = nextMadeUpId++;
                Add(type, name, id);
                return id;
            }
        }

        /// <summary>The file of a resource (layout/, menu/, xml/, raw/ ...), or null when the app ships none.</summary>
        internal static string FindFile(string type, int id)
        {
            string name = Name(type, id);
            if (name == null)
                return null;
            lock (ids)
                return files.TryGetValue(type + "/" + name.ToLowerInvariant(), out string file) ? file : null;
        }

        /// <summary>The file of resource type/name ("raw", "help"), or null.</summary>
        internal static string FindFileByName(string type, string name)
        {
            lock (ids)
                return files.TryGetValue(type + "/" + name.ToLowerInvariant(), out string file) ? file : null;
        }

        internal static string Value(string type, int id)
        {
            string name = Name(type, id);
            if (name == null)
                return null;
            lock (ids)
                return values.TryGetValue(type + "/" + name.ToLowerInvariant(), out string value) ? value : (type == "string" ? name : null);
        }

        internal static string[] Array(int id)
        {
            string name = Name("array", id);
            lock (ids)
                return name != null && arrays.TryGetValue(name.ToLowerInvariant(), out string[] items) ? items : null;
        }

        /// <summary>Resolves an attribute value of a resource file: "@string/x", "@color/x", "@android:string/ok" or a literal.</summary>
        internal static string Resolve(string value)
        {
            if (value == null || value.Length < 2 || value[0] != '@' || !value.Contains('/'))
                return value;
            (string package, string type, string name) = Parse(value);
            if (package == "android")
                return type == "string" ? name : value;
            lock (ids)
            {
                if (values.TryGetValue(type + "/" + name.ToLowerInvariant(), out string resolved))
                    return Resolve(resolved);
            }
            return type == "string" ? name : value;
        }

        /// <summary>The id an "@+id/name", "@id/name", "@android:id/name" or "@layout/name" reference stands for.</summary>
        internal static int Reference(string value)
        {
            (string package, string type, string name) = Parse(value);
            if (package == "android")
                return FrameworkId(type, name);
            return Id(type, name, type == "id");
        }

        private static (string package, string type, string name) Parse(string value)
        {
            string text = value.TrimStart('@', '+');
            string package = null;
            int colon = text.IndexOf(':');
            if (colon >= 0)
            {
                package = text.Substring(0, colon);
                text = text.Substring(colon + 1);
            }
            int slash = text.IndexOf('/');
            return (package, text.Substring(0, slash), text.Substring(slash + 1));
        }

        internal static Color? ParseColor(string value)
        {
            value = Resolve(value);
            if (string.IsNullOrEmpty(value))
                return null;
            if (value[0] == '#')
            {
                try
                {
                    return Color.ParseColor(value);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            return value.StartsWith("@android:color/", StringComparison.Ordinal)
                ? (Color?)(typeof(Color).GetProperty(Pascal(value.Substring(15)))?.GetValue(null) as Color?)
                : null;
        }

        /// <summary>A dimension in pixels: "12dp", "14sp", "3px", "2mm", "@dimen/x".</summary>
        internal static float ParseDimension(string value)
        {
            value = Resolve(value)?.Trim();
            if (string.IsNullOrEmpty(value))
                return 0;
            int unit = value.Length;
            while (unit > 0 && char.IsLetter(value[unit - 1]))
                unit--;
            if (!float.TryParse(value.Substring(0, unit), NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
                return 0;
            float density = Host.Phone.Density;
            switch (value.Substring(unit))
            {
                case "dp":
                case "dip":
                case "sp": return number * density;
                case "pt": return number * 160 * density / 72;
                case "in": return number * 160 * density;
                case "mm": return number * 160 * density / 25.4f;
                default: return number;
            }
        }

        private static string Pascal(string name) => string.Concat(name.Split('_').Select(p => p.Length == 0 ? p : char.ToUpperInvariant(p[0]) + p.Substring(1)));

        private static int FrameworkId(string type, string name)
        {
            Type nested = typeof(Android.Resource).GetNestedType(Pascal(type == "attr" ? "attribute" : type));
            object value = nested?.GetField(Pascal(name))?.GetValue(null);
            return value is int id ? id : 0;
        }

        private static string FrameworkName(int id)
        {
            foreach (Type nested in typeof(Android.Resource).GetNestedTypes())
                foreach (FieldInfo field in nested.GetFields())
                    if (field.GetValue(null) is int value && value == id)
                        return "android:" + nested.Name.ToLowerInvariant() + "/" + field.Name;
            return null;
        }
    }
}
