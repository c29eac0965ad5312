namespace App.Devices
{
    public partial class StateChangedEventArgs
    {
        public bool State { get => this.state; private set => this.state = value; }

        public bool PreviousState { get => this.previousState; private set => this.previousState = value; }

        /// <summary>True when the state was set by the client rather than found.</summary>
        public bool Forced { get => this.forced; private set => this.forced = value; }
    }

    public partial class FlagChangedEventArgs
    {
        public bool Flag { get => this.flag; private set => this.flag = value; }

        public bool PreviousFlag { get => this.previousFlag; private set => this.previousFlag = value; }
    }

    public partial class ResultEventArgs
    {
        /// <summary>One module's answer.</summary>
        public ResponseData Result => this.result;
    }

    public partial class MappingEventArgs
    {
        /// <summary>The supported PIDs of each module.</summary>
        public System.Collections.Generic.Dictionary<DeviceAddress, PidSet> SupportedPids => this.supportedPids;

        /// <summary>The name each module is shown with.</summary>
        public System.Collections.Generic.Dictionary<DeviceAddress, string> Names => this.names;

        /// <summary>The module the change is about, or null for all.</summary>
        public DeviceAddress Address => this.address;
    }

    public partial class NameValueEventArgs
    {
        private ReadingBase reading;

        public NameValueEventArgs(string name, string value, ReadingBase reading) : this(name, value)
        {
            this.reading = reading;
        }

        public string Name { get => this.name; private set => this.name = value; }

        public string Value { get => this.value; private set => this.value = value; }

        /// <summary>The decoded reading the value comes from, when there is one.</summary>
        public ReadingBase Reading => this.reading;
    }
}
