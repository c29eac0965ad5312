namespace Dashboards;

using System;
using System.Globalization;

internal class IntPreference : PreferenceItem {
    internal IntPreference(string key, System.Func<int> getter, System.Action<int> setter) {
        this.Key = key;

        this.Getter = () => getter.Invoke().ToString(CultureInfo.InvariantCulture);

        if (setter != null) {
            this.Setter = text => setter.Invoke(int.Parse(text, CultureInfo.InvariantCulture));
        }
    }
}
