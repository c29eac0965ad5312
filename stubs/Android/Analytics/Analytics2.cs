// Stand-in for the analytics service the app reports usage and trouble-code statistics to (its SDK,
// called as Analytics2: Initialize, LogSimpleEvent, LogEventWithParameters). No analytics service can be
// reached from here, so nothing is sent: each event is written to the Android log.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

public static class Analytics2
{
    private const string Tag = "Analytics";

    public static void Initialize(Context context) { }

    public static void LogSimpleEvent(string name) => Log.Info(Tag, name);

    public static void LogEventWithParameters(string name, IDictionary<string, string> parameters) =>
        Log.Info(Tag, name + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
}
