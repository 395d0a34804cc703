/*
 * Turns the configured incident display-name template into a name for one alarm action by
 * replacing placeholders %1 to %8 with alarm and action values; the constructor records which
 * placeholders occur so Build replaces only those.
 */
using System;
using MelneRio.Enums;
using SelvoVio;

namespace MelneRio.ServiceNow.Client.Impl
{
    internal class DbInstanceDisplayNameBuilder
    {
        /// <summary>
        /// Read once per instance, so a settings change needs a new builder.
        /// </summary>
        private readonly string _template = MonitorServiceSettings.ServiceNowIncidentDisplayNameTemplate;
        private bool _param1Exists;
        private bool _param2Exists;
        private bool _param3Exists;
        private bool _param4Exists;
        private bool _param5Exists;
        private bool _param6Exists;
        private bool _param7Exists;
        private bool _param8Exists;
        private static readonly string _default = "N/A";

        public DbInstanceDisplayNameBuilder()
        {
            if (_template.Length == 0) return;
            _param1Exists = _template.Contains("%1");
            _param2Exists = _template.Contains("%2");
            _param3Exists = _template.Contains("%3");
            _param4Exists = _template.Contains("%4");
            _param5Exists = _template.Contains("%5");
            _param6Exists = _template.Contains("%6");
            _param7Exists = _template.Contains("%7");
            _param8Exists = _template.Contains("%8");
        }

        public string Build(IAlarmAction action, IAlarmInfo alarm, string description)
        {
            if (_template.Length == 0)
            {
                // An empty template falls back to the alarm name, or N/A without an alarm or name.
                return alarm?.Name ?? _default;
            }
            var template = _template;
            // Replacements run %1 to %8 on the growing string, so a substituted value containing,
            // say, %2 is replaced again. Example: "%1 on %2" with name CPU and entity srv01 gives
            // "CPU on srv01"; a null value removes its placeholder.
            if (_param1Exists) template = template.Replace("%1", alarm?.Name);
            if (_param2Exists) template = template.Replace("%2", action.EntityName);
            if (_param3Exists) template = template.Replace("%3", description);
            if (_param4Exists) template = template.Replace("%4", action.TriggeredTime.ToString());
            if (_param5Exists) template = template.Replace("%5", ((AlarmStatus) action.Status).ToString());
            if (_param6Exists) template = template.Replace("%6", ((AlarmStatus) action.PreviousStatus).ToString());
            if (_param7Exists) template = template.Replace("%7", action.TriggeredSubAlarmId.ToString());
            if (_param8Exists) template = template.Replace("%8", action.Source);
            if (!template.NotEmpty())
            {
                return _default;
            }
            return template;
        }
    }
}
