/*
 * COM interface naming one CounterId to query, whether only the total is wanted, and a MorefType
 * string; PerfCounterQuerySpec implements it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("005691A3-7D67-4be5-A2AB-AA0B796F3687"), 
   ]

   public interface IPerfCounterQuerySpec
   {
      String CounterId { get; set; }
      Boolean TotalOnly { get; set; }

      string MorefType { get; set; }
   }
}
