/*
 * Loads the server's event descriptions once at construction and then produces filtered event
 * enumerators. init retrieves the event manager's description.eventInfo through the property
 * collector and builds a class-name→description map. Every EventEnum created by CreateEnum shares
 * that map for type, category and tag templates. CreateEnum turns local start and end times into a
 * server-time event collector and passes it to a new EventEnum, together with the filters and the
 * map; the EventEnum destroys the collector when disposed.
 */
using System;
using System.Collections.Generic;

using MelneRio.DataProvider.Api.Helpers;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class EventManager
    {
        protected Connection m_Connection;
        protected ServiceImpl m_Service;
        protected ManagedObjectReference m_VimEventManager;
        protected Dictionary<string, EventDescriptionEventDetail> m_Type2DetailMap;
        protected string[] m_AvailableTypes;
        protected IList<MoRef> m_EntityCache;
        //----------------------------------------------------------
        internal EventManager(ServiceImpl i_Service, Connection i_Connection)
        {
            this.m_Service = i_Service;
            this.m_Connection = i_Connection;
            this.m_VimEventManager = this.m_Connection.VimSic.eventManager;
            this.init();
        }
        //----------------------------------------------------------
        protected void init()
        {
            var propSpec = new PropertySpec
                               {
                                   all = false,
                                   allSpecified = true,
                                   pathSet = new[] { "description.eventInfo" },
                                   type = this.m_VimEventManager.type
                               };

            var objectSpec = new ObjectSpec { obj = this.m_VimEventManager };

            var objectFilterSpec = new PropertyFilterSpec
                                       {
                                           objectSet = new[] { objectSpec },
                                           propSet = new[] { propSpec }
                                       };

            var c = this.m_Connection.SoapService.RetrieveProperties(
                this.m_Connection.VimSic.propertyCollector, new[] { objectFilterSpec });
            // Rejects any response without a first object whose first property holds
            // EventDescriptionEventDetail[].
            if ((c.Length <= 0) || (c[0].propSet.Length <= 0) ||
                !(c[0].propSet[0].val is EventDescriptionEventDetail[]))
            {
                throw new InvalidResponceException();
            }

            var descDetailArrayItem = (EventDescriptionEventDetail[])c[0].propSet[0].val;
            this.m_Type2DetailMap = new Dictionary<string, EventDescriptionEventDetail>(descDetailArrayItem.Length);
            foreach (var item in descDetailArrayItem)
            {
                // Entries whose fullFormat is "<internal>" are dropped, so those classes fall back
                // to EventEnum's default description. A repeated key keeps the last entry.
                if (item.fullFormat != "<internal>")
                    this.m_Type2DetailMap[item.key] = item;
            }
            // AvailableTypes is a snapshot of the map's keys taken at this point.
            this.m_AvailableTypes = new string[this.m_Type2DetailMap.Keys.Count];
            this.m_Type2DetailMap.Keys.CopyTo(this.m_AvailableTypes, 0);
        }
        //============================================================
        public string[] AvailableTypes => this.m_AvailableTypes;
        //============================================================
        //============================================================
        // IEventManager
        public Api.IEventEnum CreateEnum(DateTime i_StartDateLocal, DateTime i_EndDateLocal,
            HashSet<Api.IMoRef> i_ExcludedEntities,
            HashSet<string> i_CategoryFilter, HashSet<string> i_TypeFilter, HashSet<string> i_ExcludedTypeFilter,
            int i_LoadCount, TimeSpan timeout)
        {
            // The entity cache must be loaded first; otherwise this throws before any server call.
            if (m_Service.EntityManager.RoEntityCache == null)
                throw new InvalidOperationException("Entities were not loaded");

            var eventFilter = new EventFilterSpecByTime { beginTime = this.m_Service.ToServerTime(i_StartDateLocal), beginTimeSpecified = true };
            // DateTime.MinValue as the end time means no upper bound, as passed by
            // CreateAutoUpdateEnumForAllByTime.
            if (i_EndDateLocal != DateTime.MinValue)
            {
                eventFilter.endTime = this.m_Service.ToServerTime(i_EndDateLocal);
                eventFilter.endTimeSpecified = true;
            }
            else
            {
                eventFilter.endTimeSpecified = false;
            }

            // With no entity filter, events for all entities in the window are collected, and
            // exclusions are applied later inside EventEnum.
            var efs = new EventFilterSpec
                          {
                              disableFullMessage = false,
                              disableFullMessageSpecified = true,
                              entity = null,
                              eventChainIdSpecified = false,
                              time = eventFilter
                          };

            var vimEventCollector = this.m_Connection.SoapService.CreateCollectorForEvents(this.m_VimEventManager, efs, timeout);
            // When IsVirtualCenter is false, the new collector is rewound before it is handed
            // over.
            if (!this.m_Connection.IsVirtualCenter)
            {
                this.m_Connection.SoapService.RewindCollector(vimEventCollector, timeout);
            }
            return new EventEnum(m_Service, m_Connection, i_ExcludedEntities, vimEventCollector, i_TypeFilter, i_ExcludedTypeFilter,
                i_CategoryFilter, this.m_Type2DetailMap, i_LoadCount);
        }
    }
}
