using System.Collections.Generic;
using System.Linq;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// Reads the on-board monitoring test results (mode 06) of the connected vehicle
    /// </summary>
    internal class Service06Reader : ServiceReader
    {
        private const int RangeSize = 0x20;

        internal Service06Reader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Asks which monitors (CAN) or tests (other protocols) the modules support (06 00, 06 20, ...) and reads each
        /// </summary>
        internal OnBoardMonitorResults Read()
        {
            bool isCan = CodeLookup.IsCan(Protocol);
            List<ResponseData> supported = new List<ResponseData>();
            for (int range = 0; range < 0x100; range += RangeSize)
            {
                List<ResponseData> rangeAnswers = TryQuery(ReadingSequence.Request(range));
                if (rangeAnswers.Count == 0)
                {
                    break;
                }
                supported.AddRange(rangeAnswers);
            }
            IEnumerable<int> ids = isCan
                ? ReadingSequence.SupportedMonitors(supported).Select(monitor => (int)monitor)
                : ReadingSequence.SupportedTests(supported).Select(test => (int)test);
            List<ResponseData> answers = new List<ResponseData>();
            foreach (int id in ids.Where(id => id % RangeSize != 0))
            {
                answers.AddRange(TryQuery(ReadingSequence.Request(id)));
            }
            return new OnBoardMonitorResults(answers, Protocol);
        }
    }
}
