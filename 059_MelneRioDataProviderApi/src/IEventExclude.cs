/*
 * COM interface pairing a Type string with an integer EventScheme. EventExclude implements it, and
 * IEventManager.SetExcludes consumes arrays of it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("2216CED4-5B26-4223-9CC3-6B1BEE497D9D"), 
   ]
   public interface IEventExclude
   {         
      String Type { get; set; }
      int    EventScheme { get; set; }
   }
}
