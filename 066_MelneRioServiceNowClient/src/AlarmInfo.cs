/*
 * Plain COM-visible data holder for one alarm, keyed elsewhere by Id; AlarmsManager.AddAlarm
 * copies these fields into a new instance when storing an alarm.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client
{
    [ComVisible(true)]
    [Guid("8501BBCC-AD90-4B77-8004-425EDA106BF6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlarmInfo : IAlarmInfo
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Summary { get; set; }

        public string Cause { get; set; }

        public string Resolution { get; set; }
        
        public string External { get; set; }

        public string Custom { get; set; }
    }
}
