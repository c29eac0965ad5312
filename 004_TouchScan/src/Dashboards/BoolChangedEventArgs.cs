namespace Dashboards;

using System;

internal class BoolChangedEventArgs : EventArgs {
    private bool storedValue;

    internal BoolChangedEventArgs(bool value): base() {
        this.Value = value;
    }

    internal bool Value {
        get {
            return this.storedValue;
        }
        private set {
            this.storedValue = value;
        }
    }
}
