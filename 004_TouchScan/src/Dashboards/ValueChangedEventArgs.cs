namespace Dashboards;

using System;

internal class ValueChangedEventArgs : EventArgs {
    private LayoutMode storedValue;

    internal ValueChangedEventArgs(LayoutMode value): base() {
        this.Value = value;
    }

    internal LayoutMode Value {
        get {
            return this.storedValue;
        }
        private set {
            this.storedValue = value;
        }
    }
}
