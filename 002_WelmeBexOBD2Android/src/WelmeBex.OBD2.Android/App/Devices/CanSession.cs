/*
 * Builds a session that holds one SessionState and one FilterSet, both fixed at construction. The
 * FilterSet gets twelve filter entries, each pairing a Parameter with one or two rules, and the
 * object initializer then sets the protocol, device address, response headers, PID responses and
 * raw byte tables. ByteRule entries carry literal byte sequences. RangeRule entries carry a scale,
 * lower and upper bounds and an output byte count. Every rule exposes GetBytes for a given time.
 * The FilterSet constructor runs first and extends the given entries with derived ones; only
 * afterwards does the initializer assign the remaining properties.
 */
using System ;
using System.Collections.Generic ;

namespace App.Devices
{
    internal partial class CanSession : DeviceSession
    {
        /// <summary>
        /// Created with the session, one per instance, and holds the last status, the last message
        /// and a pending flag.
        /// </summary>
        private SessionState state = new SessionState();

        /// <summary>
        /// The entries are passed in this order and stay first in the set's full list, ahead of any
        /// entries derived from them.
        /// </summary>
        private FilterSet filters = new FilterSet(
            new FilterEntry(Parameter.Standard.Entry01, new RangeRule(0.025, 0d, 100d, 1)),
            new FilterEntry(Parameter.Standard.Entry02, new ByteRule(new byte[] { 120 })),
            new FilterEntry(Parameter.Standard.Entry03, new ByteRule(new byte[] { 100 })),
            new FilterEntry(Parameter.Standard.Entry04, new ByteRule(new byte[] { 4, 248 })),
            new FilterEntry(Parameter.Standard.Entry05, new ByteRule(new byte[] { 2, 2 })),
            new FilterEntry(Parameter.Standard.Entry06, new RangeRule(0.01, 8000d, 20000d, 2)),
            new FilterEntry(Parameter.Standard.Entry07, new ByteRule(new byte[] { 129, 7, 239, 128 })),
            new FilterEntry(Parameter.Standard.Entry08, new RangeRule(0.5, 25d, 250d, 1), new ByteRule(new byte[] { 64 })),
            new FilterEntry(Parameter.Standard.Entry09, new ByteRule(new byte[] { 100 }), new ByteRule(new byte[] { 64 })),
            new FilterEntry(Parameter.Standard.Entry10, new ByteRule(new byte[] { 1, 255 })),
            new FilterEntry(Parameter.Standard.Entry11, new ByteRule(new byte[] { 0, 224 })),
            new FilterEntry(Parameter.Standard.Entry12, new RangeRule(0.001, 89d, 0d, 1)))
        {
            // Object initializer values are assigned only after the FilterSet constructor returns.
            // Anything that constructor calls, ExpandEntries included, therefore sees these
            // members still at their defaults.
            Protocol = DeviceStatus.ISO15765_4CAN_11_500,
            ExtendedMode = false,
            EcuAddress = new DeviceAddress(2016),
            DtcResponses = new ResponseHeader[]
            {
                new ResponseHeader { Mode = 3, Codes = new byte[] { 1, 3 } },
                new ResponseHeader { Mode = 7, Codes = new byte[] { 1, 3 } },
                new ResponseHeader { Mode = 10, Codes = new byte[] { 1, 4 } }
            },
            PidResponses = new Dictionary<byte, byte[]>
            {
                { 0, new byte[] { 0, 72, 24, 0, 0 } },
                { 2, new byte[] { 0, 1, 3 } },
                { 5, new byte[] { 0, 140 } },
                { 12, new byte[] { 0, 78, 32 } },
                { 13, new byte[] { 0, 120 } }
            },
            TestResults = new byte[][]
            {
                new byte[] { 128, 0, 0, 0 },
                new byte[] { 3, 10, 9, 152, 9, 152, 9, 152, 1, 4, 10, 19, 44, 19, 44, 19, 44, 1, 5, 16, 0, 56, 0, 0, 1, 44, 1, 6, 16, 0, 51, 0, 0, 1, 44, 1, 129, 43, 0, 120, 0, 13, 255, 255, 1, 130, 43, 0, 109, 0, 13, 255, 255, 1, 131, 32, 1, 25, 0, 98, 3, 0, 0, 0, 0, 0, 0 }
            },
            InfoResponses = new byte[][]
            {
                new byte[] { 128, 0, 0, 0 },
                new byte[] { 1 }
            },
            Vin = new byte[] { 1, 49, 71, 49, 74, 67, 53, 52, 52, 52, 82, 55, 50, 53, 50, 51, 54, 56 },
            PerformanceCounters = new byte[] { 16, 3, 38, 18, 63, 3, 202, 3, 38, 3, 202, 3, 38, 6, 160, 3, 38, 6, 160, 3, 38, 7, 70, 3, 38, 0, 0, 0, 0, 0, 104, 0, 114, 0, 0, 0, 0, 0, 0 },
            CalibrationId = new byte[] { 1, 74, 77, 66, 42, 51, 54, 55, 54, 49, 53, 48, 48, 0, 0, 0, 0, 0 },
            CalibrationVerification = new byte[] { 1, 23, 145, 188, 130 }
        };

