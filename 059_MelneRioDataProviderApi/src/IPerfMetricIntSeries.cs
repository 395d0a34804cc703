/*
 * COM interface for one counter instance's samples, given as three parallel arrays (Timestamps,
 * Values, Intervals) plus counter and instance names. Nothing here enforces that the arrays share
 * a length.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("7B0CBB92-E64A-4ADF-937C-16C245D9CDBA"), 
   ]

   public interface IPerfMetricIntSeries
   {
      String Counter { get; set; }
      String Instance { get; set; }
      String InstanceDisplayName { get; set; }

      DateTime[] Timestamps { get; set; }
      Int64[] Values { get; set; }
      Int32[] Intervals { get; set; }

   }
}
