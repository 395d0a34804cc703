/*
 * Describes one incident resolved for a triggered sub-alarm: when, by whom, and with what closing
 * notes.
 */
using System;

namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class ResolvedIncident: IResolvedIncident
    {
        public long TriggeredSubAlarmId { get; set; }

        public DateTime ResolveTime { get; set; }
        
        public string ResolvedBy { get; set; }

        public string ResolveNotes { get; set; }
    }
}
