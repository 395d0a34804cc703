/*
 * Keeps alarm definitions by id behind one lock, so loads, updates, removals and lookups from
 * different threads don't interleave.
 */
using System.Collections.Generic;
using MelneRio.ServiceNow.Client.Impl;

namespace MelneRio.ServiceNow.Client
{
    public class AlarmsManager: IAlarmsManager
    {
        private readonly object _locker = new object();
        private IDictionary<long, IAlarmInfo> _alarms = new Dictionary<long, IAlarmInfo>();

        public void SetAlarms(IAlarmInfos alarms)
        {
            lock (_locker)
            {
                // Stores the incoming dictionary itself without copying or cleaning its entries; a
                // null map becomes an empty one.
                _alarms = alarms.Alarms ?? new Dictionary<long, IAlarmInfo>();
            }
        }
        
        public void AddAlarm(IAlarmInfo alarm)
        {
            lock (_locker)
            {
                // The indexer adds or overwrites by Id; a new AlarmInfo is stored with each text
                // field passed through RemoveHtmlTags, leaving the caller's object untouched.
                _alarms[alarm.Id] = new AlarmInfo
                {
                    Id = alarm.Id,
                    Name = alarm.Name,
                    Summary = alarm.Summary.RemoveHtmlTags(),
                    Cause = alarm.Cause.RemoveHtmlTags(),
                    Resolution = alarm.Resolution.RemoveHtmlTags(),
                    External = alarm.External.RemoveHtmlTags(),
                    Custom = alarm.Custom.RemoveHtmlTags()
                };
            }
        }

        public void RemoveAlarm(long alarmId)
        {
            lock (_locker)
            {
                _alarms.Remove(alarmId);
            }
        }

        public IAlarmInfo GetAlarm(long alarmId)
        {
            lock (_locker)
            {
                // An unknown id leaves alarm null, so callers get null.
                _alarms.TryGetValue(alarmId, out var alarm);
                return alarm;
            }
        }
    }
}
