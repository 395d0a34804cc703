/*
 * Builds an id-keyed alarm map for COM callers, which is later handed whole to
 * AlarmsManager.SetAlarms.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client
{
    [ComVisible(true)]
    [Guid("0F43C2B3-5A91-4153-910D-759CA82B8670")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlarmInfos : IAlarmInfos
    {
        public void AddAlarm(IAlarmInfo alarm)
        {
            if (Alarms == null)
            {
                Alarms = new Dictionary<long, IAlarmInfo>();
            }

            // Dictionary.Add throws on a repeated Id, unlike AlarmsManager.AddAlarm, which
            // overwrites.
            Alarms.Add(alarm.Id, alarm);
        }

        [ComVisible(false)]
        public IDictionary<long, IAlarmInfo> Alarms { get; set; }
    }
}
