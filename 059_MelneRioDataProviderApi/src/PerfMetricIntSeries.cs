/*
 * COM-visible implementation of IPerfMetricIntSeries whose properties are plain auto-properties.
 * The Timestamps, Values and Intervals arrays are kept as given, so any length agreement depends
 * on whoever fills them.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("DA87E458-EA39-481D-A271-02394BEA2D68")]
   public class PerfMetricIntSeries : IPerfMetricIntSeries
   {
      public String Counter { get; set; }

      public String Instance { get; set; }

      public String InstanceDisplayName { get; set; }

      public DateTime[] Timestamps { get; set; }

      public Int64[] Values { get; set; }

      public Int32[] Intervals { get; set; }
   }
}
