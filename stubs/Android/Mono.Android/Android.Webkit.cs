// Stand-in for Mono.Android's Android.Webkit namespace: a WebView that remembers what it was
// asked to show (a URL, or HTML whose text the host can read), without rendering it.
using System.Text.RegularExpressions;
using Android.Content.Res;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        public WebView(Context context) : this(context, null) { }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        /// <summary>Stand-in only: the text of the HTML shown (tags removed), or the URL loaded.</summary>
        internal string ShownText { get; private set; } = "";

        /// <summary>An app resource (file:///android_res/type/name.ext) is shown as its text; another URL as itself.</summary>
        public void LoadUrl(string url)
        {
            Match resource = Regex.Match(url ?? "", "^file:///android_res/([^/]+)/([^/.]+)");
            string file = resource.Success ? AppResources.FindFileByName(resource.Groups[1].Value, resource.Groups[2].Value) : null;
            if (file == null)
                Url = ShownText = url;
            else
            {
                Show(System.IO.File.ReadAllText(file));
                Url = url;
            }
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl;
            Show(data);
        }

        private void Show(string html)
        {
            string text = Regex.Replace(html ?? "", "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ShownText = Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", " ")), "\\s+", " ").Trim();
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }

        public void SetLayoutAlgorithm(LayoutAlgorithm l) { }

        /// <summary>How text is laid out (Java enum WebSettings.LayoutAlgorithm).</summary>
        public sealed class LayoutAlgorithm : Java.Lang.Object
        {
            public static readonly LayoutAlgorithm Normal = new LayoutAlgorithm();

            private LayoutAlgorithm() { }
        }
    }
}
