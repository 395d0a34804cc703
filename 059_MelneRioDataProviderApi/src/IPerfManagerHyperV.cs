/*
 * Extends IPerfManager with write-only settings: reconnecting each cycle, CollectionType,
 * MaxPossibleInterval and whether to load VM heartbeat. None of them can be read back through this
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("A0E49CFA-263E-40e3-86DB-E26579613919"), 
   ]
   public interface IPerfManagerHyperV : IPerfManager
   {
       bool ReconnectEveryCycle { set; }
       int CollectionType { set; }
       int MaxPossibleInterval { set; }

       bool IsLoadVmHeartbeat { set; }
   }
}
