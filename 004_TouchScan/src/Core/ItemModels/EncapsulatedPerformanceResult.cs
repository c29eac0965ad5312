using System;
using System.Collections.Generic;
using System.Globalization;
using App.Devices;
using WelmeBex.Resources.General;

namespace ItemModels
{
    /// <summary>
    /// The results of a stored quarter mile run: the time and speed at each distance, and the time from
    /// standstill to each speed it reached, in the speed unit given
    /// </summary>
    internal class EncapsulatedPerformanceResult
    {
        private readonly DateTime testDate;
        private readonly string speedUnitSymbol;
        private readonly string tag;
        private readonly List<PerformanceSpeedFeatureResult> speedFeatureResults = new List<PerformanceSpeedFeatureResult>();
        private readonly List<PerformanceFeatureResult> featureResults = new List<PerformanceFeatureResult>();

        /// <param name="testDate">When the run started, in UTC</param>
        /// <param name="trace">The speeds of the run from its start</param>
        /// <param name="speedUnit">The unit speeds are shown in; null for km/h</param>
        /// <param name="tag">The text the performance screen tagged the run with</param>
        internal EncapsulatedPerformanceResult(DateTime testDate, SpeedTrace trace, UnitConversion speedUnit, string tag)
        {
            this.testDate = testDate;
            this.tag = tag;
            speedUnitSymbol = speedUnit == null ? string.Empty : speedUnit.Symbol;
            Func<double, double> toUnit = speed => speedUnit == null ? speed : speedUnit.Convert(speed);
            double unitPerKilometerPerHour = toUnit(1d);

            foreach (PerformanceSpeedFeatureTypes feature in Enum.GetValues(typeof(PerformanceSpeedFeatureTypes)))
            {
                double seconds;
                double speed;
                if (trace.TryGetTimeAtDistance(PerformanceDistances.GetMeters(feature), out seconds, out speed))
                {
                    speedFeatureResults.Add(new PerformanceSpeedFeatureResult(feature, seconds, toUnit(speed).ToString("0.0", CultureInfo.CurrentCulture)));
                }
            }

            foreach (PerformanceFeatureTypes feature in Enum.GetValues(typeof(PerformanceFeatureTypes)))
            {
                double seconds;
                if (unitPerKilometerPerHour > 0d && trace.TryGetTimeAtSpeed((int)feature / unitPerKilometerPerHour, out seconds))
                {
                    featureResults.Add(new PerformanceFeatureResult(feature, seconds));
                }
            }
        }

        internal DateTime GetTestDate()
        {
            return testDate;
        }

        /// <summary>
        /// Symbol of the unit the speeds are shown in ("mph", "km/h")
        /// </summary>
        internal string GetAccelerationMetricsAbbreviation()
        {
            return speedUnitSymbol;
        }

        /// <summary>
        /// The text the performance screen tagged the run with
        /// </summary>
        internal string GetTag()
        {
            return tag;
        }

        /// <summary>
        /// The distances the run passed, the nearest first
        /// </summary>
        internal IList<PerformanceSpeedFeatureResult> GetOrderedSpeedFeatureResults()
        {
            return speedFeatureResults;
        }

        /// <summary>
        /// The speeds the run reached, the lowest first
        /// </summary>
        internal IList<PerformanceFeatureResult> GetOrderedPerformanceFeatureResults()
        {
            return featureResults;
        }
    }

    /// <summary>
    /// The time of a quarter mile run at one of its distances, and its speed there
    /// </summary>
    internal class PerformanceSpeedFeatureResult
    {
        private readonly PerformanceSpeedFeatureTypes featureType;
        private readonly double seconds;
        private readonly string endSpeed;

        internal PerformanceSpeedFeatureResult(PerformanceSpeedFeatureTypes featureType, double seconds, string endSpeed)
        {
            this.featureType = featureType;
            this.seconds = seconds;
            this.endSpeed = endSpeed;
        }

        internal PerformanceSpeedFeatureTypes GetSpeedFeatureType()
        {
            return featureType;
        }

        /// <summary>
        /// The time, as the results show it ("4.52 s")
        /// </summary>
        internal string GetDisplayText()
        {
            return string.Format(Strings.PerformanceTimeFormatString, seconds);
        }

        /// <summary>
        /// The speed at the distance, without its unit ("61.2")
        /// </summary>
        internal string GetEndSpeedInDisplayFormat()
        {
            return endSpeed;
        }
    }

    /// <summary>
    /// The time a quarter mile run took from standstill to one of the speeds
    /// </summary>
    internal class PerformanceFeatureResult
    {
        private readonly PerformanceFeatureTypes featureType;
        private readonly double seconds;

        internal PerformanceFeatureResult(PerformanceFeatureTypes featureType, double seconds)
        {
            this.featureType = featureType;
            this.seconds = seconds;
        }

        internal PerformanceFeatureTypes GetFeatureType()
        {
            return featureType;
        }

        /// <summary>
        /// The time, as the results show it ("4.52 s")
        /// </summary>
        internal string GetDisplayText()
        {
            return string.Format(Strings.PerformanceTimeFormatString, seconds);
        }
    }
}
