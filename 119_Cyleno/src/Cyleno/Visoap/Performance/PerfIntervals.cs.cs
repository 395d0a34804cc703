/*
 * Holds the performance data intervals for year, month, week and day as public mutable fields; the
 * read-only properties alias them, mapping the default to week, ESX and the minimum to day, and
 * the maximum to year.
 */
namespace Cyleno.Visoap.Performance
{
    public class PerfIntervals
    {
        public int YEAR_VI_PERFORMANCE_DATA_INTERVAL = 86400;

        public int MONTH_VI_PERFORMANCE_DATA_INTERVAL = 7200;

        public int WEEK_VI_PERFORMANCE_DATA_INTERVAL = 3600;

        public int DAY_VI_PERFORMANCE_DATA_INTERVAL = 300;

        public int DEFAULT_VI_PERFOMANCE_DATA_INTERVAL { get { return WEEK_VI_PERFORMANCE_DATA_INTERVAL; } }

        public int VI_PERFOMANCE_DATA_INTERVAL_FOR_ESX { get { return DAY_VI_PERFORMANCE_DATA_INTERVAL; } }

        public int MAX_VI_PERFOMANCE_DATA_INTERVAL { get { return YEAR_VI_PERFORMANCE_DATA_INTERVAL; } }

        public int MIN_VI_PERFOMANCE_DATA_INTERVAL { get { return DAY_VI_PERFORMANCE_DATA_INTERVAL; } }
    }
}
