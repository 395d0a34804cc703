/*
 * COM-visible time-range query spec whose setters normalize both bounds to UTC. Callers can pass
 * local, UTC or unspecified times, and the getters always return a Utc-kind value once set.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("7E9E3D85-0A3C-49aa-AE1A-FD343CF717B1")]
   public class PerfQuerySpecByTime : IPerfQuerySpecByTime
   {
      public PerfQuerySpecByTime()
      {
      }
      private IMoRef m_Entity;
      public IMoRef Entity
      {
         set
         {
            this.m_Entity = value;
         }
         get
         {
            return this.m_Entity;
         }
      }
      /// <summary>
      /// Until set this is default(DateTime), whose Kind is Unspecified, not Utc.
      /// </summary>
      private DateTime m_StartTime;
      public DateTime StartTimeUtc
      {
         set
         {
            // A local time is converted: 10:00 local at UTC+2 becomes 08:00 Utc. A UTC or
            // unspecified time keeps its ticks and only gets the Utc kind, so an unspecified 10:00
            // stays 10:00.
            if (value.Kind == DateTimeKind.Local)
               m_StartTime = value.ToUniversalTime();
            else
               m_StartTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
         }
         get
         {
            return this.m_StartTime;
         }
      }
      private DateTime m_EndTime;
      public DateTime EndTimeUtc
      {
         set
         {
            // Same rule as StartTimeUtc; no check keeps the end after the start.
            if (value.Kind == DateTimeKind.Local)
               m_EndTime = value.ToUniversalTime();
            else
               m_EndTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
         }
         get
         {
            return this.m_EndTime;
         }
      }
   }
}
