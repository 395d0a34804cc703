/*
 * COM contract for building IEventEnum sequences of events. The sequence can cover one entity,
 * optionally recursive, over a time range, or all entities over a range with excluded objects. It
 * can also be an auto-updating sequence from a start time, or a sequence that continues from a
 * cookie string. Every factory takes category, type and excluded-type filters and a page size.
 * SetExcludes and SetBindings take arrays of the IEventExclude and IEventBinding shapes defined
 * here. LoadTimeoutSec can only be written.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("43EBCEFE-AB23-42a3-8923-41BB6FE9C396"), 
   ]
   public interface IEventManager
   {
      /// <summary>
      /// Tells the caller whether CreateEnumForAllByCookie can be used with this manager.
      /// </summary>
      bool IsCookieSupported { get; }
      IEventEnum CreateEnumByTime(IMoRef i_Entity, bool i_Recursive, DateTime i_StartTime, DateTime i_EndTime, String[] i_CategoryFilter, String[] i_TypeFilter, String[] i_ExcludedTypeFilter, int i_PageSize);
      /// <summary>
      /// The last two parameters are optional. C# callers that omit them pass null, and the cancel
      /// handle is typed object so it can cross COM.
      /// </summary>
      IEventEnum CreateEnumForAllByTime(DateTime i_StartTime, 
                                          DateTime i_EndTime, 
                                          String[] i_CategoryFilter, 
                                          String[] i_TypeFilter, 
                                          String[] i_ExcludedTypeFilter, 
                                          IMoRef[] i_ExludedObjects, int i_PageSize, object i_CancelEventHandle = null,
                                          string i_IncludeEventsQuery = null);

      IEventEnum CreateAutoUpdateEnumForAllByTime(DateTime i_StartTime, 
                                                       String[] i_CategoryFilter, 
                                                       String[] i_TypeFilter, 
                                                       String[] i_ExcludedTypeFilter,
                                                       IMoRef[] i_ExludedObjects, int i_PageSize);

      /// <summary>
      /// Takes no time range; the cookie string alone sets the starting point. EventWithTaskEnum
      /// reports an empty FinalCookie.
      /// </summary>
      IEventEnum CreateEnumForAllByCookie(String i_Cookie, 
                                          String[] i_CategoryFilter, 
                                          String[] i_TypeFilter, 
                                          String[] i_ExcludedTypeFilter, int i_PageSize);
      String[] AvailableEventTypes { get; }
      int LoadTimeoutSec { set;}
      void SetExcludes(IEventExclude[] i_Excludes);
      void SetBindings(IEventBinding[] i_Binding);
   }
}
