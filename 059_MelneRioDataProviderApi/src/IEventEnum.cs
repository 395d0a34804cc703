using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// Forward-only cursor over events; Current is valid only after MoveNext returns true.
   /// </summary>
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("24C15E96-AEB0-4f00-986A-5216C4C7CF8C"), 
   ]
   public interface IEventEnum
   {
      bool MoveNext();
      IEvent Current { get; }
      /// <summary>
      /// A cookie that a later CreateEnumForAllByCookie call can resume from.
      /// </summary>
      String FinalCookie { get; }
      IHostErrorInfo[] GetHostErrors();

      /// <param name="i_Entities">ESX host in case of EvteTo or Hyper-V host in case of Hyper-V</param>
      void SetExcludedEntities(IMoRef[] i_Entities);
   }
}
