/*
 * Converts a monitoring period between a number plus a unit code (0 minutes, 1 hours, 2 days) and
 * a cron-style schedule string, and formats the pair for display. The period is the step after the
 * slash in the minute, hour or day field, so a string built here parses back to the same pair.
 */
using System;

namespace LorviRo
{
    public class MonitorPeriod
    {
        private const string SECOND_PREFIX = "0/";
        private const string MINUTE_PREFIX = "0 0/";
        private const string HOUR_PREFIX = "0 0 0/";
        private const string DAY_PREFIX = "0 0 0 1/";

        /// <summary>
        /// Tests the day prefix, then the hour prefix, and reads anything else as minutes. The
        /// value is the text between the prefix and the next space: in "0 0/5 * * * ?" the minute
        /// prefix is 4 characters and the space is at index 5, so a length of 1 gives 5. With no
        /// space after the prefix the length goes negative and Substring throws, and a non-numeric
        /// value makes Convert.ToInt32 throw.
        /// </summary>
        public static void CollectExpressToPeriodValueAndUnit(string collectExpress, out int periodValue, out int periodUnit)
        {
            int pos;
            if (collectExpress.StartsWith(DAY_PREFIX))
            {
                pos = collectExpress.IndexOf(" ", DAY_PREFIX.Length) - DAY_PREFIX.Length;
                periodValue = Convert.ToInt32(collectExpress.Substring(DAY_PREFIX.Length, pos));
                periodUnit = 2;
            }
            else if (collectExpress.StartsWith(HOUR_PREFIX))
            {
                pos = collectExpress.IndexOf(" ", HOUR_PREFIX.Length) - HOUR_PREFIX.Length;
                periodValue = Convert.ToInt32(collectExpress.Substring(HOUR_PREFIX.Length, pos));
                periodUnit = 1;
            }
            else
            {
                pos = collectExpress.IndexOf(" ", MINUTE_PREFIX.Length) - MINUTE_PREFIX.Length;
                periodValue = Convert.ToInt32(collectExpress.Substring(MINUTE_PREFIX.Length, pos));
                periodUnit = 0;
            }
        }

        /// <summary>
        /// An unknown unit code builds a minutes expression, so (5, 7) gives "0 0/5 * * * ?".
        /// </summary>
        public static string PeriodValueAndUnitToCollectExpress(int periodValue, int periodUnit)
        {
            switch (periodUnit)
            {
                case 2:  // 天
                    return DAY_PREFIX + periodValue.ToString() + " * ?";
                case 1:  // 小时
                    return HOUR_PREFIX + periodValue.ToString() + " * * ?";
                case 0:   // 分钟
                    return MINUTE_PREFIX + periodValue.ToString() + " * * * ?";
                default:
                    return MINUTE_PREFIX + periodValue.ToString() + " * * * ?";
            }
        }

        /// <summary>
        /// Appends the Chinese unit name. Unknown codes display as minutes, which matches the
        /// builder's fallback.
        /// </summary>
        public static string Display(int period, int unit)
        {
            switch (unit)
            {
                case 0 :
                    return period.ToString() + "分钟";
                case 1 :
                    return period.ToString() + "小时";
                case 2:
                    return  period.ToString() + "天";
                default:
                    return period.ToString() + "分钟";

            }
        }
    }
}
