/*
 * Collects entity topology from a data provider session and turns it into composition sets. The
 * first pass reads the interval and VCLS settings, creates an incremental updater and loads every
 * entity. Later passes ask that same updater for changes, either polling or blocking until updates
 * arrive. Each later pass logs change counts per entity type, and every pass hands the entities to
 * ObjectConverter.
 */
using System;
using System.Collections.Generic;
using MelneRio.Collector;
using MelneRio.Collector.Interfaces;
using impl = MelneRio.DataProvider.Api;
using impl_iface = MelneRio.DataProvider.Api.EntityInterfaces;

namespace Collector.EvteTo.Impl
{
   class TopologyCollection : CollectionWithPropertiesBase
   {
      /// <summary>
      /// Created in initialUpdateImpl and used by updateImpl, so the initial update must run before
      /// any later one.
      /// </summary>
      private impl_iface::IEntityIncUpdater m_IncUpdater = null;
      /// <summary>
      /// TimeSpan.MinValue marks "no interval configured" and makes updateImpl block for updates
      /// instead of polling.
      /// </summary>
      protected TimeSpan m_UpdateInterval;

      public TopologyCollection(TimeSpan i_UpdateInterval, Guid i_Id, ConnectionManager i_Connection) : base(i_Id, i_Connection)
      {
         m_UpdateInterval = i_UpdateInterval;
      }

      protected override TimeSpan getUpdateIntervalNoThrow()
      {
         return m_UpdateInterval;
      }

      protected override bool logoutIfAnyErrorOccured()
      {
         return true;
      }

      protected const string m_PropNameInterval = "update_interval_ms";
      protected const string m_PropNameCollectVcls = "collect_vcls";
      protected void initProperties()
      {
         var intervalVal = m_PropertiesImpl[m_PropNameInterval];
         // A stored value of "5000" gives a 5 second interval, while a missing property yields
         // MinValue. This replaces the interval passed to the constructor.
         m_UpdateInterval = null == intervalVal ? TimeSpan.MinValue : TimeSpan.FromMilliseconds(Convert.ToInt32(intervalVal));
         
         var collectVclsVal = m_PropertiesImpl[m_PropNameCollectVcls];
         // A missing property counts as false.
         bool collectVclsVms = null != collectVclsVal && Convert.ToBoolean(collectVclsVal);
         // The flag is set on the current session's entity manager, which must be an
         // IEntityManagerEvteto for the cast to succeed.
         m_Connection.CurrentSession.Exec(service => ((impl_iface.IEntityManagerEvteto)service.EntityManager).CollectVclsVms = collectVclsVms);
      }

      protected override ICompositionSet initialUpdateImpl(ConnectionManager.Session i_Session)
      {
         // Properties are read first so that the logged interval and the later wait-or-poll choice
         // follow the configuration.
         initProperties();
         m_Log.Info($"Initial update (interval: {m_UpdateInterval})...");
         impl.IMoRef[] loaded = i_Session.Exec((service) =>
         {
            m_IncUpdater = service.EntityManager.CreateIncremetalUpdater();
            return m_IncUpdater.InitialUpdate();
         });

         m_Log.Info($"{loaded?.Length ?? 0} entities loaded");

         ObjectConverter converter = new();
         return converter.CreateCompositionSet(loaded);
      }

      protected override ICompositionSet updateImpl(ConnectionManager.Session i_Session)
      {
         m_Log.Info((m_UpdateInterval == TimeSpan.MinValue ? "Waiting" : "Checking") + " for updates...");
         var updatedEnts = i_Session.Exec((service) => {
            if (m_UpdateInterval == TimeSpan.MinValue)
            {
               // The raw handle of the cancellation token's wait handle is passed so the blocking
               // wait can end when the context is canceled.
               return m_IncUpdater.WaitForUpdates(m_Context.Cts.Token.WaitHandle.SafeWaitHandle.DangerousGetHandle());
            }

            return m_IncUpdater.GetUpdates();
         });

         // Both a null and an empty array produce a null result, and nothing is converted.
         if (null == updatedEnts || 0 == updatedEnts.Length)
         {
            m_Log.Info("Empty result received");
            return null;
         }

         // Type names are grouped case-insensitively. For example, "Host"/Modified twice and
         // "host"/Added once log as two lines under "Host" with counts 2 and 1.
         var updateCounts = new Dictionary<string, Dictionary<impl_iface.UpdateType, int>>(StringComparer.OrdinalIgnoreCase);
         foreach (var updEnt in updatedEnts) {
            if (!updateCounts.TryGetValue(updEnt.Entity.Type, out var perType)) {
               perType = new Dictionary<impl_iface.UpdateType, int>();
               updateCounts[updEnt.Entity.Type] = perType;
            }

            // The first occurrence of an update type starts its count at 1, and each later one
            // increments it.
            if (!perType.ContainsKey(updEnt.UpdateType)) {
               perType[updEnt.UpdateType] = 1;
            }
            else {
               ++perType[updEnt.UpdateType];
            }
         }

         foreach (var pair in updateCounts)
            foreach (var typePair in pair.Value)
               m_Log.Info($"\t{pair.Key} {typePair.Key}: {typePair.Value}");

         ObjectConverter converter = new();
         return converter.CreateCompositionSet(updatedEnts);
      }
   }
}
