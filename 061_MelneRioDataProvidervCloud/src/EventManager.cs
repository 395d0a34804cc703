/*
 * Reads cloud admin events from the query service and turns them into the host's event objects.
 * CreateEnumForAllByTime runs one query bounded by time and ordered by timestamp, then wraps the
 * first result page in EventEnum. EventEnum pages forward on demand, skips excluded event types
 * and converts each record, finding its entity through the shared EntityManager. SetExcludes has
 * to run before an enumeration is created, because each enumeration keeps the exclude set it was
 * given. EventEnumOnProvider configures another provider's event manager once and then forwards to
 * the auto-updating enumeration that manager creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.XPath;
using MelneRio.DataProvider.Api;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
   internal class EventManager : IEventManager
   {
      private EntityManager m_EntityManager;
      private Connection m_Connection;
      private int m_LoadTimeoutSec;

      /// <summary>
      /// Event type strings to drop, filled only by SetExcludes. The set starts empty, so nothing
      /// is skipped until SetExcludes is called.
      /// </summary>
      private HashSet<string> m_Excludes = new HashSet<string>();
      public EventManager(Connection i_Connection, EntityManager i_EntityManager)
      {
         m_Connection = i_Connection;
         m_EntityManager = i_EntityManager;
      }

      public bool IsCookieSupported => false;

      // Admin events are read for the whole cloud by time range only (CreateEnumForAllByTime): there are no
      // cookies, no per-entity queries and no auto-updating enumeration here.
      public IEventEnum CreateEnumByTime(IMoRef i_Entity, bool i_Recursive, DateTime i_StartTime, DateTime i_EndTime, string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter, int i_PageSize)
         => throw new NotSupportedException();

      public IEventEnum CreateAutoUpdateEnumForAllByTime(DateTime i_StartTime, string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter, IMoRef[] i_ExludedObjects, int i_PageSize)
         => throw new NotSupportedException();

      public IEventEnum CreateEnumForAllByCookie(string i_Cookie, string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter, int i_PageSize)
         => throw new NotSupportedException();

      public IEventEnum CreateEnumForAllByTime(DateTime i_StartTime, DateTime i_EndTime, string[] i_CategoryFilter, string[] i_TypeFilter, string[] i_ExcludedTypeFilter, IMoRef[] i_ExludedObjects, int i_PageSize, object i_CancelEventHandle, string i_IncludeEventsQuery)
      {
         try
         {
            // Both bounds are inclusive and are sent as UTC in round-trip ISO 8601 form. Ascending
            // timestamp order lets EventEnum return events oldest first across all pages.
            Query query = new Query().SetFilter($"(timeStamp=ge={i_StartTime.ToUniversalTime():o};timeStamp=le={i_EndTime.ToUniversalTime():o})")
                                                  .SetOrder("timeStamp", Query.OrderType.Ascending)
                                                  .SetPageSize(i_PageSize);

            // Blocks the calling thread until the first page arrives; EventEnum.MoveNext fetches
            // the later pages.
            var result = m_Connection.Client.QueryService.QueryRecordsAsync("adminEvent", false, query).GetAwaiter().GetResult();
            // The exclude set is passed by reference, but SetExcludes replaces it rather than
            // editing it, so an enumeration that already exists keeps the excludes in force when
            // it was built.
            return new EventEnum(m_EntityManager, result, m_Excludes, i_CancelEventHandle);
         }
         catch (Exception e)
         {
            Log.Instance.Error(e);
            throw;
         }
      }

      public string[] AvailableEventTypes => null;

      public int LoadTimeoutSec 
      { 
         set => m_LoadTimeoutSec = value;
      }

      public void SetExcludes(IEventExclude[] i_Excludes)
      {
         // A new set replaces the old one, which leaves sets held by existing enumerations
         // untouched. Only GeneralEvent excludes are kept: with type A under GeneralEvent and type
         // B under another scheme, the set holds just A. Duplicate types collapse into one entry.
         m_Excludes = new HashSet<string>();
         foreach (IEventExclude exclude in i_Excludes)
         {
            if (exclude.EventScheme == EventScheme.GeneralEvent)
               m_Excludes.Add(exclude.Type);
         }
      }

      public void SetBindings(IEventBinding[] i_Binding)
      {
      }

      /// <summary>
      /// Defers all work to another provider's event manager and to the auto-updating enumeration
      /// that manager creates; the constructor only stores the arguments.
      /// </summary>
      private class EventEnumOnProvider : IEventEnum
      {
         private EntityManager.VcInternalInfo m_VcInfo;
         private int m_LoadTimeoutSec;
         private IEventExclude[] m_Excludes;
         private IEventBinding[] m_Binding;
         private DateTime m_StartTime;
         private string[] m_CategoryFilter;
         private string[] m_TypeFilter;
         private string[] m_ExcludedTypeFilter;
         private IMoRef[] m_ExludedObjects;
         private int m_PageSize;
         private IEventEnum m_RawEnum;

         public EventEnumOnProvider(
            EntityManager.VcInternalInfo i_VcInfo, 
            int i_LoadTimeoutSec, 
            IEventExclude[] i_Excludes,
            IEventBinding[] i_Binding,
            DateTime i_StartTime, 
            string[] i_CategoryFilter, 
            string[] i_TypeFilter, 
            string[] i_ExcludedTypeFilter, 
            IMoRef[] i_ExludedObjects, 
            int i_PageSize)
         {
            m_VcInfo = i_VcInfo;
            m_LoadTimeoutSec = i_LoadTimeoutSec;
            m_Excludes = i_Excludes;
            m_Binding = i_Binding;
            m_StartTime = i_StartTime;
            m_CategoryFilter = i_CategoryFilter;
            m_TypeFilter = i_TypeFilter;
            m_ExcludedTypeFilter = i_ExcludedTypeFilter;
            m_ExludedObjects = i_ExludedObjects;
            m_PageSize = i_PageSize;
         }

         public void SetExcludedEntities(IMoRef[] i_Entities)
         {
            m_ExludedObjects = i_Entities;
         }

         /// <summary>
         /// While the provider is missing, returns false without an error and discards the inner
         /// enumeration, so a fresh one is created once the provider is back.
         /// </summary>
         public bool MoveNext()
         {
            if (m_VcInfo.DataProvider == null)
            {
               m_RawEnum = null;
               return false;
            }

            // The flag lives on the shared VcInternalInfo, so the timeout, excludes and bindings
            // are pushed into the provider's event manager once, not once per enumeration.
            if (!m_VcInfo.EventManagerInitialized)
            {
               m_VcInfo.DataProvider.EventManager.LoadTimeoutSec = m_LoadTimeoutSec;
               m_VcInfo.DataProvider.EventManager.SetExcludes(m_Excludes);
               m_VcInfo.DataProvider.EventManager.SetBindings(m_Binding);
               m_VcInfo.EventManagerInitialized = true;
            }

            // Created lazily from m_StartTime, which Current advances, so a re-created enumeration
            // resumes from the time of the last event read. If creation throws, m_RawEnum stays
            // null and the next MoveNext tries again.
            if (m_RawEnum == null)
            {
               try
               {
                  Log.Instance.Info($"Creating auto event enum for " + m_VcInfo.General.Hostname);
                  m_RawEnum = m_VcInfo.DataProvider.EventManager.CreateAutoUpdateEnumForAllByTime(
                     m_StartTime, 
                     m_CategoryFilter, 
                     m_TypeFilter, 
                     m_ExcludedTypeFilter, 
                     m_ExludedObjects, 
                     m_PageSize);
               }
               catch (Exception ex)
               {
                  Log.Instance.Error("Failed to create enum. " + ex.Message);
                  throw;
               }
            }

            return m_RawEnum.MoveNext();
         }

         public IEvent Current
         {
            get
            {
               IEvent curr = m_RawEnum.Current;
               // Records the time of each event handed out, which becomes the start time if the
               // inner enumeration has to be created again.
               m_StartTime = curr.CreatedTime;
               return curr;
            }
         }
         public string FinalCookie => string.Empty;

         public IHostErrorInfo[] GetHostErrors()
         {
            return null;
         }
      }

      /// <summary>
      /// Walks the pages of an admin event query result. m_CurrentRecords holds the page being read
      /// and m_CurrentIndex the next record in it. A null m_CurrentRecords means the page is used
      /// up, so the next pass has to fetch another.
      /// </summary>
      private class EventEnum : IEventEnum
      {
         private global::EvteTo.vCloud.Api.Schema.QueryResultRecordsType m_EventRecords;
         private int m_CurrentIndex = -1;
         private List<global::EvteTo.vCloud.Api.Schema.QueryResultAdminEventRecordType> m_CurrentRecords;
         private HashSet<string> m_Excludes = new HashSet<string>();
         private IEvent m_CurrentEvent;
         private WaitHandle m_WaitHandle;
         private EntityManager m_EntityManager;

         public EventEnum(EntityManager i_EntityManager, global::EvteTo.vCloud.Api.Schema.QueryResultRecordsType i_EventRecords, HashSet<string> i_Excludes, object i_CancelEventHandle)
         {
            m_EntityManager = i_EntityManager;
            m_EventRecords = i_EventRecords;
            // The first page is already in hand from the query, so it is loaded here and reading
            // starts at index 0.
            m_CurrentRecords = m_EventRecords.Record.Cast<global::EvteTo.vCloud.Api.Schema.QueryResultAdminEventRecordType>().ToList();
            m_CurrentIndex = 0;
            m_Excludes = i_Excludes;
            if (i_CancelEventHandle != null)
            {
               // The cancel handle arrives as an object that boxes a raw native handle value. With
               // ownsHandle false, releasing the SafeWaitHandle does not close the caller's
               // handle. It is placed in a ManualResetEvent only to get a WaitHandle that can be
               // polled.
               var safeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle((IntPtr)(long)i_CancelEventHandle, false);
               m_WaitHandle = new ManualResetEvent(false);
               m_WaitHandle.SafeWaitHandle = safeWaitHandle;
            }
         }
         public void SetExcludedEntities(IMoRef[] i_Entities)
         {
         }

         public void EnsureRunning()
         {
            // Polls without waiting (timeout 0). If the cancel event is signalled it throws a
            // COMException with a fixed HRESULT; with no handle it never throws. It is checked
            // only before fetching a page, so the rest of the current page is still returned after
            // cancellation.
            if (m_WaitHandle?.WaitOne(0, false) == true)
               throw new System.Runtime.InteropServices.COMException("The operation was canceled", unchecked((int)0x800704C7));
         }

         /// <summary>
         /// Loops until one record is converted or the pages run out. Example: on a page of three
         /// records where the first has an excluded type and the second fails conversion, the first
         /// call skips both and returns the third. The next call finds the index at 3, drops the
         /// page and fetches another.
         /// </summary>
         public bool MoveNext()
         {
            try
            {
               var queryService = m_EntityManager.Connection.Client.QueryService;
               bool result = false;

               while (!result)
               {
                  if (m_CurrentRecords == null)
                  {
                     EnsureRunning();
                     if (!queryService.HasNextPage(m_EventRecords))
                     {
                        return false;
                     }

                     m_EventRecords = queryService.GetNextPageAsync<global::EvteTo.vCloud.Api.Schema.QueryResultRecordsType>(m_EventRecords).GetAwaiter().GetResult();
                     // since item can be null, we need to cast it before converting to list
                     m_CurrentRecords = m_EventRecords.Record.Cast<global::EvteTo.vCloud.Api.Schema.QueryResultAdminEventRecordType>().ToList();
                     m_CurrentIndex = 0;
                  }

                  // Reaching the end of a page only clears it; the next pass of the loop fetches
                  // the next page after the cancel check.
                  if (m_CurrentIndex >= m_CurrentRecords.Count)
                  {
                     m_CurrentRecords = null;
                     m_CurrentIndex = 0;
                  }
                  else
                  {
                     try
                     {
                        // Matches the full eventType string against the set exactly, with
                        // case-sensitive comparison.
                        if (m_Excludes.Contains(m_CurrentRecords[m_CurrentIndex].eventType))
                        {
                           m_CurrentIndex++;
                           continue;
                        }
                        m_CurrentEvent = vcd2CylenoEvent(m_CurrentRecords[m_CurrentIndex]);
                     }
                     catch (Exception ex)
                     {
                        Log.Instance.Error(ex, "Failed to create event object");
                        m_CurrentIndex++;
                        continue;
                     }
                     result = true;
                  }
               }

               // Advanced after the loop, so the next call starts at the record after the one just
               // returned.
               m_CurrentIndex++;

               return true;
            }
            catch (Exception e)
            {
               Log.Instance.Error(e);
               throw;
            }
         }

         private IEvent vcd2CylenoEvent(global::EvteTo.vCloud.Api.Schema.QueryResultAdminEventRecordType i_Source)
         {
            var result = new Event();
            result.Category = "info";
            result.CreatedTime = i_Source.timeStamp.ToUniversalTime();
            result.InitiatedBy = i_Source.userName;
            result.Type = i_Source.eventType;
            result.Message = getEventDescription(i_Source);
            // If the record's entity reference is not found, the organization named in the record
            // is looked up instead.
            IMoRef entity = m_EntityManager.FindEntity(i_Source.entity);
            if (entity == null)
            {
               entity = m_EntityManager.FindOrgByName(i_Source.orgName);
            }
            result.Entity = entity;
            return result;
         }

         private string getEventDescription(global::EvteTo.vCloud.Api.Schema.QueryResultAdminEventRecordType i_Source)
         {
            string type;
            int index = i_Source.eventType.LastIndexOf('/');
            // Keeps only the part after the last '/', unless there is no slash or it is the final
            // character. For example, "com/evteto/vcloud/event/vm/create" gives "create", and "a/"
            // is kept whole.
            if (index < 0 || index >= i_Source.eventType.Length - 1)
            {
               type = i_Source.eventType;
            }
            else
            {
               type = i_Source.eventType.Substring(index + 1);
            }
            // Only the first letter of the entity type stays upper case. Example: entityType VAPP,
            // entityName web01 and eventType a/b/deploy give "Vapp web01 deploy".
            return $"{new string(i_Source.entityType[0], 1).ToUpper() }{i_Source.entityType.Substring(1).ToLower() } {i_Source.entityName} {type}";
         }

         public IEvent Current => m_CurrentEvent;

         public string FinalCookie => string.Empty;

         public IHostErrorInfo[] GetHostErrors()
         {
            return null;
         }
      }
   }
}
