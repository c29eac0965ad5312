namespace App.Devices
{
    public partial class DiagnosticResponse
    {
        /// <summary>Who answered, to which service, and when.</summary>
        public ResponseHeader Header { get => header; private set => header = value; }

        /// <summary>The distinct codes of the answer, each with the number of times it was listed.</summary>
        public FaultList Faults { get => faults; private set => faults = value; }
    }
}
