namespace Dashboards;

using System;

internal class ValueChangedEventArgs : EventArgs {
    private SettingValue storedValue;

    internal ValueChangedEventArgs(SettingValue value): base() {
        this.Value = value;
    }

    internal SettingValue Value {
        get {
            return this.storedValue;
        }
        private set {
            this.storedValue = value;
        }
    }
}
