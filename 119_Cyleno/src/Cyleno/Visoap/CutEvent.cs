/*
 * Flattens a server event object of any type into a fixed set of strings, dates and flags by
 * reflection, without needing its compile-time type. The constructor reads the common properties
 * and, from the info property, task details; fillKey then builds a map from event-kind or
 * reference names to value/type pairs taken from references on the event. getPropValue reads one
 * property by exact name and yields null when the object or the property is missing, and
 * getPropertyProperty chains it two levels deep, so absent data leaves fields at their defaults
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class CutEvent
    {
        #region inner classes
        /// <summary>
        /// A value/type pair for one referenced object; Convert.ToString turns null into an empty
        /// string, so building it from nulls gives two empty strings rather than nulls.
        /// </summary>
        public class CutEventKeyPair
        {
            private string _value;
            private string _type;

            public CutEventKeyPair(object value, object type)
            {
                _value = Convert.ToString(value);
                _type = Convert.ToString(type);
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }

            public string Type
            {
                get { return _type; }
                set { _type = value; }
            }
        }

        #endregion

        private string _name;
        private DateTime _createdTime;
        private string _userName;
        private string _fullFormattedMessage;

        private string _teInfoEntityValue;
        private string _teInfoEntityType;
        private string _teInfoDescriptionId;
        private DateTime _teInfoCompleteTime;
        private string _teInfoDescriptionMessage;
        private bool _teInfoStateSuccess;
        private bool _teInfoCancelable;
        /// <summary>
        /// Set only when info.entity is present; every info-derived field is filled only in that
        /// case, so when this is false they all keep their defaults.
        /// </summary>
        private bool _teInfoEntityIsNotEmpty;
        /// <summary>
        /// Built fresh by fillKey at the end of the constructor; keys are event-type names or
        /// reference names such as vm or host.
        /// </summary>
        private Dictionary<string, CutEventKeyPair> _keys;

        #region public proiperties

        public string Name
        {
            get { return _name; }
        }

        public DateTime CreatedTime
        {
            get { return _createdTime; }
        }

        public string UserName
        {
            get { return _userName; }
        }


        public string FullFormattedMessage
        {
            get { return _fullFormattedMessage; }
        }

        public string TeInfoEntityValue
        {
            get { return _teInfoEntityValue; }
        }

        public string TeInfoDescriptionId
        {
            get { return _teInfoDescriptionId; }
        }


        public DateTime TeInfoCompleteTime
        {
            get { return _teInfoCompleteTime; }
        }

        public string TeInfoDescriptionMessage
        {
            get { return _teInfoDescriptionMessage; }
        }

        public bool TeInfoStateSuccess
        {
            get { return _teInfoStateSuccess; }
        }

        public bool TeInfoCancelable
        {
            get { return _teInfoCancelable; }
        }

        public string TeInfoEntityType
        {
            get { return _teInfoEntityType; }
        }

        public Dictionary<string, CutEventKeyPair> Keys
        {
            get { return _keys; }
        }

        public bool TeInfoEntityIsNotEmpty
        {
            get { return _teInfoEntityIsNotEmpty; }
        }

        #endregion


        public CutEvent(object apiEvent)
        {
            Type t = apiEvent.GetType();

            // common properties
            _name = t.Name;
            // Property names are compared ignoring case, so an event exposing FullFormattedMessage
            // or fullFormattedMessage is read the same way; a property the type lacks leaves its
            // field at the default.
            foreach (PropertyInfo pi in t.GetProperties())
            {
                if (string.Compare(pi.Name, "fullFormattedMessage", true) == 0)
                    _fullFormattedMessage = Convert.ToString(pi.GetValue(apiEvent,null));
                if (string.Compare(pi.Name, "createdTime", true) == 0)
                    _createdTime = Convert.ToDateTime(pi.GetValue(apiEvent, null));
                if (string.Compare(pi.Name, "userName", true) == 0)
                    _userName = Convert.ToString(pi.GetValue(apiEvent, null));

                #region info
                if (string.Compare(pi.Name, "info", true) == 0)
                {
                    object apiTeInfo = pi.GetValue(apiEvent, null);
                    if (apiTeInfo != null)
                    {
                        // Unlike the loop above, getPropValue matches names exactly, so entity,
                        // Value, type and the other info names must have this casing.
                        object teInfoEntity = getPropValue(apiTeInfo, "entity");
                        if (teInfoEntity != null)
                        {
                            _teInfoEntityIsNotEmpty = true;
                            _teInfoEntityValue = Convert.ToString(getPropValue(teInfoEntity, "Value"));
                            _teInfoEntityType = Convert.ToString(getPropValue(teInfoEntity, "type"));
                            _teInfoCancelable = Convert.ToBoolean(getPropValue(apiTeInfo, "cancelable"));
                            // The state is compared as text ignoring case, so any enum or string
                            // whose text is success sets the flag.
                            _teInfoStateSuccess = string.Compare("success", Convert.ToString(getPropValue(apiTeInfo, "state")), true) == 0;
                            _teInfoDescriptionId = Convert.ToString(getPropValue(apiTeInfo, "descriptionId"));
                            // The completion time falls back in order: completeTime when
                            // completeTimeSpecified is true, else queueTime when it is later than
                            // DateTime.MinValue, else the field stays at its default.
                            if (Convert.ToBoolean(getPropValue(apiTeInfo, "completeTimeSpecified")))
                            {
                                _teInfoCompleteTime = Convert.ToDateTime(getPropValue(apiTeInfo, "completeTime"));
                            }
                            else
                            {
                                if (Convert.ToDateTime(getPropValue(apiTeInfo, "queueTime")) > DateTime.MinValue)
                                    _teInfoCompleteTime = Convert.ToDateTime(getPropValue(apiTeInfo, "queueTime"));
                            }
                            // The description message stays null when info has no description.
                            object teInfoDescription = getPropValue(apiTeInfo, "description");
                            if (teInfoDescription != null)
                            {
                                _teInfoDescriptionMessage = Convert.ToString(getPropValue(teInfoDescription, "message"));
                            }
                            
                        }
                    }
                }
                #endregion
            }

            // fillKey reads the event again by exact property names, separately from the loop
            // above.
            fillKey(apiEvent);
        }

        #region private methods
        /// <summary>
        /// Returns null rather than throwing when obj is null or has no public property of exactly
        /// that name; the property is looked up twice per call.
        /// </summary>
        private object getPropValue(object obj, string propName)
        {
            if (obj != null && obj.GetType().GetProperty(propName) != null)
                return obj.GetType().GetProperty(propName).GetValue(obj, null);
            else
                return null;
        }

        /// <summary>
        /// Follows obj.propName1.propName2 and reads Value and type from the result; for example
        /// (event, "ds", "datastore") reads event.ds.datastore. If either step is null or missing,
        /// both outputs are empty strings and the result is false.
        /// </summary>
        private bool getPropertyProperty(object obj, string propName1, string propName2, out string value, out string type)
        {
            object prop1 = getPropValue(obj, propName1);
            if (prop1 != null)
            {
                object prop2 = getPropValue(prop1, propName2);
                if (prop2 != null)
                {
                    value = Convert.ToString(getPropValue(prop2, "Value"));
                    type = Convert.ToString(getPropValue(prop2, "type"));
                    return true;
                }
            }

            value = type = string.Empty;
            return false;
        }

        /// <summary>
        /// Uses the same name for both steps, so "vm" reads event.vm.vm.
        /// </summary>
        private bool getPropertyProperty(object obj, string propName, out string value, out string type)
        {
            return getPropertyProperty(obj, propName, propName, out value, out type);
        }

        /// <summary>
        /// Every Add uses a distinct literal key, so Dictionary.Add cannot throw on a duplicate
        /// within one call. Type checks use Contains on the simple type name, so a full name such
        /// as ResourcePoolCreatedEvent matches its own check, while a short part such as Permission
        /// matches many types.
        /// </summary>
        private void fillKey(object apiEvent)
        {
            _keys = new Dictionary<string, CutEventKeyPair>();

            Type t = apiEvent.GetType();

            // The marker entry carries empty value and type strings because both arguments are
            // null.
            if (t.Name.Contains("GeneralUserEvent"))
                Keys.Add("GeneralUserEvent", new CutEventKeyPair(null, null));

            string sVal, sType;

            if (t.Name.Contains("DatacenterCreatedEvent") && getPropertyProperty(apiEvent, "datacenter", out sVal, out sType))
                Keys.Add("DatacenterCreatedEvent", new CutEventKeyPair(sVal, sType));

            if (t.Name.Contains("ClusterCreatedEvent") && getPropertyProperty(apiEvent, "computeResource", out sVal, out sType))
                Keys.Add("ClusterCreatedEvent", new CutEventKeyPair(sVal, sType));


            // The resourcePool reference is read once and shared by the three resource-pool event
            // checks.
            if (getPropertyProperty(apiEvent, "resourcePool", out sVal, out sType))
            {
                if (t.Name.Contains("ResourcePoolCreatedEvent"))
                    Keys.Add("ResourcePoolCreatedEvent", new CutEventKeyPair(sVal, sType));

                if (t.Name.Contains("ResourcePoolDestroyedEvent"))
                    Keys.Add("ResourcePoolDestroyedEvent", new CutEventKeyPair(sVal, sType));

                if (t.Name.Contains("ResourcePoolReconfiguredEvent"))
                    Keys.Add("ResourcePoolReconfiguredEvent", new CutEventKeyPair(sVal, sType));
            }

            if (t.Name.Contains("DatastoreDiscoveredEvent") && getPropertyProperty(apiEvent, "datastore", out sVal, out sType))
                Keys.Add("DatastoreDiscoveredEvent", new CutEventKeyPair(sVal, sType));

            // Any type whose name contains CustomFieldDef gets all four keys with the same
            // fieldKey, whichever specific event it is.
            if (t.Name.Contains("CustomFieldDef"))
            {
                sVal = Convert.ToString(getPropValue(apiEvent, "fieldKey"));
                Keys.Add("CustomFieldDefAddedEvent", new CutEventKeyPair(sVal, "CustomAttribute"));
                Keys.Add("CustomFieldDefRemovedEvent", new CutEventKeyPair(sVal, "CustomAttribute"));
                Keys.Add("CustomFieldDefRenamedEvent", new CutEventKeyPair(sVal, "CustomAttribute"));
                Keys.Add("CustomFieldDefEvent", new CutEventKeyPair(sVal, "CustomAttribute"));
            }

            // The generic vm key is added for any event with a vm reference, and the type-specific
            // keys are added beside it.
            if (getPropertyProperty(apiEvent, "vm", out sVal, out sType))
            {
                Keys.Add("vm", new CutEventKeyPair(sVal, sType));
                if (t.Name.Contains("VmRegisteredEvent"))
                    Keys.Add("VmRegisteredEvent", new CutEventKeyPair(sVal, sType));
                if (t.Name.Contains("VmDiscoveredEvent"))
                    Keys.Add("VmDiscoveredEvent", new CutEventKeyPair(sVal, sType));
            }

            // Role keys use the role's roleId as value and the fixed type Role; RoleEvent is added
            // for any event that has a role.
            object prop = getPropValue(apiEvent, "role");
            if (prop != null)
            {
                Keys.Add("RoleEvent", new CutEventKeyPair(getPropValue(prop, "roleId"), "Role"));
                if (t.Name.Contains("RoleAddedEvent"))
                    Keys.Add("RoleAddedEvent", new CutEventKeyPair(getPropValue(prop, "roleId"), "Role"));
                if (t.Name.Contains("RoleUpdatedEvent"))
                    Keys.Add("RoleUpdatedEvent", new CutEventKeyPair(getPropValue(prop, "roleId"), "Role"));
                if (t.Name.Contains("RoleRemovedEvent"))
                    Keys.Add("RoleRemovedEvent", new CutEventKeyPair(getPropValue(prop, "roleId"), "Role"));
            }

            // As with CustomFieldDef, a name containing Permission gets all four keys, with the
            // principal as value.
            if (t.Name.Contains("Permission"))
            {
                sVal = Convert.ToString(getPropValue(apiEvent, "principal"));
                Keys.Add("PermissionAddedEvent", new CutEventKeyPair(sVal, "Permission"));
                Keys.Add("PermissionUpdatedEvent", new CutEventKeyPair(sVal, "Permission"));
                Keys.Add("PermissionRemovedEvent", new CutEventKeyPair(sVal, "Permission"));
                Keys.Add("PermissionEvent", new CutEventKeyPair(sVal, "Permission"));
            }

            // From here on, keys are named after the reference itself and are added whenever the
            // chain resolves, whatever the event type, so a ClusterCreatedEvent with a
            // computeResource gets both keys.
            if (getPropertyProperty(apiEvent, "computeResource", out sVal, out sType))
            {
                Keys.Add("computeResource", new CutEventKeyPair(sVal, sType));
            }

            if (getPropertyProperty(apiEvent, "host", out sVal, out sType))
            {
                Keys.Add("host", new CutEventKeyPair(sVal, sType));
            }

            if (getPropertyProperty(apiEvent, "dvs", out sVal, out sType))
            {
                Keys.Add("dvs", new CutEventKeyPair(sVal, sType));
            }

            if (getPropertyProperty(apiEvent, "datacenter", out sVal, out sType))
            {
                Keys.Add("datacenter", new CutEventKeyPair(sVal, sType));
            }

            // ds and net use two different property names, reading event.ds.datastore and
            // event.net.network.
            if (getPropertyProperty(apiEvent, "ds", "datastore", out sVal, out sType))
            {
                Keys.Add("ds", new CutEventKeyPair(sVal, sType));
            }

            if (getPropertyProperty(apiEvent, "net", "network", out sVal, out sType))
            {
                Keys.Add("net", new CutEventKeyPair(sVal, sType));
            }
        }
        #endregion

    }
}
