/*
 * Turns raw events, read page by page from a server event collector, into API event objects and
 * filters them on the client. MoveNext pulls items through the base cursor and converts each with
 * vim2CylenoEvent. It then skips those rejected by the type, excluded-type, category or
 * excluded-entity sets. Conversion looks up the event's description by runtime class name and
 * takes type and category from the event or that description. It also collects target entities and
 * fills tags by resolving the {…} placeholders of the description's fullFormat through reflection
 * on the event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    [ClassInterface(ClassInterfaceType.None),
    ComDefaultInterface(typeof(Api.IEventEnum))]
    internal class EventEnum : EnumOnVimCollector<Event>, Api.IEventEnum
    {
        /// <summary>
        /// Description per event class name, supplied by the caller. It gives the type, category
        /// and fullFormat tag template.
        /// </summary>
        protected IDictionary<string, EventDescriptionEventDetail> m_Type2DetailMap;
        /// <summary>
        /// Maximum number of events requested by each ReadNextEvents call.
        /// </summary>
        protected int m_LoadCount;
        protected EventDescriptionEventDetail m_DefaultEventDetail;
        /// <summary>
        /// Item exposed by Current. It is null until MoveNext accepts an event, and null again when
        /// enumeration ends on a rejected or failed item.
        /// </summary>
        protected Api.IEvent m_Current;
        //============================================================
        // Filters
        protected HashSet<string> m_TypeFilter;
        protected HashSet<string> m_ExcludedTypeFilter;
        protected HashSet<string> m_CategoryFilter;
        protected HashSet<Api.IMoRef> m_ExcludedEntities;
        //============================================================
        internal EventEnum(ServiceImpl i_Service, Connection i_Connection, HashSet<Api.IMoRef> i_ExcludedEntities,
            ManagedObjectReference i_VimEventCollector, HashSet<string> i_TypeFilter, HashSet<string> i_ExcludedTypeFilter,
            HashSet<string> i_CategoryFilter, IDictionary<string, EventDescriptionEventDetail> i_Type2DetailMap, int i_LoadCount)
            : base(i_Service, i_Connection, i_VimEventCollector)
        {
            this.m_LoadCount = i_LoadCount;
            this.m_Type2DetailMap = i_Type2DetailMap;
            this.m_TypeFilter = i_TypeFilter;
            this.m_ExcludedTypeFilter = i_ExcludedTypeFilter;
            this.m_CategoryFilter = i_CategoryFilter;
            this.m_ExcludedEntities = i_ExcludedEntities;
            // Fallback for event classes missing from the map: category "info", type
            // "UnknownEvent", and an empty fullFormat, which yields no tags.
            this.m_DefaultEventDetail = new EventDescriptionEventDetail
            {
                category = "info",
                key = "UnknownEvent",
                formatOnComputeResource = string.Empty,
                formatOnDatacenter = string.Empty,
                formatOnHost = string.Empty,
                formatOnVm = string.Empty,
                fullFormat = string.Empty
            };
        }
        //============================================================
        public ServiceImpl Service => this.m_Service;
        //============================================================
        //============================================================
        // IEventEnum
        public void SetExcludedEntities(Api.IMoRef[] i_Entities)
        {
            // Null clears the exclusions instead of keeping the previous set. The new set uses
            // IMoRef's default equality.
            this.m_ExcludedEntities = i_Entities != null ? new HashSet<Api.IMoRef>(i_Entities) : new HashSet<Api.IMoRef>();
        }
        public Api.IHostErrorInfo[] GetHostErrors()
        {
            return null;
        }
        public Api.IEvent Current => m_Current;
        public bool MoveNext()
        {
            // Despite its name, eof is true while the base cursor holds an item, and it is also
            // the return value.
            var eof = this.moveNext();
            m_Current = null;
            // Each continue advances the cursor through the loop's iterator. The break leaves the
            // cursor on the accepted event, so the next call starts after it. If the last
            // available item is rejected, the method returns false and Current is null.
            for (; m_Current == null && eof; eof = this.moveNext())
            {
                // An exception while converting or filtering drops only that event. Exceptions
                // from reading pages in moveNext are not caught here and reach the caller.
                try
                {
                    //------------------------------------------------------------
                    var current = vim2CylenoEvent(_current);
                    // Type and category sets restrict only when non-null and non-empty, so an
                    // empty set lets everything through. The excluded-type set likewise applies
                    // only when non-empty.
                    if (this.m_TypeFilter != null && this.m_TypeFilter.Count > 0 && !this.m_TypeFilter.Contains(current.Type))
                        continue;
                    if (this.m_ExcludedTypeFilter != null && this.m_ExcludedTypeFilter.Count > 0 && this.m_ExcludedTypeFilter.Contains(current.Type))
                        continue;
                    if (this.m_CategoryFilter != null && this.m_CategoryFilter.Count > 0 && !this.m_CategoryFilter.Contains(current.Category))
                        continue;
                    // Builds a fresh MoRef from the event's primary entity, so a match depends on
                    // the set's equality comparer. Events without an entity are never excluded
                    // here.
                    if (this.m_ExcludedEntities != null && current.Entity != null &&
                        this.m_ExcludedEntities.Contains(new VimSoap.MoRef(current.Entity.Type, current.Entity.Value)))
                        continue;
                    m_Current = current;
                }
                catch
                {
                    this.m_Current = null;
                    continue;
                }
                break;
            }
            return eof;
        }
        //============================================================
        //============================================================
        // IEventEnumLite
        public string FinalCookie => string.Empty;
        //------------------------------------------------------------
        public int LoadTimeout
        {
            // The value is accepted and ignored.
            set
            {
            }
        }
        //============================================================
        protected override Event[] readNext()
        {
            // A null or empty result ends the base enumeration.
            return this.m_Connection.SoapService.ReadNextEvents(m_VimCollector, m_LoadCount);
        }
        //================================================================================================
        protected Api.IEvent vim2CylenoEvent(Event i_VimEvent)
        {
            // Descriptions are keyed by the event's concrete class name, not by any type id.
            string vimEventClass = i_VimEvent.GetType().Name;
            EventDescriptionEventDetail eventDetail;
            this.m_Type2DetailMap.TryGetValue(vimEventClass, out eventDetail);
            if (eventDetail == null)
            {
                eventDetail = m_DefaultEventDetail;
            }


            var ev = new Api.Event();
            // Creation time is normalised to UTC.
            ev.CreatedTime = i_VimEvent.createdTime.ToUniversalTime();
            ev.InitiatedBy = i_VimEvent.userName;
            ev.InternalId = i_VimEvent.key;
            // A null or empty message becomes an empty string.
            ev.Message = string.IsNullOrEmpty(i_VimEvent.fullFormattedMessage) ? string.Empty : i_VimEvent.fullFormattedMessage;
            var extEvent = i_VimEvent as ExtendedEvent;
            if (extEvent != null)
            {
                ev.Type = extEvent.eventTypeId;
                // For these two health events, the category comes from the newState entry of data:
                // yellow→warning, red→error, anything else→info. If there are several newState
                // entries, the last one wins. If data has none, Category is left unassigned.
                if (extEvent.eventTypeId == "com.evteto.vc.cim.CIMGroupHealthStateChanged" || extEvent.eventTypeId == "com.evteto.vc.HardwareSensorGroupStatus")
                {
                    if (extEvent.data != null)
                    {
                        foreach (var pair in extEvent.data)
                        {
                            if (pair.key == "newState")
                            {
                                switch (pair.value)
                                {
                                    case "yellow":
                                        ev.Category = "warning";
                                        continue;
                                    case "red":
                                        ev.Category = "error";
                                        continue;
                                    default:
                                        ev.Category = "info";
                                        continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        ev.Category = eventDetail.category;
                    }
                }
                else
                {
                    ev.Category = eventDetail.category;
                }

            }
            else
            {
                // EventEx carries its own type id and severity, and an empty severity becomes
                // "info".
                var evEx = i_VimEvent as EventEx;
                if (evEx != null)
                {
                    ev.Type = evEx.eventTypeId;
                    ev.Category = string.IsNullOrEmpty(evEx.severity) ? "info" : evEx.severity;
                }
                else
                {
                    // Plain events take both type and category from the description; with the
                    // fallback detail that gives UnknownEvent and info.
                    ev.Type = eventDetail.key;
                    ev.Category = eventDetail.category;
                }
            }

            // Entity is the first collected target, or null when there are none.
            var vimEntity = findEventTargets(i_VimEvent, out var targets);
            ev.Entity = vimEntity;
            ev.Targets = targets;
            // Tag names are the literal placeholders including braces, such as "{vm.name}". Each
            // is paired by index with its resolved value.
            this.getEventTags(i_VimEvent, eventDetail, out var tagNames, out var tagValues);

            ev.TagNames = tagNames;
            ev.TagValues = tagValues;

            return ev;
        }
        //================================================================================================
        protected void getEventTags(Event i_VimEvent, EventDescriptionEventDetail i_EventDetails,
            out string[] o_TagNames, out string[] o_TagValues)
        {
            var map = new Dictionary<string, string>();
            try
            {
                // Any failure while resolving a placeholder discards all tags for the event, so
                // both arrays come back empty rather than partly filled.
                this.appendPropsToMap(i_VimEvent, i_EventDetails.fullFormat, map);

                o_TagNames = new string[map.Count];
                o_TagValues = new string[map.Count];
                var i = 0;
                // Both arrays are filled in a single enumeration, so index i in each describes the
                // same placeholder.
                foreach (var item in map)
                {
                    o_TagNames[i] = item.Key;
                    o_TagValues[i] = item.Value;
                    i++;
                }
            }
            catch
            {
                o_TagNames = Array.Empty<string>();
                o_TagValues = Array.Empty<string>();
            }
        }
        //================================================================================================
        protected string getPropValue(object i_Object, string i_PropName)
        {
            i_Object.GetType();
            // Strips the braces and then walks the dotted path from the event. "{host.name}" reads
            // property host, then name on the result, and returns the last value's ToString.
            i_PropName = i_PropName.TrimStart('{');
            i_PropName = i_PropName.TrimEnd('}');
            var props = i_PropName.Split('.');
            object o = i_Object;
            foreach (var prop in props)
            {
                // A segment starting with @ stops the walk and returns the value reached so far.
                // For "{@x}" that is the event itself.
                if (prop.StartsWith("@"))
                {
                    //!!! User variables - not used yet
                    break;
                }
                o = this.getDirectPropValue(o, prop);
                // A null at any step throws, which getEventTags turns into empty tags.
                if (o == null)
                {
                    throw new Exception("Invalid value of property (" + i_PropName + ")");
                }
            }
            return o.ToString();
        }
        //================================================================================================
        protected object getDirectPropValue(object i_Object, string i_PropName)
        {
            // Looks up a public property by exact name, and throws when there is none.
            var pi = i_Object.GetType().GetProperty(i_PropName);
            if (pi == null)
            {
                throw new Exception("Invalid name of property");
            }
            return pi.GetValue(i_Object, null);
        }
        //================================================================================================
        private void appendPropsToMap(Event i_Event, string i_Source, Dictionary<string, string> io_prop2DisplayMap)
        {
            var begInd = 0;
            var endInd = 0;
            // Scans spans from { to the next }, left to right, and the key keeps both braces.
            // "Task {vm.name} on {host.name}" yields two keys. "{}" is skipped, a { without a
            // later } stops the scan, and a repeated placeholder is resolved only once.
            while ((begInd = i_Source.IndexOf('{', begInd)) > -1)
            {
                if ((endInd = i_Source.IndexOf('}', begInd)) < 0)
                    break;
                if (endInd - begInd > 1)
                {
                    var prop = i_Source.Substring(begInd, endInd - begInd + 1);
                    if (!io_prop2DisplayMap.ContainsKey(prop))
                        io_prop2DisplayMap[prop] = this.getPropValue(i_Event, prop);
                }
                // Resumes after the closing brace, so "{a{b}" is taken as the single key "{a{b}".
                begInd = endInd + 1;
            }
        }
        //================================================================================================
        private Api.IMoRef findEventTargets(Event i_VimEvent, out Api.IMoRef[] o_Targets)
        {
            // Targets are gathered in a fixed order: VM, datastore, host, compute resource,
            // datacenter.
            var targets = new List<Api.IMoRef>();
            var emgr = this.m_Service.EntityManager;
            if (i_VimEvent.vm != null)
            {
                targets.Add(VimSoap.MoRef.CreateMoRef(i_VimEvent.vm.vm));
            }
            if (i_VimEvent.ds != null)
            {
                targets.Add(VimSoap.MoRef.CreateMoRef(i_VimEvent.ds.datastore));
            }
            if (i_VimEvent.host != null)
            {
                targets.Add(VimSoap.MoRef.CreateMoRef(i_VimEvent.host.host));
            }
            if (i_VimEvent.computeResource != null)
            {
                targets.Add(VimSoap.MoRef.CreateMoRef(i_VimEvent.computeResource.computeResource));
            }
            if (i_VimEvent.datacenter != null)
            {
                targets.Add(VimSoap.MoRef.CreateMoRef(i_VimEvent.datacenter.datacenter));
            }
            // For task events, any equal entry for the task's own entity is removed and the entity
            // is inserted at the front. It becomes the primary Entity without appearing twice.
            var taskEvent = i_VimEvent as TaskEvent;
            if (taskEvent != null && taskEvent.info != null && taskEvent.info.entity != null)
            {
                var index = -1;
                for (var i = 0; i < targets.Count; i++)
                {
                    if (targets[i].Type == taskEvent.info.entity.type && targets[i].Value == taskEvent.info.entity.Value)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    targets.RemoveAt(index);
                }
                targets.Insert(0, VimSoap.MoRef.CreateMoRef(taskEvent.info.entity));
            }
            if (targets.Count > 0)
            {
                o_Targets = targets.ToArray();
                return targets[0];
            }
            else
            {
                o_Targets = Array.Empty<Api.IMoRef>();
                return null;
            }

        }
    }
}
