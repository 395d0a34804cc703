/*
 * COM interface with a single setter taking an update period in seconds; no range is declared.
 */
using System;
using System.Runtime.InteropServices;


namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("06727852-3127-4260-A1BF-80D8082B3648"), 
   ]
   public interface IAlarmManager
   {
      void SetUpdatePeriodSec(int i_Value);
   }
}
