/*
 * COM interface pairing an entity reference with its Series, typed object so that any series
 * object, PerfMetricIntSeries among them, can cross COM.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("2CF344BC-4BA7-4441-A846-989E7EB23CA9"), 
   ]

   public interface IPerfEntityMetric
   {
      IMoRef Entity { get; set; }
      object Series { get; set; }
   }
}
