namespace App.Devices
{
    // A value that comes from the phone's location module rather than from the vehicle: no request and no decoder,
    // the reading is made from the value the location service reports.
    public partial class ModuleResult
    {
        public ModuleKind Kind { get => kind; private set => kind = value; }

        public override string Title => SpellOut(Name);

        public override ReadinessMonitor Key => ReadinessMonitor.Monitor15;
    }

    public partial class ModuleScaleMapping
    {
        public ModuleKind Kind => kind;
    }
}
