using System;
using System.Linq;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// One allowed propagation of an event type from a child type to a parent type. A pair that is
    /// not in the map does not propagate.
    /// </summary>
    public class EventPropagationMapRow : BaseDataObject
    {
        private byte _parentTypeID;
        /// <summary>
        /// Description: Event from an item of this type will propagate to his parent if pair exists in map
        /// System name: ParentTypeID
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte ParentTypeID
        {
            get { return _parentTypeID; }
            set { _parentTypeID = value; }
        }

        private byte _childTypeID;
        /// <summary>
        /// Description: Event only for wm.objects of this type will propagate event to it's parent if pair exists in map
        /// System name: ChildTypeID
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte ChildTypeID
        {
            get { return _childTypeID; }
            set { _childTypeID = value; }
        }

        private string _eventType;
        /// <summary>
        /// Description: Event type that can be passed from child to parent
        /// System name: EventType
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 100
        /// </summary>
        public string EventType
        {
            get { return _eventType; }
            set
            {
                // Accepts up to 100 characters. Null throws NullReferenceException.
                if (value.Length > 100) throw new Exception("EventType length should be less than 100");
                _eventType = value;
            }
        }

        public EventPropagationMapRow()
        {
        }

        public EventPropagationMapRow(int _id, byte _parentTypeID, byte _childTypeID, string _eventType)
        {
            this.ID = _id;
            this.ParentTypeID = _parentTypeID;
            this.ChildTypeID = _childTypeID;
            this.EventType = _eventType;
        }
    }
}
