namespace Dashboards;

using System;

internal class PreferenceItem {
    internal string Key;

    private System.Func<string> getter;

    internal System.Func<string> Getter {
        get {
            return this.getter;
        }
        set {
            this.getter = value;
        }
    }

    private System.Action<string> setter;

    internal System.Action<string> Setter {
        get {
            if (this.setter != null) {
                return this.setter;
            }

            return IgnoreValue;
        }
        set {
            this.setter = value;
        }
    }

    private static void IgnoreValue(string value) {}
}
