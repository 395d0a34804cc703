/*
 * Holds the pending property changes per object. Typed wrappers box values behind IBvProperty,
 * BvPropertiesToAdd groups the values per property type, and BvPropertiesToDelete lists the types
 * to remove. BvPropertiesChanges keys both by object id and creates the records on first use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeVex
{
    #region BvProperty structures

    public class BvStringProperty : IBvProperty
    {
        public string StringValue { get; set; }
        public bool UseInDynamic { get; set; }
        /// <summary>
        /// Value boxes the typed field, so callers can read any kind of property as object.
        /// </summary>
        public object Value { get { return StringValue; } }
    }
    public class BvIntProperty : IBvProperty
    {
        public long IntValue { get; set; }
        public bool UseInDynamic { get; set; }
        public object Value { get { return IntValue; } }
    }
    public class BvDateTimeProperty : IBvProperty
    {
        public DateTime DateTimeValue { get; set; }
        public bool UseInDynamic { get; set; }
        public object Value { get { return DateTimeValue; } }
    }
    #endregion BvProperty structures
    #region BvProperties structures
    public class BvPropertiesToAdd : BvObjectTypeKey
    {
        public BvPropertiesToAdd(VIObjectType objectType, BvInfrastructureType infrastructure) : base(objectType, infrastructure)
        { }
        /// <summary>
        /// One property type can hold several values, one list entry per added value.
        /// </summary>
        public IDictionary<uint, IList<IBvProperty>> Properties { get; set; } = new Dictionary<uint, IList<IBvProperty>>();
    }
    public class BvPropertiesToDelete : BvObjectTypeKey
    {
        public BvPropertiesToDelete(VIObjectType objectType, BvInfrastructureType infrastructure) : base(objectType, infrastructure)
        { }
        /// <summary>
        /// A type marked twice appears twice in this list.
        /// </summary>
        public IList<uint> Properties { get; set; } = new List<uint>();
    }
    #endregion BvProperties structures

    public class BvPropertiesChanges : IBvPropertiesChanges
    {
        [ComVisible(false)]
        public IDictionary<long, BvPropertiesToAdd> PropertiesToAdd { get; set; } = new Dictionary<long, BvPropertiesToAdd>();
        [ComVisible(false)]
        public IDictionary<long, BvPropertiesToDelete> PropertiesToDelete { get; set; } = new Dictionary<long, BvPropertiesToDelete>();

        /// <summary>
        /// Three typed entry points create the matching wrapper and share addNewProperty, so
        /// grouping works the same for strings, integers and dates.
        /// </summary>
        public void AddNewStringProperty(long oblectId, byte objectType, byte infrastructure, uint type, string propValue, bool useInDynamic)
        {
            addNewProperty(oblectId, objectType, infrastructure, type, new BvStringProperty() { StringValue = propValue, UseInDynamic = useInDynamic });
        }
        public void AddNewIntProperty(long oblectId, byte objectType, byte infrastructure, uint type, long propValue, bool useInDynamic)
        {
            addNewProperty(oblectId, objectType, infrastructure, type, new BvIntProperty() { IntValue = propValue, UseInDynamic = useInDynamic });
        }
        public void AddNewDateTimeProperty(long oblectId, byte objectType, byte infrastructure, uint type, DateTime propValue, bool useInDynamic)
        {
            addNewProperty(oblectId, objectType, infrastructure, type, new BvDateTimeProperty() { DateTimeValue = propValue, UseInDynamic = useInDynamic });
        }

        /// <summary>
        /// The record for an object is created on its first property, and that call fixes its
        /// object type and infrastructure. Later calls for the same object with other type bytes
        /// keep the first ones.
        /// </summary>
        private void addNewProperty(long oblectId, byte objectType, byte infrastructure, uint type, IBvProperty property)
        {
            BvPropertiesToAdd propsToAdd;
            if (!PropertiesToAdd.TryGetValue(oblectId, out propsToAdd))
            {
                propsToAdd = new BvPropertiesToAdd((VIObjectType)objectType, (BvInfrastructureType)infrastructure);
                PropertiesToAdd.Add(oblectId, propsToAdd);
            }
            IList<IBvProperty> propValues;
            // Example: two string values of type 7 for object 5 produce
            // PropertiesToAdd[5].Properties[7] holding both values in call order.
            if (!propsToAdd.Properties.TryGetValue(type, out propValues))
            {
                propValues = new List<IBvProperty>();
                propsToAdd.Properties.Add(type, propValues);
            }
            propValues.Add(property);
        }

        /// <summary>
        /// Follows the same get-or-create rule as addNewProperty, so the first call for an object
        /// sets the key fields of its delete record.
        /// </summary>
        public void MarkPropertyToDelete(long oblectId, byte objectType, byte infrastructure, uint type)
        {
            BvPropertiesToDelete propsToDelete;
            if (!PropertiesToDelete.TryGetValue(oblectId, out propsToDelete))
            {
                propsToDelete = new BvPropertiesToDelete((VIObjectType)objectType, (BvInfrastructureType)infrastructure);
                PropertiesToDelete.Add(oblectId, propsToDelete);
            }
            propsToDelete.Properties.Add(type);
        }
        /// <summary>
        /// The add and mark methods leave these counters untouched, so they hold only what a caller
        /// assigns.
        /// </summary>
        public int PropertiesTotalCount { get; set; }
        public int PropertiesToAddCount { get; set; }
        public int PropertiesToDeleteCount { get; set; }
    }
}
