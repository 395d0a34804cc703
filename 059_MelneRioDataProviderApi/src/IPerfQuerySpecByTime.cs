/*
 * Query spec that adds a start time and an end time; PerfQuerySpecByTime normalizes both to UTC on
 * set, and no order between them is enforced.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true), 
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
   Guid("BEAA6555-FBB6-4c00-A408-52C9D7090D5C"), 
   ]

   public interface IPerfQuerySpecByTime : IPerfQuerySpec
   {
      DateTime StartTimeUtc { get; set; }
      DateTime EndTimeUtc { get; set; }
   }
}
