// Stand-in for the suite's audit library (MelneRio.Audit.Audit), which is not in the tree. It keeps each
// reported event of an enabled category (settings changes, logons, administrator actions, data access) in
// Events, with its source, user, message, component or operation, changes and error.
using System.Collections.Generic;

namespace MelneRio.Audit
{
    public class Audit
    {
        private readonly HashSet<string> _enabled = new HashSet<string>();

        /// <summary>
        /// The events reported through every Audit of the process, oldest first.
        /// </summary>
        public static List<Event> Events { get; } = new List<Event>();

        public void EnableSettingsChangeEvents(bool enable) => Enable("SettingsChange", enable);

        public void EnableLogonEvents(bool enable) => Enable("Logon", enable);

        public void EnableAdminActionEvents(bool enable) => Enable("AdminAction", enable);

        public void EnableDataAccessEvents(bool enable) => Enable("DataAccess", enable);

        public bool TryReportSettingsChange(Source source, User user, string message, string component, IEnumerable<NamedValueChange> changes)
            => Report(new Event("SettingsChange", source, user, message) { component = component, changes = changes });

        public bool TryReportSettingsChangeError(Source source, User user, string message, string component, IEnumerable<NamedValueChange> changes, int errorCode, string errorMessage)
            => Report(new Event("SettingsChange", source, user, message) { component = component, changes = changes, errorCode = errorCode, errorMessage = errorMessage });

        public bool TryReportAdminAction(Source source, User user, string message, string operation)
            => Report(new Event("AdminAction", source, user, message) { operation = operation });

        public bool TryReportAdminActionError(Source source, User user, string message, string operation, int errorCode, string errorMessage)
            => Report(new Event("AdminAction", source, user, message) { operation = operation, errorCode = errorCode, errorMessage = errorMessage });

        private void Enable(string category, bool enable)
        {
            if (enable)
                _enabled.Add(category);
            else
                _enabled.Remove(category);
        }

        /// <summary>
        /// False when the event's category is not enabled, and nothing is kept.
        /// </summary>
        private bool Report(Event auditEvent)
        {
            if (!_enabled.Contains(auditEvent.category))
                return false;
            lock (Events)
                Events.Add(auditEvent);
            return true;
        }

        public class Event
        {
            public Event(string category, Source source, User user, string message)
            {
                this.category = category;
                this.source = source;
                this.user = user;
                this.message = message;
            }

            public string category;
            public Source source;
            public User user;
            public string message;
            public string component;
            public string operation;
            public IEnumerable<NamedValueChange> changes;
            public int errorCode;
            public string errorMessage;
        }

        public class User
        {
            public string name;
            public byte[] sid;
            public string address;
        }

        public class Source
        {
            public string moduleName;
            public string location;
        }

        public interface IValueChange
        {
        }

        public class NamedValueChange : IValueChange
        {
            public string name;
            public string valueType;
            public bool isPrivate;
            public string oldValue;
            public string newValue;
        }

        public enum ChangeType
        {
            Added,
            Removed,
            Modified
        }

        public class ArrayItemChange
        {
            public Dictionary<string, string> attributes = new Dictionary<string, string>();
            public ChangeType changeType;
            public List<IValueChange> changes = new List<IValueChange>();
        }

        public class ArrayValueChange : IValueChange
        {
            public string name;
            public List<ArrayItemChange> items = new List<ArrayItemChange>();
        }
    }
}
