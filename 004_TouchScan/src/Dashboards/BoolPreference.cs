namespace Dashboards;

using System;

internal class BoolPreference : PreferenceItem {
    internal BoolPreference(string key, System.Func<bool> getter, System.Action<bool> setter) {
        this.Key = key;

        this.Getter = () => getter.Invoke()
        .ToString();

        if (setter != null) {
            this.Setter = text => setter.Invoke(bool.Parse(text));
        }
    }
}
