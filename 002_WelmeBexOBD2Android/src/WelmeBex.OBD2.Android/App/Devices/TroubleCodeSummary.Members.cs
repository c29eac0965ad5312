using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
    public partial class TroubleCodeSummary
    {
        /// <summary>Every code read, of every module and service.</summary>
        public TroubleCode[] Codes => codes ?? new TroubleCode[0];

        public int PendingCount { get => pendingCount; private set => pendingCount = value; }

        public int StoredCount { get => storedCount; private set => storedCount = value; }

        public int PermanentCount { get => permanentCount; private set => permanentCount = value; }

        public int HistoricalCount { get => historicalCount; private set => historicalCount = value; }

        public int CurrentCount { get => currentCount; private set => currentCount = value; }

        /// <summary>The freeze frame read with the codes, or null.</summary>
        public TroubleCodeReport Report => report;

        /// <summary>True when no module reported any code.</summary>
        public bool IsEmpty => Codes.Length == 0;

        /// <summary>The codes of the stored ($03), pending ($07) and permanent ($0A) reads together, with the freeze frame read with them.</summary>
        public static TroubleCodeSummary Create(IEnumerable<TroubleCode> codes, TroubleCodeReport report)
        {
            return new TroubleCodeSummary(codes == null ? new TroubleCode[0] : codes.ToArray(), report);
        }
    }
}
