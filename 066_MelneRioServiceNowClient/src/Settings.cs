/*
 * Carries integration settings for COM callers and resolves the impact and urgency an incident
 * gets for an alarm status. COM clients fill the hidden collection properties through
 * AddAdditionalField and AddSeveritySettings, which create the collections on first use;
 * GetSeveritySettings then prefers those stored entries and otherwise falls back to fixed defaults
 * by status.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MelneRio.Enums;
using Cyleno.ServiceNow.Client;

namespace MelneRio.ServiceNow.Client
{
    [ComVisible(true)]
    [Guid("A7E42A47-6B60-4D37-893E-22BB65C461E1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Settings : ISettings
    {
        public bool Enabled { get; set; }

        public string InstanceUrl { get; set; }

        public string Caller { get; set; }

        public string AssignmentGroup { get; set; }

        public string CloseCode { get; set; }

        public bool IncludeKb { get; set; }

        public bool IsFullMode { get; set; }

        public bool IsVAOInstalled { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        [ComVisible(false)]
        public List<TordeToIncidentFieldValue> AdditionalFields { get; set; }

        [ComVisible(false)]
        public Dictionary<AlarmStatus, SeveritySettings> SeveritySettings { get; set; }

        public void AddAdditionalField(string name, string value)
        {
            if (AdditionalFields == null)
            {
                AdditionalFields = new List<TordeToIncidentFieldValue>();
            }

            // Fields are appended in call order; a repeated name adds a second entry rather than
            // replacing the first.
            AdditionalFields.Add(new TordeToIncidentFieldValue
            {
                FieldName = name, 
                FieldValue = value
            });
        }

        public void AddSeveritySettings(short alarmStatus, int impact, int urgency)
        {
            if (SeveritySettings == null)
            {
                SeveritySettings = new Dictionary<AlarmStatus, SeveritySettings>();
            }

            // The raw numbers are cast without range checks, and a later call for the same status
            // overwrites the earlier one. Example: (2, 1, 3) stores impact 1 and urgency 3 under
            // status 2.
            SeveritySettings[(AlarmStatus) alarmStatus] = new SeveritySettings
            {
                Impact = (SNowIncidentImpact) impact,
                Urgency = (SNowIncidentUrgency) urgency
            };
        }

        public SeveritySettings GetSeveritySettings(AlarmStatus alarmStatus)
        {
            // Stored entries are returned as the same object, so changing the result changes the
            // settings; the fallbacks below are new on each call.
            if (SeveritySettings != null && SeveritySettings.TryGetValue(alarmStatus, out var settings))
            {
                return settings;
            }
            
            // Defaults keep Urgency at Medium and scale Impact with status: Warning gives Medium,
            // Error gives High, any other status Low.
            switch (alarmStatus)
            {
                case AlarmStatus.Warning:
                    return new SeveritySettings
                    {
                        Impact = SNowIncidentImpact.Medium,
                        Urgency = SNowIncidentUrgency.Medium
                    };
                case AlarmStatus.Error:
                    return new SeveritySettings
                    {
                        Impact = SNowIncidentImpact.High,
                        Urgency = SNowIncidentUrgency.Medium
                    };
                default:
                    return new SeveritySettings
                    {
                        Impact = SNowIncidentImpact.Low,
                        Urgency = SNowIncidentUrgency.Medium
                    };
            }
        }
    }

    public class TordeToIncidentFieldValue
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }
    }

    public class SeveritySettings
    {
        public SNowIncidentImpact Impact { get; set; }
        public SNowIncidentUrgency Urgency { get; set; }
    }
}