        /// <summary>
        /// These hold the same values as the timeouts in ProtocolSessionBase, but each class keeps
        /// its own.
        /// </summary>
        private int readTimeout = 2000;
        private int writeTimeout = 2000;

        internal CanSession(ac.DeviceBridge context) : base(context)
        {
        }

        /// <summary>
        /// This override is empty, so disposing leaves state and filters as they are.
        /// </summary>
        public override void Dispose()
        {
        }

        private partial class SessionState
        {
            private DeviceStatus status;
            private Message2 lastMessage;
            private bool pending;
        }

        private partial class FilterSet
        {
            private List<FilterEntry> derivedEntries;
            private List<FilterEntry> allEntries;
            private DeviceStatus protocol;
            private bool extendedMode;
            private DeviceAddress ecuAddress;
            private ResponseHeader[] dtcResponses;
            private Dictionary<byte, byte[]> pidResponses;
            private byte[][] testResults;
            private byte[][] infoResponses;
            private byte[] vin;
            private byte[] performanceCounters;
            private byte[] calibrationId;
            private byte[] calibrationVerification;

            public FilterSet(params FilterEntry[] entries)
            {
                // Copies the caller's array into a new list, so later additions do not touch the
                // params array.
                this.allEntries = new List<FilterEntry>(entries);
                // Derives the extra entries from the original array only, so derived entries are
                // never fed back in as input.
                this.derivedEntries = this.ExpandEntries(entries);
                // Appending after the originals keeps allEntries ordered with the given entries
                // first, then the derived ones.
                this.allEntries.AddRange(this.derivedEntries);
            }
        }

        private partial class FilterEntry
        {
            private FilterRule[] rules;
            private Parameter target;

            public FilterEntry(Parameter parameter, params FilterRule[] rules)
            {
                this.Target = parameter;
                // The params array is kept as is, so an entry called with no rules holds an empty
                // array rather than null.
                this.rules = rules;
            }
        }

        private abstract partial class FilterRule
        {
            public abstract byte[] GetBytes(DateTime now);
        }

        private partial class ByteRule : FilterRule
        {
            private byte[] bytes;

            /// <summary>
            /// The same params behaviour applies here: ByteRule called with no arguments stores an
            /// empty array.
            /// </summary>
            public ByteRule(params byte[] bytes)
            {
                this.bytes = bytes;
            }
        }

        private partial class RangeRule : FilterRule
        {
            private double scale;
            private double minimum;
            private double maximum;
            private int byteCount;

            public RangeRule(double scale, double minimum, double maximum, int byteCount)
            {
                this.scale = scale;
                this.minimum = minimum;
                this.maximum = maximum;
                this.byteCount = byteCount;
            }

            /// <summary>
            /// The field is static, so it is captured once for the type and shared by every
            /// RangeRule rather than set per instance.
            /// </summary>
            private static DateTime startTime = DateTime.Now;
        }

        private partial class ResponseHeader
        {
            private byte mode;
            private byte[] codes;
        }
    }
}
