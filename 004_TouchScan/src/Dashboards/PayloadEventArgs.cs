namespace Dashboards;

using System;
using ApplicationModel;

internal partial class PayloadEventArgs : EventArgs {
    private ConnectionMode payload;

    internal PayloadEventArgs(ConnectionMode value): base() {
        this.Value = value;
    }

    internal ConnectionMode Value {
        get {
            return this.payload;
        }
        private set {
            this.payload = value;
        }
    }
}
