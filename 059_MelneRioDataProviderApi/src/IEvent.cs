using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// COM contract for an event. It is IUnknown-only, so late-bound clients cannot reach it through
   /// IDispatch.
   /// </summary>
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("23283B9A-BC60-4ABE-ACF0-2B89A5612298"), 
   ]
   public interface IEvent
   {
      long InternalId { get; set; }
      String Message { get; set; }
      String Type { get; set; }
      String Category { get; set; }
      DateTime CreatedTime { get; set; }
      String InitiatedBy { get; set; }

      /// <summary>
      /// COM-visible version of Targets. Set via .NET only
      /// </summary>
      object Targets { get; set; }
      
      /// <summary>
      /// The managed object the event relates to.
      /// </summary>
      IMoRef Entity { get; set; }

      /// <summary>
      /// Array of source names, which was mapping on <see cref="TagValues"/>
      /// </summary>
      string[] TagNames { get; set; }

      /// <summary>
      /// Array of tags, which mapping on <see cref="TagNames"/> 
      /// </summary>
      string[] TagValues { get; set; }
   }
}
