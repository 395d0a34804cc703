/*
 * COM interface for performance results: LoadNext returns an array of PerfEntityMetric on each
 * call, and GetHostErrors returns the host errors recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("C5BB1910-EAEF-4dfa-BCAB-294669ED8874"), 
   ]
   public interface IPerfEnum
   {
      PerfEntityMetric[] LoadNext();
      IHostErrorInfo[] GetHostErrors();
   }
}
