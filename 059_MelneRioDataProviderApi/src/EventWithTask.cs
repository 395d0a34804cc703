/*
 * Event extended with a task type and a status, implementing IEventWithTask.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Enums;

namespace MelneRio.DataProvider.Api
{
   [
   Guid("7424123C-BA83-438F-AD79-712BE730BFEF"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class EventWithTask : Event, IEventWithTask
   {
      public String TaskType { get; set; }

      /// <summary>
      /// The explicit implementation gives COM and interface callers an int. The cast accepts any
      /// integer, including one with no named EventWithTaskStatus member.
      /// </summary>
      int IEventWithTask.TaskStatus
      {
         get
         {
            return (int) TaskStatus;
         }
         set
         {
            TaskStatus = (EventWithTaskStatus)value;
         }
      }

      public EventWithTaskStatus TaskStatus { get; set; }
   }
}
