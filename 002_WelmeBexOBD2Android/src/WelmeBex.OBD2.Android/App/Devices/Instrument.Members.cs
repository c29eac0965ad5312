using GeneralStrings = WelmeBex.Resources.General.Strings;

namespace App.Devices
{
    // One on-board monitor test result (SAE J1979 service $06): the test's value judged against its limits.
    public abstract partial class Instrument
    {
        private string key;

        /// <summary>What the test belongs to: its monitor ("Catalyst monitor Bank 1") or, on the older protocols, its component.</summary>
        public string Key { get => key; private set => key = value; }

        /// <summary>The test id (TID).</summary>
        public SensorTuningParameter TestId => Descriptor;

        /// <summary>What the test measures; "Manufacturer defined" for the manufacturer's own tests.</summary>
        public string Description => description;

        /// <summary>The test's name as shown.</summary>
        public string Title => DisplayName();

        /// <summary>The group the test is listed under.</summary>
        public string GroupName => Category();

        /// <summary>The ids of the test: "MID $01 TID $80".</summary>
        public string TestCode => Code();

        /// <summary>The result as shown: value and limits with units.</summary>
        public string ResultText => Details();

        /// <summary>True when the test has run and has a result to judge.</summary>
        public bool HasResult => IsDefined();

        /// <summary>True when the test passed: its value lies within its limits.</summary>
        public abstract bool IsValid { get; }

        /// <summary>"PASS" or "FAIL"; "Test not complete" while the test has no result.</summary>
        public string ResultName => !HasResult ? GeneralStrings.TestNotCompleteText
            : IsValid ? App.Strings.StringTable.ReadTextAt19852Len8() : App.Strings.StringTable.ReadTextAt33250Len8();

        /// <summary>The key of a monitor's tests: the monitor's name.</summary>
        protected static string GetKey(ObdMonitorId monitor)
        {
            return ParameterFormatter.GetDescription(monitor);
        }

        /// <summary>The key of a component's tests (older protocols): "Component $01".</summary>
        protected static string GetKey(int component)
        {
            return string.Format(GeneralStrings.ComponentFormat, component);
        }
    }
}
