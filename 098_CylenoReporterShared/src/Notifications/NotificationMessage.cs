/*
 * Describes a notification by topic and event type, with an optional payload and an optional list
 * of target client ids. Equality and hashing use only Topic and EventType, so two messages that
 * differ only in Data or TargetClients compare equal.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Notifications
{
    public sealed class NotificationMessage
    {
        /// <summary>
        /// Topic and EventType are fixed here, while Data and TargetClients stay settable
        /// afterwards; both default to null.
        /// </summary>
        public NotificationMessage(NotificationTopic topic, NotificationEventType modificationType, object data = null, IEnumerable<string> clients = null)
        {
            Topic = topic;
            EventType = modificationType;
            Data = data;
            TargetClients = clients;
        }

        public NotificationTopic Topic { get; }

        public object Data { get; set; }

        public NotificationEventType EventType { get; }

        public IEnumerable<string> TargetClients { get; set; }

        public override string ToString()
        {
            return $"[Topic={Topic}; EventType={EventType}; Data={Data}]";
        }

        private bool Equals(NotificationMessage other)
        {
            return Topic == other.Topic && EventType == other.EventType;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;

            NotificationMessage message = obj as NotificationMessage;
            return message != null && Equals(message);
        }

        /// <summary>
        /// Combines only the two fields that Equals compares, so equal messages always share a
        /// hash; unchecked lets the multiplication wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return Topic.GetHashCode() * 397 ^ EventType.GetHashCode();
            }
        }
    }
}
