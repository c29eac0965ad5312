namespace App.Devices
{
    public partial class FaultEntry
    {
        /// <summary>The code as a number: $0301 for P0301.</summary>
        public int Number => number;

        /// <summary>The code, bracketed: "[P0301]".</summary>
        public string Code { get => code; private set => code = value; }

        public string Description { get => description; private set => description = value; }

        /// <summary>How many times the module listed the code in its answer.</summary>
        public int Occurrences { get => occurrences; private set => occurrences = value; }

        /// <summary>True for a confirmed (stored or permanent) code, false for a pending one.</summary>
        public bool IsActive => isActive;
    }
}
