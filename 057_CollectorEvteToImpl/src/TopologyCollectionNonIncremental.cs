/*
 * Variant of TopologyCollection that reloads every entity on each pass instead of tracking
 * changes. updateImpl simply repeats initialUpdateImpl, so the properties are re-read and a full
 * LoadEntities runs every time. The cancellation wait handle is passed along so a long load can
 * stop when the context is canceled.
 */
using System;
using impl = MelneRio.DataProvider.Api;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
   class TopologyCollectionNonIncremental : TopologyCollection
   {
      public TopologyCollectionNonIncremental(TimeSpan i_UpdateInterval, Guid i_Id, ConnectionManager i_Connection) : base(i_UpdateInterval, i_Id, i_Connection)
      {
      }

      protected override ICompositionSet initialUpdateImpl(ConnectionManager.Session i_Session)
      {
         initProperties();
         m_Log.Info($"Updating (interval: {m_UpdateInterval})...");
         impl.IMoRef[] loaded = i_Session.Exec((service) =>
         {
            return service.EntityManager.LoadEntities(m_Context.Cts.Token.WaitHandle.SafeWaitHandle.DangerousGetHandle());
         });

         m_Log.Info($"{loaded?.Length ?? 0} entities loaded");

         ObjectConverter converter = new();
         return converter.CreateCompositionSet(loaded);
      }

      protected override ICompositionSet updateImpl(ConnectionManager.Session i_Session)
      {
         return initialUpdateImpl(i_Session);
      }
   }
}
