/*
 * Extends IEvent with a task type and a status. The status is an int so COM callers need no .NET
 * enum, and EventWithTask maps it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("889E3DD3-FBEF-4C61-827D-305D9A00FB04"), 
   ]
   public interface IEventWithTask : IEvent
   {
      String TaskType { get; set; }
      int TaskStatus { get; set; }
   }
}
