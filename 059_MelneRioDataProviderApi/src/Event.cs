/*
 * Plain COM-exposed implementation of IEvent in which every member is an auto-property with no
 * validation. TagNames and TagValues stay index-aligned only if whoever fills them keeps them so.
 * EventWithTask derives from it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("1C07F324-7D2D-4F66-8F5F-66774FA8AD60"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class Event : IEvent
   {
      public long InternalId { get; set; }
      public string Message { get; set; }
      public string Type { get; set; }
      public string Category { get; set; }
      public DateTime CreatedTime { get; set; }
      public string InitiatedBy { get; set; }
      public object Targets { get; set; }
      public IMoRef Entity { get; set; }
      public string[] TagNames { get; set; }
      public string[] TagValues { get; set; }
   }
}
