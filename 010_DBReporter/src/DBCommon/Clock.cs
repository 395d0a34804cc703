/*
 * Puts reading the current time behind IClock; RealClock, visible only inside this assembly,
 * returns the system's UTC and local times.
 */
using System;

namespace DBCommon
{
    public interface IClock
    {
        DateTime GetUTCDateTime();
        DateTime GetLocalDateTime();
    }

    class RealClock : IClock
    {
        public DateTime GetUTCDateTime()
        {
            return DateTime.UtcNow;
        }
        public DateTime GetLocalDateTime()
        {
            return DateTime.Now;
        }
    }
}
