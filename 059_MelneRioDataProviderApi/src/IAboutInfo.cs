/*
 * Read-only COM interface reporting a host's kind as a HostTypes value together with its full
 * name.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("285866B1-1DCB-4a3b-A574-2615ACBFA2B8"), 
   ]

   public interface IAboutInfo
   {
      HostTypes HostType { get;}
      String FullName { get;}
   }
}
