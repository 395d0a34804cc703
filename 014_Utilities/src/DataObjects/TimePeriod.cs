/*
 * Holds a start and an end moment. The start is fixed at construction, while the end can be reset
 * later; the constructor stores both as given, with no order check.
 */
using System;

namespace Utilities.DataObjects
{
    public class TimePeriod
    {
        DateTime _startDate;
        DateTime _endDate;

        public DateTime StartDate
        {
            get { return _startDate; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public TimePeriod(DateTime startDate, DateTime endDate)
        {
            _startDate = startDate;
            _endDate = endDate;
        }
    }
}
