/*
 * Chains several IEventEnum sources into one sequence, draining each fully in the order added
 * before moving to the next. MoveNext advances the source at m_CurrentEnumIndex and steps past
 * exhausted ones. Current reads from that same source, so it is meaningful only after MoveNext
 * returned true.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.DataProvider.Api.Helpers
{
   public class EventWithTaskEnum : IEventEnum
   {
      private List<IEventEnum> m_Enums;
      private int m_CurrentEnumIndex;
      private IHostErrorInfo[] m_HostErrors;

      public EventWithTaskEnum()
      {
         m_Enums = new List<IEventEnum>();
         m_CurrentEnumIndex = 0;
      }

      public void AddEnum(IEventEnum i_Enum)
      {
         if (i_Enum != null)
         {
            m_Enums.Add(i_Enum);
         }
      }

      public IHostErrorInfo[] GetHostErrors()
      {
         return m_HostErrors;
      }

      public string FinalCookie
      {
         get
         {
            return String.Empty;
         }
      }

      /// <summary>
      /// Example with sources A (2 events), B (empty) and C (1 event): two true results come from
      /// A. On the third call A returns false, so the index moves to 1; B returns false, so the
      /// index moves to 2, and C returns true. On the next call C returns false, the index reaches
      /// Count (3), resets to 0, and the method returns false. With no sources it returns false at
      /// once.
      /// </summary>
      public bool MoveNext()
      {
         if (m_CurrentEnumIndex == m_Enums.Count)
         {
            m_CurrentEnumIndex = 0;
            return false;
         }

         if (!m_Enums[m_CurrentEnumIndex].MoveNext())
         {
            m_CurrentEnumIndex++;
            return MoveNext();
         }
         return true;
      }

      public IEvent Current
      {
         get
         {
            return m_Enums[m_CurrentEnumIndex].Current;
         }
      }
      
      /// <summary>
      /// Passes the same array to each source already added; a source added afterwards does not
      /// receive it.
      /// </summary>
      public void SetExcludedEntities(IMoRef[] i_Entities)
      {
         m_Enums.ForEach(x => x.SetExcludedEntities(i_Entities));
      }
   }
}
